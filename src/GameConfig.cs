/*
 * Holds process-wide game settings as public static fields: feature switch values, colours, a
 * camera pose, asset bundle paths and a list of weak-boot steps. None of them is readonly, so any
 * code may reassign them and every later reader sees the change. Several paths are built from
 * SceneConfig.scenePrefix, which is a const, so they are complete before any code runs. The small
 * getters return the current switch values. getDeviceId resolves a device identifier once per
 * process and caches it in DeviceId: on iOS it tries the keychain, then PlayerPrefs, then the
 * system identifier, writing the result back to storage; on other platforms it uses PlayerPrefs
 * and the system identifier only.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GameConfig
{
    public static bool IsNetMode = true;//local网络数据，其他的是local本地数据
    public static bool m_isLowMemory = false;
    public static bool m_resDebugLog = false;

    public static bool m_netErrorShowAddress = true;   //是否显示错误的服务器地址
    public static bool m_useBindTwtterReward = false;  //是否使用 bind twitter 

    /// <summary>
    /// Feature switches returned as they are by GetLeagueFuncState, GetGlobalWarFuncState and
    /// GetFamilyWarFuncState; a later assignment from elsewhere is returned by those getters
    /// straight away.
    /// </summary>
    public static int leagueFuncState = 3;
    public static int globalWarFuncState = 3;
    public static int familyWarFuncState = 3;
    public static bool leagueWar = true;
    public static bool lobiFuncState = true;
    public static bool facebookState = true;
    public static int financeSwitchState = 0;
    /// <summary>
    /// Returned unchanged by GetFleeState.
    /// </summary>
    public static int flee = 0;
    public static int facebookAndMonthCardState = 0;
    public static int rechargeState = 1;
    /// <summary>
    /// 是否允许公会会长未进公会开始领主战
    /// </summary>
    public static int leagueOwnerNotJoinLeagueCanAtk = 0;

    /// <summary>
    /// 是否显示精英招募二级Tab
    /// </summary>
    public static int showDrawCard = 0;

    /// <summary>
    /// 余额宝功能总开关
    /// </summary>
    public static int BinGoNovice = 0;
    #region Color
    /// <summary>
    /// Components are scaled into Unity's 0..1 range by dividing by 255, e.g. 251f / 255f ≈ 0.984
    /// and 31f / 255f ≈ 0.122. The f suffix keeps the division in floating point, where integer 251
    /// / 255 would give 0. With this three-argument constructor, alpha is 1.
    /// </summary>
    public static Color m_labelYellow = new Color(251f / 255f, 251f / 255f, 190f / 255f);
    public static Color m_labelRed = new Color(238f / 255f, 31f / 255f, 19f / 255f);
    #endregion

    #region zhuchengmap

    /// <summary>
    /// Camera position in world units; the Euler field below holds rotation angles in degrees
    /// (pitch 32, yaw -140, no roll).
    /// </summary>
    public static Vector3 m_buildMainCameraPos = new Vector3(624f, 450f, 711f);
    public static Vector3 m_buildMainCameraEuler = new Vector3(32f, -140f, 0f);


    public static string m_gaga = "gaga";
    public static string m_BuildMainAssets = "/assets/3dScene/BuildMainAssets.assetbundle";
    public static float m_buildConvertParam = 3f; //寻路投影距离


    #endregion

    #region GlobalWarMap

    public static int SummonCreatureAIIndex = 4000;
    public static string m_testMapNewByte = "/assets/globalWarData/testMapNewByte.txt";
    public static string m_areaLayerForClientByte = "/assets/globalWarData/areaLayerForClientByte.txt";
    /// <summary>
    /// Minimum and maximum are both 60 here, and both depression values are 32, so each pair
    /// currently pins a single value rather than a span.
    /// </summary>
    public static float m_minYFov = 60;
    public static float m_maxYFov = 60;
    public static float m_minYdepression = 32f;
    public static float m_maxYdepression = 32f;
    public static int m_areaUnlockFoodParam = 2000; //每个区域需要的粮草量
    public static int m_cityChangeOwnerFoodParam = 100; //每个区域需要的粮草量
    public static int m_cityDistanceToCostFoodParam = 20; //玩家离城池距离,每走两步消耗的体力

    #endregion

    #region 斗技场

    public static int m_arenaSoulID = 60002;
    public static int m_arenaStoneID = 60001;
    #endregion

    #region 场景路径
	/// <summary>
	/// 主城
	/// </summary>
    public static string cityBundle = SceneConfig.scenePrefix + "other_dontmove.assetbundle";
    /// <summary>
    /// Built by concatenating the const SceneConfig.scenePrefix, so this resolves to
    /// "/assets/3dScene/Y_other_dontmove.assetbundle", the same form as the literal paths in this
    /// class.
    /// </summary>
    public static string cityNightBundle = SceneConfig.scenePrefix + "Y_other_dontmove.assetbundle";


	// 主城
    public static string buildSceneDataBundle = SceneConfig.scenePrefix + "zhuchengSceneData.assetbundle";
    // 主城夜景
    public static string buildNightSceneDataBundle = SceneConfig.scenePrefix + "zhucheng_01SceneData.assetbundle";

	//工会团战场景
    public static string m_leagueBundle = SceneConfig.scenePrefix + "gonghui.assetbundle";
    public static string m_leagueSceneDataBundle = SceneConfig.scenePrefix + "gonghuiSceneData.assetbundle";

    public static string m_leaguePveBundle = SceneConfig.scenePrefix + "daditu_gonghuizhan.assetbundle";
    public static string m_leaguePveSceneDataBundle = SceneConfig.scenePrefix + "daditu_gonghuiSceneData.assetbundle";
    #endregion

    #region 技能
    //特效
    public static string FightSkillEffct = "/assets/effect/eff_ui_zhanfa_01.assetbundle";
    public static string m_dachengmen = "/assets/3dScene/gongchengzhan_dachengmen.assetbundle"; //攻城战城门大
    public static string m_xiaochengmen = "/assets/3dScene/gongchengzhan_xiaochengmen.assetbundle"; //攻城战城门小
    public static string passiveSkillEffct = "/assets/effect/eff_beidong_cast_01.assetbundle";
    public static string DelaySkillEffct = "/assets/effect/eff_shenlin_01.assetbundle";

    #endregion
    #region  主城流程
    //主城创建兵
    public static string m_lianbing_prefab_a = "/assets/3dScene/zhucheng_lianbing_lv00_a.assetbundle";
    public static string m_lianbing_prefab_b = "/assets/3dScene/zhucheng_lianbing_lv00_b.assetbundle";
    public static string m_lianbing_prefab_c = "/assets/3dScene/zhucheng_lianbing_lv00_c.assetbundle";
    public static string m_lianbing_prefab_d = "/assets/3dScene/zhucheng_lianbing_lv00_d.assetbundle";
    public static string m_lianbing_prefab_e = "/assets/3dScene/zhucheng_lianbing_lv00_e.assetbundle";
    public static string m_lianbing_prefab_f = "/assets/3dScene/zhucheng_lianbing_lv00_f.assetbundle";
    public static string m_junzhang01 = "/assets/3dScene/zhanchang_junzhang01.assetbundle";
    public static string m_junzhang02 = "/assets/3dScene/zhanchang_junzhang02.assetbundle";
    public static string m_zhadan_gongji1 = "/assets/3dScene/all_zhadan_gongji01.assetbundle";
    public static string m_zhadan_zhiliao1 = "/assets/3dScene/all_zhadan_zhiliao01.assetbundle";
    public static string m_zhadan_gongji2 = "/assets/3dScene/all_zhadan_gongji02.assetbundle";
    public static string m_zhadan_zhiliao2 = "/assets/3dScene/all_zhadan_zhiliao02.assetbundle";
    public static string m_zhadan_xianjing = "/assets/3dScene/all_zhadan_xianjing.assetbundle";
    public static string m_zhadan_xianjing2 = "/assets/effect/Eff_DJYH_HuoHuan_001.assetbundle";

    //据点炸开
    public static string m_barn01 = "/assets/3dScene/zhanchang02_liangcang01.assetbundle";
    public static string m_barn02 = "/assets/3dScene/zhanchang02_liangcang02.assetbundle";
    public static string m_barn03 = "/assets/3dScene/zhanchang02_liangcang03.assetbundle";
    public static string m_barn04 = "/assets/3dScene/zhanchang02_liangcang04.assetbundle";
    public static string m_barn05 = "/assets/3dScene/zhanchang02_liangcang05.assetbundle";
    public static string m_shop01 = "/assets/3dScene/zhanchang02_shangpu01.assetbundle";
    public static string m_shop02 = "/assets/3dScene/zhanchang02_shangpu02.assetbundle";
    public static string m_shop03 = "/assets/3dScene/zhanchang02_shangpu03.assetbundle";
    public static string m_shop04 = "/assets/3dScene/zhanchang02_shangpu04.assetbundle";
    public static string m_shop05 = "/assets/3dScene/zhanchang02_shangpu05.assetbundle";
    public static string m_donjon = "/assets/3dScene/gongchengzhan_tianshouge01.assetbundle";
    /// <summary>
    /// Uses SceneConfig.scenePrefix while its neighbours spell out "/assets/3dScene/"; both styles
    /// yield the same folder.
    /// </summary>
    public static string m_donjonPoSun = SceneConfig.scenePrefix + "gongchengzhan_tianshouge01posun.assetbundle";
    public static string m_pvpDonjon = SceneConfig.scenePrefix + "zhanchang_pvp01_tianshouge.assetbundle";
    public static string m_pvpDonjonPoSun = SceneConfig.scenePrefix + "zhanchang_pvp01_tianshougeposun.assetbundle";
    public static string m_tower = "/assets/3dScene/gongchengzhan_jianta02.assetbundle";
    public static string m_catapult = "/assets/character/guozhan_nu.assetbundle";
    public static string m_cannon = "/assets/character/shengdan_pao.assetbundle";
    public static string m_snowball = "/assets/3dScene/xuedi_xueqiu.assetbundle";
    public static string m_firework = "/assets/3dScene/zhanchang_baozhu.assetbundle";
    public static string m_pumpkin = "/assets/3dScene/junzhang_nangua.assetbundle";
    public static string m_pumpkinDestroy = "/assets/3dScene/junzhang_nangua_po.assetbundle";

    public static string m_bigHomeBrokenEffect = "/assets/effect/eff_benzhen_ranshao_02.assetbundle";
    public static string m_donjonBrokenEffect = "/assets/effect/eff_benzhen_ranshao_01.assetbundle";
    public static string m_pumpkinBrokenEffect = "/assets/effect/Eff_nangua_beidaji_01.assetbundle";

    //---------呼吸破阵色RGBA
    public static Color BreathColor_Red = new Color(0.5f, 0 / 255f, 0 / 255f, 1);
    /// <summary>
    /// These components are already in 0..1. The red counterpart above uses 0.5 for red and 0 /
    /// 255f (which is 0) for green and blue, with alpha 1.
    /// </summary>
    public static Color BreathColor_Write = new Color(0.96f, 0.96f, 0.96f, 1);
    //任务传相机资源 主城和攻城
    public static int TaskMissionId1 = 31;//不用控制outktpha晃动
    public static int TaskMissionId2 = 4000;//晃动 destoryAnim:事件+晃动
    public static int QiangBingQiangZhen = 600600;//强兵强阵新手指引
    public static int QiBingChongfeng = 600700;//奇兵冲锋新手指引
    #endregion

    /// <summary>
    /// A mutable List holding 23 EWeakBootStep values. Because it is public static, entries can be
    /// added or removed at runtime, and any membership check sees the change.
    /// </summary>
    public static List<EWeakBootStep> ShieldWeekBootList = new List<EWeakBootStep>()
    {
        EWeakBootStep.enPveBtn,
        EWeakBootStep.enBuildParadeGround,
        EWeakBootStep.enSureBuildParadeGround,
        EWeakBootStep.enParadeGroundBtn,
        EWeakBootStep.enEnterParadeGround,
        EWeakBootStep.enParadeGroundTrainning,
        EWeakBootStep.enParadeGroundSkillTab,
        EWeakBootStep.enParadeGroundTrainningSkill,
        EWeakBootStep.enBuildBlacksmith,
        EWeakBootStep.enSureBuildBlacksmith,
        EWeakBootStep.enBlacksmithBtn,
        EWeakBootStep.enEnterBlacksmith,
        EWeakBootStep.enStrenthBlacksmithUI,
        EWeakBootStep.enLeaderBtn1st,
        EWeakBootStep.enLeaderInfo,
        EWeakBootStep.enEvolutionTab,
        EWeakBootStep.enEvolutionUI,
        EWeakBootStep.enCampaignBtn,
        EWeakBootStep.enCampaignCenter,
        EWeakBootStep.enCampaignArea,
        EWeakBootStep.enSetFormationBtn,
        EWeakBootStep.enSetFormationDefenceTab,
        EWeakBootStep.enSetFormationDefenceUI
    };

	#region Lua界面路径
	/// <summary>
	/// Unlike the bundle paths above, this has no leading slash and no extension.
	/// </summary>
	public static string RewardItemPath = "ui/RaidDungeons/ReWardItem";
	#endregion Lua界面路径



    /// <summary>
    /// Plain accessors: each returns the current field value with no caching or validation.
    /// </summary>
    public static int GetLeagueFuncState()
    {
        return leagueFuncState;
    }

    public static int GetGlobalWarFuncState()
    {
        return globalWarFuncState;
    }

    public static int GetFamilyWarFuncState()
    {
        return familyWarFuncState;
    }

    public static int GetFleeState()
    {
        return flee;
    }

    /// <summary>
    /// Builds a fallback identifier as "ip", then the player's IP address with its dots removed,
    /// then "t", then a local-time timestamp. The format yyyyMMddHHmmssffff yields 18 digits
    /// (4+2+2+2+2+2+4), down to ten-thousandths of a second.
    /// </summary>
    private static String generateLocalDeviceId()
    {
        String time = DateTime.Now.ToString("yyyyMMddHHmmssffff");

        // Read through Unity's legacy Network API; the Replace below strips every '.', so an IPv4
        // address leaves only its digits.
        string ipAddr = Network.player.ipAddress;
        ipAddr = ipAddr.Replace(".", string.Empty);
        string id = "ip" + ipAddr + "t" + time;

        return id;
    }

    /// <summary>
    /// The same key names the PlayerPrefs entry and the iOS keychain entry. Changing it would leave
    /// ids already stored under the old key unread.
    /// </summary>
    public const string PLAYER_PREFS_DEVICE_ID = "DranonexDeviceID";
    /// <summary>
    /// Process-wide cache filled by getDeviceId; it is null until the first call.
    /// </summary>
    private static String DeviceId;

    public static bool s_ShowVersionInfo = false;

    public static void SetCanShowVersionInfo(bool showVersionInfo)
    {
        s_ShowVersionInfo = showVersionInfo;
    }

    public static bool CanShowVersionInfo()
    {
        // Delegates to the object returned by FrameUtil.GetSDKSpecialBase(); s_ShowVersionInfo,
        // set through SetCanShowVersionInfo, is not read here.
        return FrameUtil.GetSDKSpecialBase().CanShowVersionInfo();
    }

    /// <summary>
    /// Exact, case-sensitive comparison against three fixed values; null or any other string
    /// returns false. getDeviceId calls it after hyphens have been handled, and a match makes it
    /// fall back to generateLocalDeviceId.
    /// </summary>
    public static bool IsInvaildDeviceId(String id)
    {
        if (id == "cd9e459ea708a948d5c2f5a6ca8838cf"
            || id== "6fa5c4621478c371e1f7c3437fd614fe"
            || id== "35b9ab5a36f3234dd26db357fd4a0dc1")
        {
            return true;
        }
        return false;
    }

    public static String getDeviceId()
    {
        // The lookup runs only while the cache is null or empty; once a non-empty id is stored,
        // later calls skip straight to the return.
        if (String.IsNullOrEmpty(DeviceId))
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {

                // On iOS the keychain is the first store tried; PlayerPrefs is consulted only when
                // the keychain has nothing.
                DeviceId = iosKeyChain.loadKeyChainWrap(PLAYER_PREFS_DEVICE_ID);
                if (String.IsNullOrEmpty(DeviceId))
                {  
                    //老版本也许存在一份不太安全的备份
                    DeviceId = PlayerPrefs.GetString(PLAYER_PREFS_DEVICE_ID);
                    // A value found only in PlayerPrefs is copied into the keychain, so the next
                    // launch finds it there first.
                    if (!String.IsNullOrEmpty(DeviceId))
                    {
                        iosKeyChain.saveKeyChainWrap(PLAYER_PREFS_DEVICE_ID, DeviceId);
                    }
                    if (String.IsNullOrEmpty(DeviceId))
                    {
                        String tempID = SystemInfo.deviceUniqueIdentifier;
                        // For enNHNIOS the system identifier keeps its hyphens. Every other SDK
                        // type strips them, e.g. a 36-character identifier with four hyphens
                        // becomes 32 characters.
                        if (CommonUseConfig.m_sdkType == ESdkType.enNHNIOS)
                        {
                            DeviceId = tempID;
                        }
                        else
                        {
                            DeviceId = tempID.Replace("-", String.Empty);
                        }
                        // The check runs on the already formatted value; a match replaces it with
                        // the generated ip/time identifier.
                        if (IsInvaildDeviceId(DeviceId))
                        {
                            DeviceId = generateLocalDeviceId();
                        }
                        // Written to both PlayerPrefs and the keychain, so either store can
                        // restore the same id later.
                        PlayerPrefs.SetString(PLAYER_PREFS_DEVICE_ID, DeviceId);
                        Debug.Log("Get DeviceId success the firstly,device id is:" + DeviceId);
                        iosKeyChain.saveKeyChainWrap(PLAYER_PREFS_DEVICE_ID, DeviceId);
                    }
                }
                else
                {
                    //老版本问题:中国IOS的ID也许是没有-的,需要重新获取老ID
                    if (CommonUseConfig.m_sdkType == ESdkType.enNHNIOS && DeviceId.IndexOf('-') == -1)
                    {
                        // For enNHNIOS only, a keychain value without any '-' is replaced by the
                        // current system identifier and rewritten to both stores; other SDK types
                        // keep the keychain value as it is.
                        DeviceId = UnityEngine.SystemInfo.deviceUniqueIdentifier;
                        PlayerPrefs.SetString(PLAYER_PREFS_DEVICE_ID, DeviceId);   
                        Debug.Log("Get DeviceId success the firstly,device id is:" + DeviceId);
                        iosKeyChain.saveKeyChainWrap(PLAYER_PREFS_DEVICE_ID, DeviceId);
                    }
                }
            }
            else
            {
                // Non-iOS platforms use PlayerPrefs only; the keychain is never touched on this
                // path.
                DeviceId = PlayerPrefs.GetString(PLAYER_PREFS_DEVICE_ID);
                if (String.IsNullOrEmpty(DeviceId))
                {
                    String tempID = SystemInfo.deviceUniqueIdentifier;
                    // enPRIVILIXAndroid keeps the hyphens and every other SDK type strips them,
                    // the same rule as the iOS branch but keyed on a different SDK type.
                    if (CommonUseConfig.m_sdkType == ESdkType.enPRIVILIXAndroid)
                    {
                        DeviceId = tempID;
                    }
                    else
                    {
                        DeviceId = tempID.Replace("-", String.Empty);
                    }
                    if (IsInvaildDeviceId(DeviceId))
                    {
                        DeviceId = generateLocalDeviceId();
                    }
                    PlayerPrefs.SetString(PLAYER_PREFS_DEVICE_ID, DeviceId);
                    Debug.Log("Get DeviceId success the firstly,device id is:" + DeviceId);
                }
            }
        }
        // Returned from the cache; a non-empty value is reused by all later calls.
        return DeviceId;
    }
}
