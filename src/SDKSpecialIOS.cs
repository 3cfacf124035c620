/// <summary>
/// 苹果专用
/// </summary>
class SDKSpecialIOS : SDKSpecialBase
{
    /// <summary>
    /// Set by LoadLoginPanel; until then ClickUserCenter does nothing.
    /// </summary>
    private IOSLoginUIManager m_IosLoginComp = null;

    public override void LoadLoginPanel(UnityEngine.GameObject parent)
    {
        UnityEngine.GameObject loginPanel = UITools.InstantiateGameObject("ui/IOSLogin/IOSLoginUIManager", parent.transform);
        m_IosLoginComp = loginPanel.AddComponent<IOSLoginUIManager>();
        m_IosLoginComp.Init();
    }

    /// <summary>
    /// Shows the same login panel again and reruns its Init rather than making a new one.
    /// </summary>
    public override void ClickUserCenter()
    {
        if (m_IosLoginComp != null)
        {
            m_IosLoginComp.gameObject.SetActive(true);
            m_IosLoginComp.Init();
        }
    }

    /// <summary>
    /// Adds the purchase listener as a child of parent, so it lives as long as that object.
    /// </summary>
    public override void AddIOSIAPListener(UnityEngine.GameObject parent)
    {
        UnityEngine.GameObject go = new UnityEngine.GameObject("IOSIAPListener");
        go.transform.parent = parent.transform;
        go.AddComponent<IAPEventListener>();
    }

    /// <summary>
    /// 是否显示版本修改文字
    /// </summary>
    /// <returns></returns>
    public override bool CanShowVersionInfo()
    {
        return GameConfig.s_ShowVersionInfo;
    }


    public override void CheckGiveAMark()
    {
        // Prompts once per client version: the stored string holds the last version prompted, and
        // the prompt waits until no forced guide is running and the server time has reached
        // m_PopAppleCommentPanelTime, e.g. 1000 minus 1200 is -200, so it shows.
        if (!CommonUseConfig.m_Version.ToString().Equals(UnityEngine.PlayerPrefs.GetString("YINGHUAYUDAO_XINCHANGDEZHANGUOYEWANG")))
        {  
            if (SingletonMgr.GetNewMemberGuideManager().IsOnForceGuide() == false && SingletonMgr.GetNewMemberTriggerGuideManager().IsOnForceTiggerGuide() == false)
            {
                if (SingletonMgr.GetDataPool().m_PopAppleCommentPanelTime-SingletonMgr.GetHeartBeatMgr().GetServerTime() <= 0)
                {
                    string urlLink = "https://itunes.apple.com/cn/app/ying-hua-yu-dao-xin-zhang/id1044215805";
                    SingletonMgr.GetPop().PopWindowUnderUIRoot(MultiLanguageUtil.ConvertLanguage("我们需要你的支持，去苹果商店给个评价吧。\n") + "[url=" + urlLink + "]" + MultiLanguageUtil.ConvertLanguage("[u]点此跳转[/u][/url]"),
                             this.ConfirmJumpToApple,
                             this.CancelJumpToApple,
                             urlLink);

                    // Saved as soon as the prompt shows, so it will not return for this version
                    // even if neither button is pressed.
                    UnityEngine.PlayerPrefs.SetString("YINGHUAYUDAO_XINCHANGDEZHANGUOYEWANG", CommonUseConfig.m_Version.ToString());
                }
            }
        }
    }

    void ConfirmJumpToApple(object obj)
    {
        // Casts the extra argument handed to the popup back to the link string.
        string url = (string)obj;
        UnityEngine.PlayerPrefs.SetString("YINGHUAYUDAO_XINCHANGDEZHANGUOYEWANG", CommonUseConfig.m_Version.ToString());
        if (!string.IsNullOrEmpty(url))
        {
            UnityEngine.Application.OpenURL(url);
        }
    }

    void CancelJumpToApple(object obj)
    {
        // Cancel stores the same version marker, so either choice ends prompting for this version.
        UnityEngine.PlayerPrefs.SetString("YINGHUAYUDAO_XINCHANGDEZHANGUOYEWANG", CommonUseConfig.m_Version.ToString());
    }
    /// <summary>
    /// SDK平台打开更新页面
    /// </summary>
    public override void ShowNeedUpdatePanel()
    {
        ShowNeedUpdatePanelTemplate2();
    }
}
