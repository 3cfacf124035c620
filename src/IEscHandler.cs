/// <summary>
/// Implementers supply CallWhenEsc, a parameterless hook with no result.
/// </summary>
public interface IEscHandler
{
    //被子类实现
    void CallWhenEsc();
}
