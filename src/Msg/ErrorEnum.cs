namespace Msg
{
    /// <summary>
    /// Error codes a reply carries in its ret header or its ErrCode field; 0 is success.
    /// </summary>
    public enum ErrorEnum
    {
        OK = 0,
        ClientVersionMismatch = 999,
        ServerLogicError = 1002,
        ServerMaintenance = 1005,
        ServerVersionChanged = 1007,
        PlayerNotFound = 10000,
    }
}
