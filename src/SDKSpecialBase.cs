/*
 * Sets up the per-channel SDK layer: the static AddSDKSpecialGo picks a subclass from
 * CommonUseConfig.m_sdkType, adds it to a new child GameObject and calls FrameInit on it. The
 * virtual hooks give default behaviour, often empty, that subclasses override for login, user
 * center, payments, reporting and UI choices. Protected fields hold manager components that
 * FrameInit or subclass overrides create, and the getters hand them out. Protected helpers for
 * login callbacks, update popups and Android login calls are shared by subclasses through their
 * overrides. Several paths call through FrameUtil.GetSDKSpecialBase() instead of this, so they act
 * on whichever instance FrameUtil holds.
 */
using Msg;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

public class SDKSpecialBase : MonoBehaviour
{
    //流程步骤管理总类(这里的帧都是SDK的使用事件)
    protected YijieSDKMangerFrame m_yijieSdkManagerBase;
    protected YijieSDKManager m_yijieSdkManger;
    /// <summary>
    /// Filled only by FrameInit, and only when no active object named SDKManager already exists;
    /// otherwise this pair stays null for this instance.
    /// </summary>
    protected SdkMangerFrame m_sdkMangerFrame;
    protected SDKManager m_skdManager;
    protected AzkabanSdkMangerFrame m_azkabanSdkManagerFrame;
    /// <summary>
    /// Set by subclasses such as SDKSpecialGooglePlay in OnSingletonInit; OnPlayerGetInitInfo skips
    /// its reporting while this is null.
    /// </summary>
    protected AzkabanSDKManager m_azkabanSdkManager;
    /// <summary>
    /// Set by the Bradenia subclasses in their FrameInit, which add the component only while this
    /// is null.
    /// </summary>
    protected BradeniaSDKMgr m_bradeniaSDKMgr;
    public bool isShowRealName;

    /// <summary>
    /// The __Internal library name binds to a native symbol linked into the app binary itself, so
    /// the call only resolves in builds where that symbol is statically linked, such as iOS.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "_OtakuaddAppReview")]
    private static extern void _OtakuaddAppReview();

    /// <summary>
    /// Each getter returns its field as is, so callers get null until the component behind it has
    /// been created.
    /// </summary>
    public YijieSDKMangerFrame GetYijieSdkManagerFrame()
    {
        return m_yijieSdkManagerBase;
    }
    public YijieSDKManager GetYijieSDKManager()
    {
        return m_yijieSdkManger;
    }
    public SdkMangerFrame GetSdkManagerFrame()
    {
        return m_sdkMangerFrame;
    }
    public SDKManager GetSDKManager()
    {
        return m_skdManager;
    }
    public AzkabanSdkMangerFrame GetAzkabanSdkManangerFrame()
    {
        return m_azkabanSdkManagerFrame;
    }
    public AzkabanSDKManager GetAzkabanSdkManager()
    {
        return m_azkabanSdkManager;
    }
    public BradeniaSDKMgr GetBradeniaSDKMgr()
    {
        return m_bradeniaSDKMgr;
    }
    /// <summary>
    /// Virtual so subclasses can hook Unity's Awake and Start; AddSDKSpecialGo calls FrameInit
    /// after Awake has already run for the new component.
    /// </summary>
    public virtual void Awake()
    {
    }
    public virtual void Start()
    {
    }
    /// <summary>
    /// GameObject.Find only sees active objects with that exact name; if one exists, nothing is
    /// added and m_sdkMangerFrame and m_skdManager stay null here. Overrides such as the Bradenia
    /// and GooglePlay ones call this base first.
    /// </summary>
    public virtual void FrameInit()
    {
        if (GameObject.Find("SDKManager") == null)
        {
            GameObject go = new GameObject("SDKManager");
            m_sdkMangerFrame = go.AddComponent<SdkMangerFrame>();
            m_skdManager = go.AddComponent<SDKManager>();
            // Parenting under this object ties the managers' lifetime to the SDK object, so
            // destroying it destroys them too.
            go.transform.parent = this.transform;
        }
    }

