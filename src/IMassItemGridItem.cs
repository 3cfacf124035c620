/// <summary>
/// Grid item contract: DragRefresh takes an untyped param, HideItem takes none.
/// </summary>
public interface IMassItemGridItem
{
    void DragRefresh(object param);

    void HideItem();
}
