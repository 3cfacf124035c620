namespace Tuner.Resource
{
    /// <summary>
    /// Result of a resource request. Callers name the success code in several ways; every one of
    /// those names is the same value.
    /// </summary>
    public enum E_Resource_ErrorCode
    {
        None = 0,
        Success = 0,
        enSuccess = 0,
        enError_None = 0,
        ERROR_OK = 0,
        Request_Sccucessed = 0,
        LoadFailed = 1,
    }
}
