
/// <summary>
/// Keeps scene asset bundle paths as compile-time constants and picks a holiday building for the
/// main city. scenePrefix is the shared folder that every path here, and many in GameConfig, is
/// appended to. GetActivityBuildPath first asks ProcedureBuild.IsUseNightScene whether the day
/// variant or the night ("Y_") variant applies, then maps the activity value to its path, leaving
/// an empty string when there is none. SoundConfig, in the same file, holds mutable static sound
/// entries: some are full bundle paths under "/assets/sound/", the rest are bare names with no
/// folder or extension.
/// </summary>
public class SceneConfig
{
	#region 主城

	/// <summary>
	/// Both the leading and the trailing slash are included, so callers append a bare file name;
	/// e.g. scenePrefix + "zhucheng_NanGuaZu.assetbundle" gives
	/// "/assets/3dScene/zhucheng_NanGuaZu.assetbundle".
	/// </summary>
	public const string scenePrefix = "/assets/3dScene/";
    #region 页游特殊活动建筑

    public const string m_JackOLanternBuild = scenePrefix + "zhucheng_NanGuaZu.assetbundle";

    /// <summary>
    /// Night counterparts carry a "Y_" file-name prefix and are returned only when the night scene
    /// is in use.
    /// </summary>
    public const string m_JackOLanternBuild_Y = scenePrefix + "Y_NanGuaZu.assetbundle";

    public const string m_ChristmasBuild = scenePrefix + "zhucheng_ShengDanShuZu.assetbundle";
    public const string m_ChristmasBuild_Y = scenePrefix + "Y_zhucheng_ShengDanShuZu.assetbundle";

	/// <summary>
	/// 获取活动建筑模型路径
	/// </summary>
	/// <param name="value">活动身份</param>
	/// <returns>路径</returns>
	public static string GetActivityBuildPath(SpecialActivityEnum value)
	{
		// Starts empty, so any SpecialActivityEnum value not listed in the switches below also
		// yields an empty string.
		string assetName = string.Empty;

        // Evaluated on every call, so the same activity can give the day path on one call and the
        // night path on another if the scene mode changes in between.
        if (ProcedureBuild.IsUseNightScene())
        {
            switch (value)
            {
                case SpecialActivityEnum.Halloween:
                    assetName = m_JackOLanternBuild_Y;
                    break;
                case SpecialActivityEnum.Christmas:
                    assetName = m_ChristmasBuild_Y;
                    break;
                // Explicitly empty, the same result as the default above.
                case SpecialActivityEnum.None:
                    assetName = string.Empty;
                    break;
            }
        }
        else
        {
            switch (value)
            {
                case SpecialActivityEnum.Halloween:
                    assetName = m_JackOLanternBuild;
                    break;
                case SpecialActivityEnum.Christmas:
                    assetName = m_ChristmasBuild;
                    break;
                case SpecialActivityEnum.None:
                    assetName = string.Empty;
                    break;
            }
        }

		// Callers receive either one of the four constant paths or an empty string, never null.
		return assetName;
	}

    #endregion
    #endregion

}

/// <summary>
/// Static, non-readonly sound settings. Several fields share a value, e.g. m_JumpSetFormation and
/// m_ClickChapterAndLevel are both "se_127_03". Each is still a separate field, so reassigning one
/// leaves the other unchanged.
/// </summary>
class SoundConfig
{
    #region zhucheng
    public static string zhuchnegBgMusic = "/assets/sound/BGM_New_chengzhenJP.assetbundle";//主城bgm

    /// <summary>
    /// Same path as zhuchnegBgMusic; the two are independent fields, so each must be changed on its
    /// own.
    /// </summary>
    public static string zhuchengBgMusic2 = "/assets/sound/BGM_New_chengzhenJP.assetbundle";//主城bgm

    #endregion

    public static string loginUiBgMusic = "/assets/sound/BGM_New_login.assetbundle";//登陆界面bgm
    public static string PveBgMic = "/assets/sound/BGM_New_juqingfuben.assetbundle";


    #region 场景战斗
    public static string m_uiSound_ArenaBGMPanel_path = "/assets/sound/BGM_New_Boss.assetbundle";
    public static string m_shopBgMusic = "/assets/sound/BGM_New_shangdian.assetbundle";

    public static string m_arenaNewBgMusic = "/assets/sound/BGM_New_PVP.assetbundle";

    //攻城战配置
    public static string m_CountryWarBgMusic = "/assets/sound/BGM_New_chengzhen.assetbundle";

    //背景音乐
   public static string battleBgMusic = "/assets/sound/BGM_New_PVE.assetbundle";//战场bgm
   public static string KaiChang = "kaichang";//开场音

   //相机动画后 播放声
   public static string attackSound = "/assets/sound/dingdang.assetbundle";//人物转场的音乐
    #endregion

