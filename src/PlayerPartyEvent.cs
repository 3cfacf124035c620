/// <summary>
/// Data holders for account registration, login and binding: request classes carry credentials or
/// device ids with an appid, and callback classes carry the result. All callback classes repeat
/// errorCode and errorMessage, plus a token and tokenExpire in every callback except ErrorCodeData,
/// with no shared base type. They differ in small ways: isBindMobile is missing here, and userId is
/// an int in some classes but a string in others. Except for OtakuIOSUserData, the properties are
/// plain auto-properties, so strings read null and numbers 0 until assigned.
/// </summary>
public class OtakuQuickRegisterCallbackData
{
    public OtakuQuickRegisterCallbackData() { }

    public int errorCode
    {
        get;
        set;
    }

    public string errorMessage
    {
        get;
        set;
    }

    /// <summary>
    /// userId is an int here and in the quick-login and register callbacks, but a string in
    /// OtakuLoginCallbackData and OtakuBindingCallbackData, so values need conversion when moved
    /// between them.
    /// </summary>
    public int userId
    {
        get;
        set;
    }

    public string token
    {
        get;
        set;
    }

    public string nickname
    {
        get;
        set;
    }

    public string tourname
    {
        get;
        set;
    }

    public int tokenExpire
    {
        get;
        set;
    }

    public string email
    {
        get;
        set;
    }

    public string third
    {
        get;
        set;
    }

    public string sign
    {
        get;
        set;
    }
}

/// <summary>
/// Same members as the quick-register callback plus isBindMobile, which reads false until set.
/// </summary>
public class OtakuQuickLoginCallbackData
{
    public OtakuQuickLoginCallbackData() { }

    public int errorCode
    {
        get;
        set;
    }

    public string errorMessage
    {
        get;
        set;
    }

    public int userId
    {
        get;
        set;
    }

    public bool isBindMobile
    {
        get;
        set;
    }

    public string token
    {
        get;
        set;
    }

    public string nickname
    {
        get;
        set;
    }

    public string tourname
    {
        get;
        set;
    }

    public int tokenExpire
    {
        get;
        set;
    }

    public string email
    {
        get;
        set;
    }

    public string third
    {
        get;
        set;
    }

    public string sign
    {
        get;
        set;
    }
}

/// <summary>
/// Member for member the same as OtakuQuickLoginCallbackData, including the int userId.
/// </summary>
public class OtakuRegisterCallbackData
{
    public OtakuRegisterCallbackData() { }

    public int errorCode
    {
        get;
        set;
    }

    public string errorMessage
    {
        get;
        set;
    }

    public int userId
    {
        get;
        set;
    }

    public bool isBindMobile
    {
        get;
        set;
    }

    public string token
    {
        get;
        set;
    }

    public string nickname
    {
        get;
        set;
    }

    public string tourname
    {
        get;
        set;
    }

    public int tokenExpire
    {
        get;
        set;
    }

    public string email
    {
        get;
        set;
    }

    public string third
    {
        get;
        set;
    }

    public string sign
    {
        get;
        set;
    }
}
/// <summary>
/// Differs from OtakuRegisterCallbackData only in having a string userId.
/// </summary>
public class OtakuLoginCallbackData
{
    public OtakuLoginCallbackData() { }

    public int errorCode
    {
        get;
        set;
    }

    public string errorMessage
    {
        get;
        set;
    }

    public string userId
    {
        get;
        set;
    }

    public bool isBindMobile
    {
        get;
        set;
    }

    public string token
    {
        get;
        set;
    }

    public string nickname
    {
        get;
        set;
    }

    public string tourname
    {
        get;
        set;
    }

    public int tokenExpire
    {
        get;
        set;
    }

    public string email
    {
        get;
        set;
    }

    public string third
    {
        get;
        set;
    }

    public string sign
    {
        get;
        set;
    }
}

/// <summary>
/// Quick-registration request: only an idfa and an appid, with no username or password.
/// </summary>
public class OtakuQuickRegisteData
{
    public OtakuQuickRegisteData() { }

    public string idfa
    {
        get;
        set;
    }

    public string appid
    {
        get;
        set;
    }
}

/// <summary>
/// Quick-login request whose string userId matches OtakuLoginCallbackData, not the int userId
/// returned by the quick-register callback.
/// </summary>
public class OtakuQuickLoginData
{
    public OtakuQuickLoginData() { }

    public string userId
    {
        get;
        set;
    }

    public string appid
    {
        get;
        set;
    }

    public string token
    {
        get;
        set;
    }
}

/// <summary>
/// A smaller callback: error fields, a string userId, and a token with its expiry, but no nickname
/// or email.
/// </summary>
public class OtakuBindingCallbackData
{
    public OtakuBindingCallbackData() { }
    public int errorCode
    {
        get;
        set;
    }
    public string userId
    {
        get;
        set;
    }
    public string token
    {
        get;
        set;
    }
    public int tokenExpire
    {
        get;
        set;
    }
    public string errorMessage
    {
        get;
        set;
    }
}

/// <summary>
/// Only the errorCode and errorMessage pair that each callback class above also declares on its
/// own.
/// </summary>
public class ErrorCodeData
{
    public ErrorCodeData() { }
    public int errorCode
    {
        get;
        set;
    }
    public string errorMessage
    {
        get;
        set;
    }
}

/// <summary>
/// Registration request with username, password, mac and appid; OtakuLoginData below has the same
/// members minus mac.
/// </summary>
public class OtakuRegiterData
{
    public OtakuRegiterData() { }

    public string username
    {
        get;
        set;
    }

    public string password
    {
        get;
        set;
    }

    public string mac
    {
        get;
        set;
    }

    public string appid
    {
        get;
        set;
    }

}

public class OtakuLoginData
{
    public OtakuLoginData() { }

    public string username
    {
        get;
        set;
    }

    public string password
    {
        get;
        set;
    }

    public string appid
    {
        get;
        set;
    }
}

/// <summary>
/// Unlike the other classes here, each property is backed by a field that starts as string.Empty,
/// so an untouched instance reads empty strings rather than null.
/// </summary>
public class OtakuIOSUserData
{
    public OtakuIOSUserData() { }

    private string _userId = string.Empty;
    private string _tourname = string.Empty;
    private string _token = string.Empty;

    private string _password = string.Empty;

    public string userId
    {
        get { return _userId; }
        set { _userId = value; }
    }

    public string tourname
    {
        get { return _tourname; }
        set { _tourname = value; }
    }

    public string token
    {
        get { return _token; }
        set { _token = value; }
    }

    public string password
    {
        get { return _password; }
        set { _password = value; }
    }
}
