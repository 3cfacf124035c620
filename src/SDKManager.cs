/*
 * Connects the game to a native payment and account layer on Android and routes recharge requests
 * to the matching payment path. The Java calls look up UnityPlayer's currentActivity and invoke a
 * method by name (pay, saveRoleInfo, destroy), logging any exception instead of rethrowing it. A
 * recharge runs in two steps that share m_RData. GetOrderId stores the item and sends a
 * StartRecharge request to the game server. OnStartRechargeCallBack then reads the reply and
 * builds the payment call that CommonUseConfig.m_sdkType selects. The string callbacks react to
 * native notices by clearing the account and returning to the login screen.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using Msg;
using System.IO;

public class SDKManager : SdkMangerFrame
{

    //登录回调
    public delegate void LoginCallback();
    /// <summary>
    /// One-shot handler: SDKLoginCallback calls it and then clears it, so a repeated login notice
    /// does nothing until a new handler is assigned.
    /// </summary>
    private LoginCallback m_LoginCallback = null;

    //获取订单回调
    public int CpOrderId = 0;
    /// <summary>
    /// Together with CpOrderId, written from the StartRecharge reply on the manager that
    /// GetSDKManager() returns; the iOS branch sets both, the enOtaku branch only CpOrderId.
    /// </summary>
    public int RechargeId = 0;

    private bool mVivoExit = false;//控制vivoingex的退出

    /// <summary>
    /// Makes GetOrderId register the global StartRecharge reply handler only on its first call, so
    /// repeated recharges on this instance add it once.
    /// </summary>
    private bool m_hasRegisterCallback = false;

    public string appKey = "YOUR_APP_KEY";
    public string appSecret = "YOUR_APP_SECRET";
    public string privateKey = "YOUR_PRIVATE_KEY";


    public string oauthLoginServer = "http://203.0.113.10:8080/web/login/partner";

    /// <summary>
    /// Item of the recharge in progress. GetOrderId writes it and the reply handler reads it, so a
    /// second GetOrderId before the first reply makes that reply use the newer item.
    /// </summary>
    public RechargeData m_RData;

    #region 原来sdk提供的
    /// <summary>
    /// 登录回调
    /// </summary>
    /// <param name="json"></param>
    public void SDKLoginCallback(string json)
    {
        Debug.Log("SDKManager SDKLoginCallback " + json);

        //登录成功回调
        if (m_LoginCallback != null)
        {
            m_LoginCallback();
            m_LoginCallback = null;
        }
    }

    /// <summary>
    /// 调起SDK支付
    /// </summary>
    public void OtakuSDKUserPay(
        string itemName,
        string price,
        string amount,
        string app_ext_1,
        string app_ext_2,
        string product_id,
        string cpOrderId,
        string balance,
        string vip,
        string lv,
        string partyName,
        string roleName,
        string roleId,
        string serverName,
        string serverId,
        string spare_1,
        string spare_2)
    {

        // Overload used by the grouped platform types; every field travels as its own string.
        Debug.Log("SDKManager OtakuSDKUserPay 1 ");
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The seventeen strings reach the Java pay method in exactly this order, so this
                // parameter list and the Java side must change together.
                jo.Call("pay",
                    itemName,
                    price,
                    amount,
                    app_ext_1,
                    app_ext_2,
                    product_id,
                    cpOrderId,

                    balance,
                    vip,
                    lv,
                    partyName,
                    roleName,
                    roleId,
                    serverName,
                    serverId,

                    spare_1,
                    spare_2
                    );
            }

        }
        catch (System.Exception e)
        {
            Debug.LogError("OtakuSDKUserPay " + e.Message);
        }
    }
    /// <summary>
    /// A string[] converts directly to Call's params object[], so each element arrives as its own
    /// Java argument rather than as one array; OnStartRechargeCallBack passes nine.
    /// </summary>
    public void OtakuSDKUserPay(string[] str)
    {
        Debug.Log("SDKManager OtakuSDKUserPay 2 " + str);
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("pay", str);

                Debug.Log("OtakuSDKUserPay :" + str);
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError("OtakuSDKUserPay " + e.Message);
        }
    }
    /// <summary>
    /// 设置游戏区服等信息
    /// </summary>
    public void SetData(string roleId, string roleName, string roleLevel, string zoneId, string zoneName)
    {
        // Forwards role and zone details to saveRoleInfo in the order received.
        Debug.Log("SDKManager SetData");
        try
        {

            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // saveRoleInfo is only called when the activity reference exists; otherwise the
                // method logs and returns.
                if (jo != null)
                {
                    jo.Call("saveRoleInfo", roleId, roleName, roleLevel, zoneId, zoneName);  //游戏内统计接口
                }
                else
                {
                    Debug.LogError("jo  null!");
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError("SDKSetData " + e.Message);
        }

    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void NotQuitGame(System.Object obj)
    {
        // Only clears mVivoExit; obj is not read.
        Debug.Log("SDKManager NotQuitGame");
        mVivoExit = false;    //vivo在visilbe 和quit中均调用了此方法
    }
    /// <summary>
    /// 退出游戏
    /// </summary>
    public void QuitGame(System.Object obj)
    {
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                if (jo != null)
                {
                    // Asks the activity's destroy method to end the game; obj is not read.
                    jo.Call("destroy");
                }
                else
                {
                    Debug.LogError("jo  null!");
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError("SDKexit " + e.Message);
        }
    }

    /// <summary>
    /// 获取发货订单号 此订单号用于下面SDKUserPay函数签名
    /// </summary>
    public void GetOrderId(System.Object value)
    {
        Debug.Log("SDKManager GetOrderId ");
        if (!m_hasRegisterCallback)
        {
            m_hasRegisterCallback = true;
            SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)Msg.CmdEnum.StartRecharge, OnStartRechargeCallBack);
        }

        // If value is not a RechargeData, the as-cast yields null and the next line throws before
        // any request is sent.
        m_RData = value as RechargeData;

        StartRecharge info = new StartRecharge();
        info.RechargeId = m_RData.rechargeId;

        MemoryStream ms = new MemoryStream();

        // The request carries only the recharge id; price, names and item ids stay in m_RData for
        // the reply handler.
        Msg.StartRecharge.Serialize(ms, info);
        Debug.Log("GetOrderId RechargeId : " + info.RechargeId);

        // The reply comes back under the same command id and reaches OnStartRechargeCallBack.
        SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.StartRecharge, ms);
    }

    private void OnStartRechargeCallBack(int id, System.Object value)
    {
        byte[] _bytes = value as byte[];
        // The payload is expected to be the raw reply bytes; the reply's CpOrderId is used by
        // every payment branch below.
        StartRechargeS2C info = StartRechargeS2C.Deserialize(_bytes);

        // A non-zero ErrCode goes to NetErrorMgr and the method returns early, so no payment
        // starts and event 20059 is not dispatched.
        if (info.ErrCode != 0)
        {
            NetErrorMgr.HandleError(info.ErrCode);
            return;
        }
        
        Debug.Log("VIPUIManager OnStartRechargeCallBack " + CommonUseConfig.m_sdkType);
        Debug.Log("OnStartRechargeCallBack info.RechargeId " + info.RechargeId + " info.CpOrderId " + info.CpOrderId);
        // Each group of platform types gets its own argument layout; types that no case lists skip
        // the switch and only reach the 20059 dispatch.
        switch(CommonUseConfig.m_sdkType)
        {
            case ESdkType.enOtaku:
                /*执行充值*/
                FrameUtil.GetSDKSpecialBase().GetSDKManager().CpOrderId = info.CpOrderId;
                // With the test flag, amount and price are fixed at "0.01" instead of
                // m_RData.price; the rest of the array is identical.
                if (CommonUseConfig.m_isUseRechargeTest)
                {
                    // Nine entries, in the order the array overload forwards them: order id,
                    // recharge id, quantity, amount, price, server id, "0", description, item
                    // name.
                    string[] strArray = {
                info.CpOrderId.ToString(),         // 订单Id

                info.RechargeId.ToString(),         // 充值ID

                "1",        // 商品数量
                
                "0.01",       // 充值金额
                
                "0.01",       // 商品价格 

                DataPool.s_ServerID,        // 服务器ID
                "0",        // 顶端发货用户ID
                
                m_RData.rechargeDes,         // 商品描述
                
                m_RData.gameItemName         // 商品名称
            };
                    FrameUtil.GetSDKSpecialBase().GetSDKManager().OtakuSDKUserPay(strArray);
                }
                else
                {
                    string[] strArray = {
                info.CpOrderId.ToString(),         // 订单Id

                info.RechargeId.ToString(),         // 充值ID

                "1",        // 商品数量
                
                m_RData.price.ToString(),       // 充值金额
                
                m_RData.price.ToString(),       // 商品价格 

                DataPool.s_ServerID,        // 服务器ID
                "0",        // 顶端发货用户ID
                
                m_RData.rechargeDes,         // 商品描述
                
                m_RData.gameItemName         // 商品名称
            };
                    FrameUtil.GetSDKSpecialBase().GetSDKManager().OtakuSDKUserPay(strArray);


                }
                break;
            case ESdkType.enXiaomi:
            case ESdkType.enBaidu:
            case ESdkType.enUC:
            case ESdkType.en360:
            case ESdkType.enVivo:
            case ESdkType.enOppo:
            case ESdkType.enHuawei:
            case ESdkType.enSina:
            case ESdkType.enGuopan:
            case ESdkType.enQianbao:
                string product_name = MultiLanguageUtil.ConvertLanguage("判金");
                string product_id = m_RData.gameItemNum.ToString();

                // Item id 70001 swaps in a different localized name and sends "1" in the
                // product_id slot instead of gameItemNum.
                if (m_RData.gameItemId == 70001)
                {
                    product_name = MultiLanguageUtil.ConvertLanguage("判金月卡");
                    product_id = "1";
                }
                //格式：serverid_uid_orderid
                string plusGameValue = DataPool.s_ServerID + "_" + SingletonMgr.GetDataPool().PlayerInfo.Uid.ToString() + "_" + info.CpOrderId.ToString();
                FrameUtil.GetSDKSpecialBase().GetSDKManager().OtakuSDKUserPay(
                    product_name,                                       //商品名称
                    m_RData.price.ToString(),                           //价格(单位为元，大于0的数)
                    product_id,                                         //商品数量
                    plusGameValue,                                      //自定义制，会回调给cp,app_ext_1 app_ext_2一样
                    plusGameValue,                                      //自定义制，会回调给cp,app_ext_1 app_ext_2一样
                    info.RechargeId.ToString(),                         //充值ID
                    info.CpOrderId.ToString(),                          //订单Id

                    SingletonMgr.GetDataPool().PlayerRes.Money.ToString(),          //角色余额
                    SingletonMgr.GetDataPool().PlayerInfo.CurVIPLv.ToString(),      //角色VIP等级
                    SingletonMgr.GetDataPool().PlayerInfo.Level.ToString(),         //角色等级
                    MultiLanguageUtil.ConvertLanguage("暂无"),                      //角色所属工会
                    SingletonMgr.GetDataPool().PlayerInfo.UName.ToString(),         //角色名称
                    SingletonMgr.GetDataPool().PlayerInfo.Uid.ToString(),           //角色ID
                    DataPool.serverName.ToString(),                                 //区服名称(必须为字符串格式 如：“1服”)
                    DataPool.s_ServerID.ToString(),                                 //服务器ID(必须为字符串格式 如："1")
                    "spare_1",                                                      //预留备用参数
                    "spare_2"                                                       //预留备用参数
                    );
                break;
            case ESdkType.enIOS: //苹果平台处理
            case ESdkType.en6WaveIos: //苹果平台处理
            case ESdkType.en6WaveIosHk: //苹果平台处理
            case ESdkType.enNHNIOS:
                // Event 20060 goes out with the reply before the purchase starts.
                SingletonMgr.GetEventMgr().DispatchEvent(20060, info);

                FrameUtil.GetSDKSpecialBase().GetSDKManager().CpOrderId = info.CpOrderId;
                FrameUtil.GetSDKSpecialBase().GetSDKManager().RechargeId = m_RData.rechargeId;
                // The order and recharge ids are stored first, so they are already set when
                // PurchaseProduct hands the item to IOSIAPManager.
                FrameUtil.GetSDKSpecialBase().GetSDKManager().PurchaseProduct(m_RData);
                //打点
                PurchaseData purdata = new PurchaseData();
                purdata.m_ItemNum = 1;
                purdata.m_ItemPrice = m_RData.price;
                purdata.m_ItemPriceCurrency = m_RData.partyTrackCode;
                purdata.m_ItemName = m_RData.gameItemName;
                // Event 20012 carries a purchase record with quantity 1 and the price, currency
                // code and name taken from m_RData.
                SingletonMgr.GetEventMgr().DispatchEvent(20012, purdata);
                break;
            case ESdkType.enYijie:
            case ESdkType.enNHNAndroid:
                // Same server_uid_order string as above, handed to Pay as its second argument.
                string tmpBradeNiaPlayId = DataPool.s_ServerID + "_" + SingletonMgr.GetDataPool().PlayerInfo.Uid.ToString() + "_" + info.CpOrderId.ToString();
                FrameUtil.GetSDKSpecialBase().GetYijieSDKManager().CpOrderId = info.CpOrderId;
                FrameUtil.GetSDKSpecialBase().GetYijieSDKManager().RechargeId = m_RData.rechargeId;
                FrameUtil.GetSDKSpecialBase().GetYijieSDKManager().Pay(m_RData, tmpBradeNiaPlayId);
                break;
            case ESdkType.enBradeniaAndroid:
            case ESdkType.enBradeniaIOS:
                FrameUtil.GetSDKSpecialBase().GetBradeniaSDKMgr().CpOrderId = info.CpOrderId;
                FrameUtil.GetSDKSpecialBase().GetBradeniaSDKMgr().RechargeId = m_RData.rechargeId;
                FrameUtil.GetSDKSpecialBase().GetBradeniaSDKMgr().doPay(m_RData);
                break;
            case ESdkType.enGooglePlay:
            case ESdkType.enQoo:
            case ESdkType.kuaifa:
            case ESdkType.tianji:
            case ESdkType.en6WaveAndroid:
            case ESdkType.en6WaveAndroidHk:
                string product_name1 = MultiLanguageUtil.ConvertLanguage("判金");
                string product_id1 = m_RData.gameItemNum.ToString();

                if (m_RData.gameItemId == 70001)
                {
                    product_name1 = MultiLanguageUtil.ConvertLanguage("判金月卡");
                    // In this group, item 70001 sends "300" in the quantity slot, unlike the "1"
                    // used by the earlier group.
                    product_id1 = "300";
                }

                //打点
                PurchaseData purdata1 = new PurchaseData();
                purdata1.m_ItemNum = 1;
                purdata1.m_ItemPrice = m_RData.price;
                purdata1.m_ItemPriceCurrency = m_RData.partyTrackCode;
                purdata1.m_ItemName = m_RData.gameItemName;

                // Same server_uid_order format, passed to Pay as the developer payload.
                string tmpDeveloperPayloadStr = DataPool.s_ServerID + "_" + SingletonMgr.GetDataPool().PlayerInfo.Uid.ToString() + "_" + info.CpOrderId.ToString();

                SingletonMgr.GetEventMgr().DispatchEvent(20012, purdata1);

                string platIdStr = string.Empty;
                // For en6WaveAndroid and en6WaveAndroidHk, the platProductId of the data-pool
                // entry for the reply's RechargeId is sent, or an empty string if no entry is
                // found; the other types in this group send the recharge id itself.
                if (CommonUseConfig.m_sdkType == ESdkType.en6WaveAndroid || CommonUseConfig.m_sdkType == ESdkType.en6WaveAndroidHk)
                {
                    RechargeData rechargeDat = SingletonMgr.GetDataPool().GetRechargeData(info.RechargeId);
                    if (rechargeDat != null)
                    {
                        platIdStr = rechargeDat.platProductId;
                    }
                }
                else
                {
                    platIdStr = info.RechargeId.ToString();
                }

                // With IsMyCard the price is sent as it is; otherwise it is multiplied by 100, so
                // a price of 6 is sent as "600".
                if (CommonUseConfig.IsMyCard)
                {
                    FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager().Pay(info.CpOrderId.ToString(), product_name1, m_RData.rechargeDes, m_RData.price.ToString(), platIdStr, MultiLanguageUtil.ConvertLanguage("判金"), product_id1.ToString(), tmpDeveloperPayloadStr, m_RData);
                }
                else
                {
                    FrameUtil.GetSDKSpecialBase().GetAzkabanSdkManager().Pay(info.CpOrderId.ToString(), product_name1, m_RData.rechargeDes, (m_RData.price * 100).ToString(), platIdStr, MultiLanguageUtil.ConvertLanguage("判金"), product_id1.ToString(), tmpDeveloperPayloadStr, m_RData);
                }

                break;
        }

        // Reached whenever ErrCode was zero, after any branch and also for types that no case
        // matches.
        SingletonMgr.GetEventMgr().DispatchEvent(20059, info);
    }

    public void PurchaseProduct(System.Object value)
    {
        Debug.Log("SDKManager PurchaseProduct");
        RechargeData data = value as RechargeData;
        // The item is stored on IOSIAPManager before the purchase starts by platProductId; a null
        // value throws here.
        IOSIAPManager.mRecharge = data;
        IOSIAPManager.PurchaseProduct(data.platProductId);
    }

    /// <summary>
    /// 对话界面关闭回调
    /// </summary>
    /// <param name="json"></param>
    public void conversationCloseCallback(string json)
    {
        Debug.Log("SDKManager conversationCloseCallback " + json);
        //打开SDK后点击对话界面右上角关闭按钮，重新启动游戏至登录界面
        StartUp start = FindObjectOfType<StartUp>();
        // With no StartUp object in the scene, the notice is ignored and the account is kept.
        if (start != null)
        {
            //清空账户信息
            CommonUseConfig.playAccount = null;
            start.ReturnToLogin();
        }
    }

    public void SetOutGame()
    {
        Debug.Log("SDKManager SetOutGame");
    }
    #endregion

    /// <summary>
    /// Handles a JSON notice such as {"code":0}. Code 0 clears the account and returns to login, as
    /// conversationCloseCallback does, and code 1 does nothing. Other codes, or a missing code key,
    /// are ignored.
    /// </summary>
    void SDKRegisterLoginCallback(string json)
    {
        UnityEngine.Debug.LogWarning("Android to Unity   " + json);
        Dictionary<string, object> dic = JsonMapper.ToObject<Dictionary<string, object>>(json);
        if (dic.ContainsKey("code"))
        {
            // A value that cannot be converted to an integer throws here, and the notice is not
            // handled.
            int code = System.Convert.ToInt32(dic["code"]);
            UnityEngine.Debug.LogWarning("Code = " + code);
            switch (code)
            {
                //游戏退出时，不论sdk处于账户切换、未登录、已登录任何状态，都会收到此回调
                case 0:
                    {
                        StartUp start = FindObjectOfType<StartUp>();
                        if (start != null)
                        {
                            //清空账户信息
                            CommonUseConfig.playAccount = null;
                            start.ReturnToLogin();
                        }
                    }
                    break;
                //sdk关闭
                case 1:
                    {
                    }
                    break;
            }
        }
    }
}