   #region UI


   public static string m_uiSound_showPanel = string.Empty;

   public static string m_uiSound_closePanel = string.Empty;

    //全局

    //btn声音
   public static string m_uiSound_btnClick_path = "/assets/sound/btn_enter.assetbundle";
	
	//弹出新panel声音
   public static string m_uiSound_showPanel_path = "/assets/sound/dingding.assetbundle";

	//关闭panel声音
   public static string m_uiSound_closePanel_path = "/assets/sound/close.assetbundle";

    //物品不足
   public static string m_NotEnough = "se_search_return_72_01";

    //tab选择
   public static string m_Tab = "di";

    //领取界面
   public static string m_GetReward = "gain_coin";

   public static string m_StartGame = "biu2";

   public static string m_JumpSetFormation = "se_127_03";

   public static string m_GoFight = "enter";
   #region pve声音

 //剧情副本界面出战
   public static string m_PveJuanzhouzhankai = "se_96_01";

    public static string m_ClickChapterAndLevel = "se_127_03";

    //扫荡
   public static string m_Sweeping = "se_battle_physics1_60_01";

 //点击章节开启boss副本 pve地图界面
   public static string m_ClickChapterBox = "se_def_select_10_01";

    //点击未开启章节 pve地图界面
   public static string m_ClickNotOpenChapter = "queren";
   #endregion 

   #region 返回按钮声

  // 返回btn
   public static string m_BackBtn = "click_page";

  //切换界面的声音  活动界面
   public static string m_ActiviyViewOnCenter = "jizhuka";

   public static string m_HelpBtn = "help";


   //活动界面 选择难度
   public static string m_ClickActivityAndSelectDifficut = "roulette";

    //pve界面 点击进入选择队伍 
   public static string m_AcitivityJumpSetFormation = "buttonClickNormal3";

    //庆贺每日签到
   public static string m_Tips = "tips";
   #endregion

    #region 武将界面声
    //武将界面武将残卷操作
    public static string m_LeaderDebriesTab = "genii_dialrolling";//武将界面武将残卷操作tab
    public static string m_LeaderUITab = "kachouchu";//抽卡台一点
    /// <summary>
    /// Shares "se_127_02" with m_LeaderUnWearSuccesful; likewise, m_LeaderDebriesTab and
    /// m_LeaderManagerUITab share "genii_dialrolling".
    /// </summary>
    public static string m_LeaderDebiresGetBtn = "se_127_02";//武将残卷合成获取武将
    //武将 武将详细界面
    public static string m_LeaderRotate = "SE_UI_Card_Select";//武将详细界面的旋转声 武将升星 武将进阶 武将使用 兵种界面的左右切换
    public static string m_LeaderClickLeftAndRight = "click";//武将使用 双枪 建筑属性界面 兵种界面左右点击
    public static string m_LeaderManagerUITab = "genii_dialrolling";//武将管理界面tab
    public static string m_LeaderLevelUpSuccesful = "mid_ini_skill";//武将升级成功 武将详细界面 按状态声响起 技能激活状态 建筑属性
    public static string m_LeaderTalentSkillUpAndEvolutionSuccesful = "WL_appear";//武将天赋技能升级成功 与 进阶成功
    public static string m_LeaderStarUpSuccesful = "se_38_05";//武将升星成功
    public static string m_LeaderWearAndChangeEquipSuccesful = "se_122_02";//武将穿装备  武将界面换装备
    public static string m_LeaderUnWearSuccesful = "se_127_02";//武将脱装备
    #endregion 

    #region 阵型界面

    public static string m_FormationUpAndDown = "click_search";
    public static string m_FormationSave = "se_88_02";
    #endregion

    #region 校场界面
    public static string m_ParadeGroundAttributeTrain = "huodezhandou";//校场属性训练
    public static string m_ParadeGroundSkillTranin = "WS_chameleon_light";//校场技能训练
    public static string m_ParadeGroundSelectClass = "click_swap";//选择职业
    public static string m_ParadeGroundClickQiang = "man4";//校场点击枪
    public static string m_ParadeGroundClickQi = "man2";//校场点击骑
    public static string m_ParadeGroundClickGong = "man3";//校场点击工
    public static string m_ParadeGroundClickPao = "SE_RoundWinM";//校场点击炮
    public static string m_ParadeGroundClickYinYang = "man5";//校场点击阴阳
    public static string m_ParadeGroundResetBtn = "btn1";//校场重置按钮
    #endregion

    #region 冲击战场
    public static string m_FamilyWar_result = "btn_pve";//战斗结束战斗数据界面
    public static string m_FamilyWarMatchingGoFight = "chrt00";//冲击战场匹配界面出战
    public static string m_FamilyWarMatchingBtn = "healSnd";//冲击战场匹配界面 取消和匹配
    #endregion
    #endregion
}
