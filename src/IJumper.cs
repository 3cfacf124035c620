/// <summary>
/// Implementers supply CallWhenJump, a parameterless hook with no result.
/// </summary>
public interface IJumper
{

    //被子类实现
    void CallWhenJump();
}