    public virtual void OnSingletonInit()
    {
    }

    public virtual void OnDestroy()
    {
    }
    
    /// <summary>
    /// Empty by default, so channels that log in through their SDK load no panel; the Development
    /// and iOS subclasses instantiate their own.
    /// </summary>
    public virtual void LoadLoginPanel(GameObject parent)
    {
    }

    public virtual void ClickUserCenter()
    {
    }

    public virtual void ClickConnectService()
    {
    }

    public virtual void CheckUser()
    {     
    }

    public virtual void SDKLogin()
    {
    }
    /// <summary>
    /// 这个是手机登录完毕后准备登录自己游戏回调的数据。
    /// </summary>
    /// <param name="json"></param>
    public virtual void SDKLoginCallback(string json)
    {
    }

    public virtual void Logout()
    {
    }
    //手动登录SDK的返回方法
    protected void SDKLoginCallbackTemplate1(string json)
    {
        // Expects JSON with a numeric code and, for code 0, a message field holding a nested JSON
        // string. Code 0 stores the user's uid as the play account, 1 offers a retry popup, 3
        // opens the user center, and any other code is only logged. A missing code key logs an
        // error and changes nothing.
        var resultDic = LitJson.JsonMapper.ToObject<Dictionary<string, object>>(json);
            if (resultDic.ContainsKey("code"))
            {
                // Convert.ToInt32 accepts the code whether the parser gave it as a number or
                // numeric text, e.g. "1" becomes 1; non-numeric text throws out of this method.
                int code = Convert.ToInt32(resultDic["code"]);
                Debug.LogWarning("Code = " + code);
                switch (code)
                {
                    case 0: //登陆
                        {
                            // The message value is itself JSON text; the as cast gives null if it
                            // is stored as any other type.
                            var data = LitJson.JsonMapper.ToObject<UserInfoJson>(resultDic["message"] as string);
                            CommonUseConfig.playAccount = data.uid;
                            break;
                        }
                    case 1: //登陆失败
                        {
                            // Needs a LoginUIManagerNew on this same GameObject, whose ReLogin and
                            // CancelLogin become the popup's yes and no handlers.
                            var uiManager = this.gameObject.GetComponent<LoginUIManagerNew>();
                            SingletonMgr.GetPop().PopWindow(this.transform, MultiLanguageUtil.ConvertLanguage("登录失败是否重新登录"), uiManager.ReLogin, uiManager.CancelLogin);
                            break;
                        }
                    case 3: //orbi用户中心
                        {
                            // Calls ClickUserCenter on the instance FrameUtil returns, not
                            // necessarily this one.
                            FrameUtil.GetSDKSpecialBase().ClickUserCenter();
                        }
                        break;
                }
            }
            else
            {
                Debug.LogError("ResultDic hasn't Key Named code");
            }
    }
    protected void SDKLoginCallbackTemplate2(string json)
    {
        // Same flow as SDKLoginCallbackTemplate1; only the message type differs,
        // OtakuSDKLoginUserInfo, and its userId becomes the play account.
        var resultDic = LitJson.JsonMapper.ToObject<Dictionary<string, object>>(json);
            if (resultDic.ContainsKey("code"))
            {
                int code = Convert.ToInt32(resultDic["code"]);
                Debug.LogWarning("Code = " + code);
                switch (code)
                {
                    case 0: //登陆
                        {
                            var data = LitJson.JsonMapper.ToObject<OtakuSDKLoginUserInfo>(resultDic["message"] as string);
                            CommonUseConfig.playAccount = data.userId;
                            break;
                        }
                    case 1: //登陆失败
                        {
                            var uiManager = this.gameObject.GetComponent<LoginUIManagerNew>();
                            SingletonMgr.GetPop().PopWindow(this.transform, MultiLanguageUtil.ConvertLanguage("登录失败是否重新登录"), uiManager.ReLogin, uiManager.CancelLogin);
                            break;
                        }
                    case 3: //orbi用户中心
                        {
                            FrameUtil.GetSDKSpecialBase().ClickUserCenter();
                        }
                        break;
                }
            }
            else
            {
                Debug.LogError("ResultDic hasn't Key Named code");
            }
    }

