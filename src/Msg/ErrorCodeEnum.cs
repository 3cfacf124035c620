/// <summary>
/// Result code of a reply's ErrCode field, with the values of Msg.ErrorEnum.
/// </summary>
public enum ErrorCodeEnum
{
    OK = Msg.ErrorEnum.OK,
}
