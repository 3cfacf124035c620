/// <summary>
/// A panel told when the blank area around it is clicked.
/// </summary>
public interface ClickBlankCloseInterface
{
    void ClickBlankCallback();
}