    /// <summary>
    /// 苹果内购
    /// </summary>
    /// <param name="parent"></param>
    /// <returns></returns>
    public virtual void AddIOSIAPListener(GameObject parent)
    {

    }

    /// <summary>
    /// 是否显示版本修改文字
    /// </summary>
    /// <returns></returns>
    public virtual bool CanShowVersionInfo()
    {
        // True unless a subclass overrides; SDKSpecialIOS reads GameConfig.s_ShowVersionInfo
        // instead.
        return true;
    }
    /// <summary>
    /// 在游戏更新结束后显示一次
    /// </summary>
    public virtual void CheckGiveAMark()
    {
    }

    /// <summary>
    /// 外部评论入口
    /// </summary>
    /// <returns></returns>
    public virtual void OpenReview()
    {
    }
    /// <summary>
    /// SDK平台打开更新页面
    /// </summary>
    public virtual void ShowNeedUpdatePanel()
    {
        // The default uses the concatenated popup; SDKSpecialGooglePlay and SDKSpecialIOS switch
        // to ShowNeedUpdatePanelTemplate2.
        ShowNeedUpdatePanelTemplate1();
    }

    /// <summary>
    /// A host set in CommonUseConfig.m_apiHost wins. Then the channel checks run before the virtual
    /// fallback, so these channel ids get a fixed host whatever the subclass overrides; only
    /// unlisted channels reach _GetApiResDomainName.
    /// </summary>
    public string GetApiResDomainName()
    {
        // A non-empty configured host overrides every channel rule below.
        if (!string.IsNullOrEmpty(CommonUseConfig.m_apiHost))
        {
            return CommonUseConfig.m_apiHost;
        }
        // Channel ids are compared as exact, case-sensitive strings, so an unlisted id or one with
        // extra whitespace falls through to the final branch.
        if (CommonUseConfig.m_Channel == "1000044" || CommonUseConfig.m_Channel == "6APP-IOS")
        {//日服 日服ios
            return "jp-api.host-one.example";
        }
        else if (CommonUseConfig.m_Channel == "1000052" || CommonUseConfig.m_Channel == "6APP-IOS-TW")
        {//台服 台服ios
            return "tw-api.host-one.example";
        }
        else if (CommonUseConfig.m_Channel == "164B940D82A0EC42" || CommonUseConfig.m_Channel == "1000000059" || CommonUseConfig.m_Channel == "1000000051")
        {//OTK
            return "cn-api.host-two.example";
        }
        else if (CommonUseConfig.m_Channel == "100001" || CommonUseConfig.m_Channel == "1000000001")
        {//Gionee
            return "cn-api.host-two.example";
        }
        else if (CommonUseConfig.m_Channel == "510001" || CommonUseConfig.m_Channel == "510002" || CommonUseConfig.m_Channel == "510003" || CommonUseConfig.m_Channel == "510028")
        {//Bradenia
            return "jf-api.host-three.example";
        }
        else 
        {
            // Only here does the subclass choose: Guopan and Huawei return their own host, while
            // the Bradenia subclasses return the same host their listed channels already get
            // above.
            return _GetApiResDomainName();
        }
    }
    public virtual string _GetApiResDomainName()
    {
        // Default for subclasses that do not override _GetApiResDomainName.
        return "cn-api.host-two.example";
    }
    private void ShowNeedUpdatePanelTemplate1()
    {
        // Needs an active object named UIRoot, which becomes the popup's parent.
        GameObject uiRoot = GameObject.Find("UIRoot");
        // Yes runs SureKnowNeedUpdate to open the update URL, and the second handler quits the
        // application. The URL goes between link markup pieces that sit outside the localized
        // text.
        FrameUtil.PopWindow(uiRoot.transform, MultiLanguageUtil.ConvertLanguage("游戏版过老无法进入游戏，请去官网下载") + "[url=" + FrameUtil.m_getServerDataPojo.clientVersionInfo.updateUrl + "]" + MultiLanguageUtil.ConvertLanguage("[u]点此下载[/u][/url]"),
            new PopWindow.CallYes(this.SureKnowNeedUpdate),
             (object obj) =>
             {
                 Application.Quit();
             });
        Debug.Log("HandleVersionData1");
    }
    protected void ShowNeedUpdatePanelTemplate2()
    {
        GameObject uiRoot = GameObject.Find("UIRoot");
        // The whole message, link markup included, is one localized format string, so the
        // translation decides where the link sits; {0} receives the update URL, e.g. a URL U gives
        // [url=U].
        String linkString = MultiLanguageUtil.ConvertLanguage("游戏版过老无法进入游戏，请更新[url={0}][u]点此跳转[/u][/url]");
        String updateString = String.Format(linkString, FrameUtil.m_getServerDataPojo.clientVersionInfo.updateUrl);
        // Same yes and quit handlers as ShowNeedUpdatePanelTemplate1.
        FrameUtil.PopWindow(uiRoot.transform, updateString,
            new PopWindow.CallYes(this.SureKnowNeedUpdate),
             (object obj) =>
             {
                 Application.Quit();
             });
        Debug.Log("HandleVersionData2");
    }

