/*
 * Serializable set of progress flags with boolean queries over them. IsZeroLevel reports
 * m_isCreateAccount, and IsInNewPlayerLevel is true when account creation, the first level or the
 * second level is flagged; the third level does not count. Both login-into-build flags start true
 * and the rest start false.
 */
using System;

[Serializable]
public class VariableFlagDataMgr
{
    public bool m_isStart = false;
    public bool m_isCreateAccount = false;
    public bool m_isFirstLevel = false;
    public bool m_isSecondLevel = false;
    public bool m_isThirdLevel = false;
    public bool m_isLoginFirstIntoBuild = true;//第一次登录主城才强制弹出PVE界面
    public bool m_isLoginFristIntoBuild2 = true;//第一次登录主城才强制弹出PVE界面
    public bool m_hasEnterBuild = false;
    public bool m_isBeforeCreateAccountForNet = false;
    public bool m_isCreateRole = false;

    public bool IsZeroLevel()
    {
        return m_isCreateAccount;
    }

    public bool IsFirstLevel()
    {
        return m_isFirstLevel;
    }

    public bool IsSecondLevel()
    {
        return m_isSecondLevel;
    }

    public bool IsThirdLevel()
    {
        return m_isThirdLevel;
    }

    public bool IsInNewPlayerLevel()
    {
        return IsZeroLevel() || IsFirstLevel() || IsSecondLevel();
    }

}