    /// <summary>
    /// The optional object parameter lets this method fit the PopWindow.CallYes delegate; an empty
    /// or null update URL opens nothing.
    /// </summary>
    private void SureKnowNeedUpdate(object value = null)
    {
        if (!string.IsNullOrEmpty(FrameUtil.m_getServerDataPojo.clientVersionInfo.updateUrl))
        {
            Application.OpenURL(FrameUtil.m_getServerDataPojo.clientVersionInfo.updateUrl);
        }
    }

    /// <summary>
    /// Asks the current Android activity to run its login method through Unity's Java bridge; any
    /// exception from the bridge is caught and logged, so the caller is unaffected and login simply
    /// does not start.
    /// </summary>
    protected void SDKLoginDefault()
    {
        Debug.Log("SDKSpecialBase SDKLogin " + CommonUseConfig.m_sdkType);
        try
        {
            // The using blocks dispose the Java references once the call returns.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    if (jo != null)
                    {
                        jo.Call("login");
                    }
                    else
                    {
                        Debug.LogError("jo  null!"); 
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("SDKLogin " + e.Message);
        }
    }

    /// <summary>
    /// 初始化信息
    /// </summary>
    /// <param name="data"></param>
    public virtual void OnPlayerGetInitInfo(PlayerLoginGetInfoS2C data, bool IsNew = false)
    {
        // Reporting happens only when an Azkaban manager exists and CommonUseConfig.IsMyCard is
        // set; otherwise this default does nothing.
        if (FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager() != null)
        {
            if (CommonUseConfig.IsMyCard)
            {
                //创建角色要特意上报两次
                if (SingletonMgr.GetDataPool().m_variableFlagDataMgr.m_isCreateRole)
                {
                    // The flag is cleared before reporting, so only the first info after role
                    // creation sends 0 then 1; later calls send just 1.
                    SingletonMgr.GetDataPool().m_variableFlagDataMgr.m_isCreateRole = false;
                    Debug.LogError("OnGetPlayerInfoCallback 1");
                    FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager().SaveRoleInfo("0");
                    FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager().SaveRoleInfo("1");
                }
                else
                {
                    Debug.LogError("OnGetPlayerInfoCallback 2");
                    FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager().SaveRoleInfo("1");
                }
            }
        }
    }

    /// <summary>
    /// 有新角色注册
    /// </summary>
    public virtual void OnPlayerRegister()
    {

    }

    /// <summary>
    /// Calls the same login method on the activity as SDKLoginDefault but without the null check,
    /// so a null activity throws inside the try and ends in the error log.
    /// </summary>
    protected void ClickUserCenderDefault()
    {
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("login");
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("SDKUserCenter " + e.Message);
        }
    }

    /// <summary>
    /// Returns the enum name of the SDK type unless IsFacebookUser is set, which gives a fixed
    /// string; e.g. ESdkType.enGuopan gives "enGuopan". The Bradenia subclasses return the channel
    /// id instead.
    /// </summary>
    public virtual string GetPlatformId()
    {
        if (CommonUseConfig.IsFacebookUser)
        {
            return "facebook";
        }
        else
        {
            return CommonUseConfig.m_sdkType.ToString();
        }
    }


    /// <summary>
    /// 重连登录
    /// </summary>
    public virtual void ReLogin()
    {
        // Goes through the instance FrameUtil returns, so each subclass's ClickUserCenter decides
        // how relogin works.
        FrameUtil.GetSDKSpecialBase().ClickUserCenter();
    }

    /// <summary>
    /// 充值价格
    /// </summary>
    /// <param name="price"></param>
    public virtual void OnPlayerRecharge(string price, string orderId)
    {

    }
    /// <summary>
    /// 充值接口
    /// </summary>
    /// <param name="price"></param>
    public virtual void OnPlayerRecharge(string itemId, string price, string receiptUrlEncode)
    {

    }


    /// <summary>
    /// 充值成功
    /// </summary>
    public virtual void OnRechargeSucess(string account, string orderId, int amount, string currencyType, string payType)
    {
    }


    /// <summary>
    /// 升级
    /// </summary>
    public virtual void OnPlayerNewLevel(int newLevel)
    {

    }

    /// <summary>
    /// 移除购买提示
    /// </summary>
    /// <returns></returns>
    public virtual bool IsShowBuyTips()
    {
        return true;
    }

    /// <summary>
    /// 加载设置面板
    /// </summary>
    /// <returns></returns>
    public virtual void LoadSettingPanel()
    {
        // Uses the first registered UIRoot as parent; with no root registered nothing is loaded.
        if (UIRoot.list.Count > 0)
        {
            GameObject go = UITools.InstantiateGameObject("ui/SettingsUI/SettingUIManager", UIRoot.list[0].transform);
            SettingUIManager comp = go.AddComponent<SettingUIManager>();
            comp.Init();
        }
    }

    /// <summary>
    /// 使用REST api ,访问服务器下载AB资源
    /// </summary>
    public virtual bool IsUseRestApi()
    {
        return false;
    }

    /// <summary>
    /// 使用外置大资源
    /// </summary>
    /// <returns></returns>
    public virtual bool IsUseOutBigRes()
    {
        return false;
    }

    /// <summary>
    /// 是否显示 联系客服按钮
    /// </summary>
    /// <returns></returns>
    public virtual bool IsLoginUIShowConnectService()
    {
        return false;
    }

    //获取崩溃信息回调
    public virtual void RegisterLogCallback(Application.LogCallback handler)
    {
        // Subclasses can override this to route the log handler elsewhere; the default hands it to
        // Unity's log callback.
        Application.RegisterLogCallback(handler);
    }

    // Static

    public static SDKSpecialBase AddSDKSpecialGo(GameObject parent)
    {
        // Named from the enum, e.g. enIOS gives enIOSSpecialGo; parent must not be null.
        GameObject sdkSpecialGo = new GameObject(CommonUseConfig.m_sdkType.ToString() + "SpecialGo");
        sdkSpecialGo.transform.parent = parent.transform;

        SDKSpecialBase sdkSpecial = null;

        // Each listed SDK type maps to one subclass; a type with no case leaves sdkSpecial null,
        // but the empty child GameObject is still created and null is returned.
        switch (CommonUseConfig.m_sdkType)
        {
            case ESdkType.enDevelopment:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialDevelopment>();
                break;
            case ESdkType.enIOS:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialIOS>();
                break;
            case ESdkType.enOtaku:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialOtaku>();
                break;
            case ESdkType.enXiaomi:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialXiaomi>();
                break;
            case ESdkType.enBaidu:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialBaidu>();
                break;
            case ESdkType.enUC:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialUC>();
                break;
            case ESdkType.en360:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecial360>();
                break;
            case ESdkType.enVivo:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialVivo>();
                break;
            case ESdkType.enOppo:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialOppo>();
                break;
            case ESdkType.enHuawei:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialHuawei>();
                break;
            case ESdkType.enSina:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialSina>();
                break;
            case ESdkType.enGuopan:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialGuopan>();
                break;
            case ESdkType.enQianbao:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialQianbao>();
                break;
            case ESdkType.enYijie:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialYijie>();
                break;
            case ESdkType.enGooglePlay:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialGooglePlay>();
                break;
            case ESdkType.enQoo:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialQoo>();
                break;
            case ESdkType.kuaifa:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialKuaifa>();
                break;
            case ESdkType.tianji:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialTianji>();
                break;
            case ESdkType.en6WaveAndroid:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecial6wAndroid>();
                break;
            case ESdkType.en6WaveIos:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecial6wIOS>();
                break;
            case ESdkType.en6WaveAndroidHk:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecial6WAndroidHk>();
                break;
            case ESdkType.en6WaveIosHk:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecial6WIOSHk>();
                break;
            case ESdkType.enNHNAndroid://日本NHN
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialNHNAndroid>();
                break;
            case ESdkType.enNHNIOS:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialNHNIOS>();
                break;
            case ESdkType.enBradeniaAndroid:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialBradeniaAnroid>();
                break;
            case ESdkType.enBradeniaIOS:
                sdkSpecial = sdkSpecialGo.AddComponent<SDKSpecialBradeniaIOS>();
                break;
        }

        if (sdkSpecial != null)
        {
            Debug.Log("specialBase.FrameInit();1" + sdkSpecial);
            // AddComponent has already run Awake on the new component and Start comes later, so
            // FrameInit runs between them.
            sdkSpecial.FrameInit();
        }
        // Logged whether or not a subclass was added.
        Debug.Log("specialBase.FrameInit();2" + sdkSpecial);
        return sdkSpecial;
    }
    //向平台发送推送服务需要的玩家数据，列如玩家id等信息
    public virtual void RegisterPushNofity()
    {

    }

    public virtual bool IsWifi()
    {
        // True only for local-area reachability; carrier data or no connection return false.
        return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
    }
    //true flase 退回登录界面是否账号为空
    public virtual bool IsReturnLoginClearAccount()
    {
        return false;
    }
    //开始游戏 玩家的账号信息为空(感染者10003)
    public virtual void StartGamePlayerAccoutEmpty()
    {
        // NHN Android and Bradenia Android go straight back to login; every other SDK shows a
        // message first and re-logs only once it is acknowledged.
        if (CommonUseConfig.m_sdkType == ESdkType.enNHNAndroid)
        {
            FrameUtil.GetSDKSpecialBase().ReLogin();
        }
        else if (CommonUseConfig.m_sdkType == ESdkType.enBradeniaAndroid)
        {
            FrameUtil.GetSDKSpecialBase().ReLogin();
        }
        else
        {
            SingletonMgr.GetPop().PopWindowUnderUIRoot(MultiLanguageUtil.ConvertLanguage("用户名不存在,请重新登录"),
                (object obj) =>
                {
                    FrameUtil.GetSDKSpecialBase().ReLogin();
                });
        }
    }
    //如果SDK自带视频，请返回true
    public virtual bool IsUseMovie()
    {
        return false;
    }
    //发送实名信息
    public virtual void SendRealNameInfo(string uid, string token)
    {
        // Only NHN iOS forwards the data to IOSOtakuLogin, passing this instance; other types do
        // nothing unless they override.
        if (CommonUseConfig.m_sdkType == ESdkType.enNHNIOS)
        {
            IOSOtakuLogin.RealNameInfo(this, uid, token);
        }
    }
    //发送实名认证(仅在有实名认证信息时发送有效)
    public virtual void SendRealNameVerify(string uid, string token, string idnum, string idname)
    {
        if (CommonUseConfig.m_sdkType == ESdkType.enNHNIOS)
        {
            // Same SDK type gate as SendRealNameInfo.
            IOSOtakuLogin.RealNameVerifyInfo(this, uid, token, idnum, idname);
        }
    }
}
