/*
 * Routes incoming server messages to client handler methods. Init asks SingletonMgr for the global
 * event manager and, for each listed ServerResponseMsgType, casts the enum member to int and
 * registers one handler under that id with addEventCallBackGlobal. Init keeps no state and returns
 * nothing. After it runs, the event manager holds the id-to-handler mapping, and dispatching a
 * received message to its handler is left to it. Most ids get their own handler.
 * MSG_ResponseInfinityCityLeagueRankS2C and MSG_ResponseInfinityCityWorldRankS2C both go to
 * InfinteCityRankCallback, so that one method serves both rank messages. Init is the one place in
 * this code that ties each handler to its id.
 */
using Tuner.Event;
using System.Security.Cryptography.X509Certificates;



static partial class ServerCallbackDataMgr
{
    /// <summary>
    /// Registers every handler in one pass. Each statement fetches the event manager again through
    /// SingletonMgr.GetEventMgr() instead of holding it in a local, so each registration goes to
    /// whatever that call returns at that moment. No statement reads the result of another, so the
    /// order only groups related features. Init does not check whether it has already run: a second
    /// call repeats every addEventCallBackGlobal call, and what that does is decided by the event
    /// manager. Adding a message type means appending one more registration that pairs its enum
    /// member with a handler whose signature the event manager accepts.
    /// </summary>
    static public void Init()
    {
        //玩家资源变动
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponsePlayerRes, OnPlayerResCallback);
        // 玩家属性变动
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponseLeaderAttrChange, OnLeaderAttrChangeCallback);
        //成就变化推送
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseUpTaskStateChangeS2C, OnUpTaskStateChangeS2C);
        // 活跃状态
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponseActivityChange, ActivityChangeCallback);
        // 活跃度进度
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponseActivityProgressChange, AcitivityProgressChangeCallback);
        // 错误信息
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponseError, OnErrorCallback);
        //世界赛排名变化
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponsePlayHistoryGradeChange, OnTournamentHistoryGradeChange);
        // This line has no heading of its own and sits under the ranking-change comment above. The
        // tournament challenge count message goes to OnTournamentChallengeNum.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponseTournamentChallengeNumMsg, OnTournamentChallengeNum);
        // The message for creating a tournament match goes to OnTournamentMatch. It is grouped
        // with the two tournament registrations before it rather than given its own heading.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponseCreateTournamentMatchMsg, OnTournamentMatch);
        //世界聊天
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponseWorldChatMsg, WorldChatCallback);
        //联盟聊天
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponseLeagueChatMsg, LeagueChatCallback);
        //系统广播
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponsePushBroadSysMessage, SysMsgCallback);
        //联盟pve开始
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseStartLeaguePVEActivityS2C, OpenLeaguePVEActivityCallback);
        //联盟pve结束
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseEndLeaguePVEActivityS2C, EndLeaguePVEActivityCallback);
        //切磋广播
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePushBroadGiveMessageS2C, NoticeMsgCallback);
        //删除切磋消息广播
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseDelGiveMessageS2C, MsgDelCallback);

        // The recharge-success message MSG_ResponsseRechargeSuccessMsg_OtakuS2C goes to
        // OnRecharge_OtakuCallBack. The enum member has to be written exactly as it is declared,
        // since the cast uses the member itself.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsseRechargeSuccessMsg_OtakuS2C, OnRecharge_OtakuCallBack);
        //玩家发言
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseChatMsgPushS2C, PlayerChatCallback);
        //申请加入联盟
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseApplyLeaguePushS2C, ApplyLeaguePushCallback);
        //拉对方加入联盟
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseInviteLeaguePlayerPushS2C, LeagueInvitePlayerPushCallback);
        
        //我的联盟信息修改
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerLeagueInfoChangedS2C, PlayerLeagueInfoChangedCallback);
        //解散联盟
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseDissolvedLeagueS2C, DissolvedLeagueCallback);
        //踢出联盟
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseKickLeaguePlayerPushS2C, KickLeaguePlayerPushCallback);
        //同意玩家加入
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseApplicantLeaguePushS2C, ApplicantLeaguePushCallback);
        //玩家膜拜
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePraisePushS2C, PraisePushCallback);
        //boss死亡
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaguePVEBossHpChangeS2C, LeaguePVEBossHpChange);
        //积分变化
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaguePVEPointChangeS2C, LeaguePVEPointChange);

        //盟战开始
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseOpenLeagueWarS2C, LeaguePveOpenBossCallback);
        //本层打完
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePushLeagueLevelPassSelfS2C, LeaguePveBossFinishCallback);

        // Starts the building group. Construct, upgrade, shop collection, farm collection and
        // upgrade finish each get their own handler, beginning here with
        // ConstructBuildingServerCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuildingBuildS2C, ConstructBuildingServerCallback);
        //升级建筑
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuildingUpgradeS2C, UpdateBuildingServerCallBack);
        //从商店领取
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuildingGetShopS2C, ShopGetServerCallback);
        //从农场领取
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuildingGetFarmS2C, FarmGetServerCallback);
        //完成升级建筑
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuildingUpgradeFinishS2C, UpdateEndServerCallback);
        //升级头像
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaderUpgradeS2C, UpgradeLeaderCallback);
        //英雄突破
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaderLevelBreakS2C, LeaderLevelBreakCallback);
        //英雄装备
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseEquipS2C, OnEquipCallback);
        //强化装备
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseEquipUpradeS2C, OnUpgradeEquipCallback);
        //合成
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseEquipCompositeS2C, OnCompositeEquipCallback);
        //扫荡副本
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseSweepRaidDungeonsS2C, OnSweepRaidDungeonsCallback);
        //领取章节奖励
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeRaidDungeonsChapterS2C, OnGetChapterReward);
        //玩家升级
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaderAdvanceLevelS2C, OnPlayerUpLevel);
        //购买体力
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuyStrengthS2C, BuyStrenthCallback);
        //通告
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponseAnnounce, AnnouceCallback);
        //完成任务
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeTaskRewardS2C, CommitTaskCallback);
        //领取时间体力
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeRelaxStrengthS2C, OnMiddleTimeGetStrengthCallback);

        // Hero formation changes go to ChangeFormationCallback. Unlike the purchase and star
        // registrations after it, this line has no heading.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseHeroFormationModifyS2C, ChangeFormationCallback);
        //购买物品
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerBuyMallGoodsS2C, OnBuyMallGoodsCallBack);
        //铸星
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerStarLeaderS2C, OnSwearHeroCallBack);

        //升级科技
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseAdvancedTechnologyUpgradeS2C, OnTech_UpgrageCallback);
        //升级武魂
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseAdvancedGiftUpgradeS2C, OnGift_UpgrageCallback);
        //教程开启
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseSetGuideS2C, OnChangeGuideCallBack);
        //系统邮件
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerResponseSysMail, OnSysMailCallBack);
        //读取邮件
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseMailReadS2C, OnGetMailResCallBack);
        //领取签到奖励
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseSignInRewardS2C, OnGetSignInRewardCallback);
        //英雄飞升
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseAdvanceLeaderS2C, LeaderAdvanceCallback);
        //英雄升星
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaderUpStarS2C, UpgradeLeaderStarCallback);
        //英雄合成
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaderCompositeS2C, OnCompositeLeaderCallback);
        //升级挑战副本
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseUpgradeRaidDungeonS2C, OnDonjonUpgradeCallback);
        // The finish-raid-dungeon response is routed to SynthesisCallback. Anyone tracing how
        // dungeon completion is handled has to search for that handler name, not one derived from
        // the message.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseFinishRaidDungeonS2C, SynthesisCallback);

        // Composition of a precious item is handled by CompositionPreciousCallback. This is
        // separate from the equipment and leader composite handlers registered earlier.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCompositionPreciousS2C, CompositionPreciousCallback);

        // The add-skill response is handled by UpgradeLeaderTalentSkillCallback. The handler name
        // follows the leader talent skill rather than the message name.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerAddSkillS2C, UpgradeLeaderTalentSkillCallback);

        // The reply to a player-strength query goes to GetPlayerStrengthCallback. This is separate
        // from the buy-strength and timed-strength messages registered earlier, which each have
        // their own handler.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseGetPlayerStrengthS2C, GetPlayerStrengthCallback);


        // This line and the two player-shop lines below form a group with no heading.
        // RefreshRankCallback handles the refresh of ranked players.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRefreshRankPlayersS2C, RefreshRankCallback);
        // Buying from the player shop is handled by ArenaExchangeCallback, so this shop message is
        // found under an arena name on the handler side.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuyPlayerToShopS2C, ArenaExchangeCallback);
        // Refreshing that player shop goes to ArenaExchangeRefreshCallback, the refresh
        // counterpart of the exchange handler on the line above.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRefreshPlayerShopS2C, ArenaExchangeRefreshCallback);

        //领取世界赛积分奖励
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeTournamentGradeRewardS2C, OnTournamentRewardCallback);
        //武魂碎片背包满了转移
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseGiftDebrisOverFullS2C, DebrisConversCallback);
        //重置发展
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerTechAndGiftResetS2C, ResetTechAndGiftCallback);
        // 商店兑换
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseShopExchangeS2C, ShopExchangeCallback);

        // 自身英雄重置
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRedemptionSelfLeaderS2C, ResetHeroLevelCallback);
        // 领取月卡
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerBuyMonthCardS2C, GetMonthCardCallback);

        // 重置活动次数
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseResetRaidDungeonInfoS2C, ResetActivityNumCallback);

        //购买世界精灵次数
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuyPlayerToNumS2C, BuyTournamentCountCallback);
        // 领取VIP奖励
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerTakeVipRewardS2C, BuyVipRewardCallback);
        // 领取运营活动奖励
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseActivityOperatingInfoS2C, GetOperatingActivityCallback);
        // 解锁扈从
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerBuyEscortS2C, RetinueUnlockCallback);

        // The on-time gift purchase is routed to SaveBugyCallback. That handler name, as declared,
        // is the one to search for.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerBuyOnTimeGiftS2C, SaveBugyCallback);
      
        // Recharge verification replies go to AppleRechargeCallback. This is separate from the
        // recharge-success message handled by OnRecharge_OtakuCallBack near the top.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseVerifyRechargeAppS2C, AppleRechargeCallback);
        // 强化装备升阶
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerEquipUpStarS2C, UpgradeEquipStarCallback);
        // 强化装备降阶
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerEquipDescendS2C, DegradeEquipStarCallback);
        // 升级功能建筑
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseFunctionBuildUpgradeS2C, UpgradeFunctionsBuildCallback);
        //功能建筑界面转换
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseFunctionBuildChangeS2C, ChangeFunctionsBuildCallback);
        //收取功能建筑
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuildingTakeWuhunS2C, FunctionsBuildHarvestWuHunCallback);
        //收取战魂功能建筑
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeBattleDemonResourceS2C, FunctionsBuildHarvestZhanHunCallback);
        // 创建/选择 国家
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCreateCountryS2C, SelectFamilyCallback);
        // 请求国家战成员数据
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCountryWarMemberS2C, FamilyWarMemberCallback);
        //请求国家战的玩家8强信息
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCountryWarMatchPlayerListS2C, FamilyWarMatchCallback);
        //请求国家战排名信息
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCountryWarRankPlayerListS2C, FamilyWarScoreCallback);
        //请求单个国家战的积分数据
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCountryWarCountryRankS2C, GetFamilyWarRankCallback);

        // 宝箱兑换
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCardGroupsExchangeGiftS2C, TreasureBoxExchangeCallback);
        // 开宝箱
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCardGroupsOpenS2C, OpenBoxCallback);

        //获取好友列表
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerFriendsS2C, GetFriendsCallback);
        //重置推荐助战阵容
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerFriendsReSetS2C, ResetLeaderCallback);
        //全员赠送
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerFriendsBonusS2C, AllFriendGiveStrengthCallback);
        //赠送一键推送
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePushBroadPlayerBonusByOnceS2C, GiveStrengthPushCallback);
        //全员领取
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseFriendsDrawBonusDataS2C, AllFriendTakeStrengthCallback);
        //操作好友申请
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseOperApplyFriendS2C, OperApplyFriendCallback);
        //请求随机推荐好友
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseGetRecommendFriendsS2C, RecommendFriendCallback);
        //申请好友
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseAddFriendsPlayerS2C, ApplyFriendCallback);
        //查找好友
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseAddoneFriendsPlayerS2C, GetSimplePlayerCallback);
        //查找是否是好友
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseSearchFriendsByNamesS2C, GetAtkLeaderInfoCallback);
        //请求删除好友
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseDelFriendsPlayerS2C, DelFriendCallback);

        //战役礼包领取
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCampaignOpenGiftBagS2C, GetCampiagnGiftBagCallback);
        //战役宝箱领取
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCampaignTakeBoxS2C, GetCampiagnBoxCallback);
        // Entering a retinue activity is handled by EnterActiviyCallback. It is registered between
        // the campaign reward messages and the assist-friend group, without a heading.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseEnterRetinueActivitysS2C, EnterActiviyCallback);

        //获取好友助战列表
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseGetTeamatesS2C, GetAssistFriendsCallback);
        //好友是否在线推送
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePushPlayerFriendsOnlineS2C, RefreshFriendOnlineCallback);
        //设置助战英雄
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseSetTeamatesS2C, SetAssistLeaderCallback);
        //获取好友英雄信息
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseGetFriendsLeaderS2C, FriendsLeaderInfoCallback);
        //镶嵌秘宝
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaderEquipPreciousS2C, AddLeaderPreciousCallback);
        //斩灵
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaderAwakenUpS2C, LeaderAwakenUpCallback);
        //友情积分兑换
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseFriendPoinrBuyGoodsS2C, BuyFriendPointGoodsCallback);

        // 无限城开始
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseInfinityCityEnterS2C, InfiniteCityBattleEnterCallBack);
        // 无限城本城排行榜
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseInfinityCityLeagueRankS2C, InfinteCityRankCallback);
        // 无限城世界排行榜
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseInfinityCityWorldRankS2C, InfinteCityRankCallback);

        // 领取活动分类奖励
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseClassifyRewardS2C, TakeActivityClassificationRewardCallback);
        // 领取邀请奖励
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseInviteRewardS2C, InviteRewardCallback);

        // 绑定邀请码
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBindInviteCodeS2C, BindInviteCodeCallback);
        // 查询邀请码
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseSearchInviteCodeS2C, SearchInviteCodeCallback);
        
        // 解锁秘宝随机属性
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePreciousSkillUnlockS2C, UnLockLeaderSpecialTreasureCallback);
        // 锁定解锁秘宝随机属性
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePreciousSkillLockS2C, LockOrUnLockRanAtrCallback);
        // 刷新秘宝随机属性
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePreciousSkillRefreshS2C, RefreshSpecialTreasureRanAtrCallback);
        

        // 卡片兑换通知
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCardActivitysExchangeS2C, KamikiCardExchangeCallback);

        #region 联盟

        //获取联盟信息
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaguePlayerInfoS2C, LeagueCallback);
        //修改公告
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseChangeLeagueNoticeS2C, ChangeLeagueNoticeCallback);
        //发送联盟信息
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePushLeagueNoticeS2C, LeaguePublicMsgCallback);
        //修改宣言
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseChangeLeagueDeclarationS2C, ChangeLeagueDeclarationCallback);
        //修改联盟名
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseChangeLeagueNameS2C, ChangeLeagueNameCallback);
        //获取成员列表
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeagueMemberInfoS2C, LeagueMemberListCallback);
        //创建联盟
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCreateLeagueS2C, CreateLeagueCallback);
        // 操作申请
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseOperApplicantLeagueS2C, ApplicantLeagueOptCallback);
        //申请加入联盟
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseApplyLeagueS2C, ApplyLeagueCallback);
        //操作邀请
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseOperInviteS2C, DealLeagueInviteCallback);
        // 陪同加入联盟
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseInviteLeaguePlayerS2C, LeagueInvitePlayerCallback);
        //查看联盟信息
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLookLeagueS2C, LeagueInfoCallback);
        //联盟捐赠
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeagueContributionS2C, LeagueDonationCallback);
        //唤醒旗帜
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseActivateLeagueFlagS2C, LeagueActivateFlagCallback);
        //祭旗
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRankLeagueFlagS2C, LeagueOpenFlagCallback);

        //申请联盟列表
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeagueListS2C, GetLeagueListCallback);
        //踢出联盟
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseKickLeaguePlayerS2C, KickLeaguePlayerCallback);
        //任命盟主
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRenaissanceLeagueS2C, MadeLeagueCallback);
        //联盟兑换
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuyLeagueGoodsS2C, LeagueShopBuyCallback);
        //任命职位
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseSetPlayerLeagueTitleS2C, ChangePlayerLeagueTitleCallback);
        // 退出联盟
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeagueExitS2C, ExitLeagueCallback);

        //同意玩家加入联盟
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseApplicantLeagueS2C, ApplicantLeagueListCallback);

        //购买功能建筑
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseBuyFunctionBuildS2C, BuyFunctionBuildCallback);
        // Ranking list replies go to GetPlayerRankingListCallback. Together with the praise reply
        // on the next line, it is listed inside the league region even though neither message name
        // mentions a league.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRankingListS2C, GetPlayerRankingListCallback);
        // The praise reply is handled by PraiseCallback, while the praise push registered earlier
        // goes to PraisePushCallback. Request results and pushes for praise therefore reach
        // different methods.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePraiseS2C, PraiseCallback);

        //联盟战和盟战boss相关
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseGetLeagueWarLevelRankListS2C, GetLeagueWarLevelRankCallback);
        // League war boss information is routed to GetLeagueWarBossRankCallback. That rank-named
        // handler sits next to the level rank list handler on the line above.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseGetLeagueWarBossInfoS2C, GetLeagueWarBossRankCallback);
        // The invite-war reply is handled by StartLeagueWarCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseInviteWarS2C, StartLeagueWarCallback);
        // Collecting a league boss reward is handled by TakeLeagueBossRewardCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeLeagueBossRewardS2C, TakeLeagueBossRewardCallback);
        // The all-score reply goes to GetAllScoreCallback. It is listed with the league war and
        // boss messages.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseGetAllScoreS2C, GetAllScoreCallback);
        // Name refreshes in league PvE are handled by ChangePlayerNameCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRefreshLeaguePvENameS2C, ChangePlayerNameCallback);
        // Refreshing the league PvE cooldown is handled by ClearBossCDCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRefreshLeaguePvECDS2C, ClearBossCDCallback);
        // Talent skill level-up replies go to TalentSkillLevelUpCallback. This is the last
        // registration inside the league region, although the message name has no league part.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTalentSkillLvUpgradeS2C, TalentSkillLevelUpCallback);
        #endregion
        // Registered after the league region closes. The can-fight reply goes to
        // CountryWarBattlePush, a country-war handler, even though the message is a response type.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseIsCanFightS2C, CountryWarBattlePush);
        // Capacity-change broadcasts for players reach PLayerCapChage, whose casing stands as
        // declared.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePushBroadPlayerCapaChangeS2C, PLayerCapChage);

        // Activity classification info goes to CheckActivityClassification. This is separate from
        // TakeActivityClassificationRewardCallback, which handles the classification reward reply.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ActivityClassficationInfoS2C, CheckActivityClassification);
        
        // Daily friend point changes arrive as a push and are handled by
        // OnDailyFriendPointChange_S2C_Push.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseDailyFriendPointChangeS2C, OnDailyFriendPointChange_S2C_Push);
        // Updates to the number of times this player has assisted friends go to
        // OnMeAssistedFriendTimesChanged.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseAssistFriendTimesUpdateS2C, OnMeAssistedFriendTimesChanged);
        // This line and the next three cover SevenGods: activity info here, then finish, exchange
        // info and the activity reply, each with its own handler.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SevenGodsActivityInfoResponse_S2C, OnSevenGodsInfo);
        // Finishing a SevenGods activity is handled by OnFinishedSevenGods.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SevenGodsFinishResponse_S2C, OnFinishedSevenGods);
        // SevenGods exchange info is handled by OnCollectExchangeInfo, whose name does not carry
        // the SevenGods part.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SevenGodsExchangeInfoResponse_S2C, OnCollectExchangeInfo);
        // The SevenGods activity reply goes to OnSeverGodsActivity, written as declared.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SevenGodsActivityResponse_S2C, OnSeverGodsActivity);
        // Soul equipment collection replies reach OnSoulEquipCollectCallBack.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SoulEquipCollectResponse_S2C, OnSoulEquipCollectCallBack);
        // Soul score replies reach OnSoulOfScoreCallBack. The soul upgrade and guide messages
        // further down use other handlers.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SoulScoreResponse_S2C, OnSoulOfScoreCallBack);
        

        // Opening info for the unlimited instance goes to OpenInfinityCityOpen. The infinity city
        // enter and rank messages registered earlier have their own handlers.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseOpenUnlimitedInstanceInfoS2C, OpenInfinityCityOpen);
        // League science upgrade replies are handled by UpgradeLeagueSciencePush.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseUpgradeLeagueScienceS2C, UpgradeLeagueSciencePush);
        // Progress of a president impeachment in the league is handled by
        // LeagueImpeachmentS2Cpush.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePresidentImpeachmentProcessS2C, LeagueImpeachmentS2Cpush);
        // Changes to the stranger chat mode are handled by StrangerChatModelChangeS2CPush.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ChangeStrangerChatModelS2C, StrangerChatModelChangeS2CPush);
        // Player chat replies go to PlayerChatS2CPush. This is distinct from PlayerChatCallback,
        // which handles the chat message push registered near the top.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePlayerChatS2C, PlayerChatS2CPush);
        // Fetched private chat lists go to GetPlayerChatsCallBack. The league chat list uses a
        // separate handler on the next line.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseGetPlayerChatsListS2C, GetPlayerChatsCallBack);
        // League chat list replies reach GetLeagueChatsCallBack.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseGetLeagueChatsListS2C, GetLeagueChatsCallBack);
        // The login response is wired to GetPlayerInfoCallback, so the client's handling of a
        // login reply lives under that name.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLoginIn, GetPlayerInfoCallback);
        // 香火领取
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeDinnerRewardS2C, TakeDinnerRewardCallBack);
        // 成长领取
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeGrowthRewardS2C, TakeGrowthRewardCallBack);
        // 成长改变
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_GrowthRewardInfoChange_S2C_Push, GrowthRewardInfoChangePush);

        // Replies to a change of league relation go to ChangeLeagueRelationS2CCallBack.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseChangeLeagueRelationS2C, ChangeLeagueRelationS2CCallBack);
        // League relation pushes have their own handler, LeagueRelationPushCallBack, so the reply
        // and the push never share a method.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePushLeagueRelationS2C, LeagueRelationPushCallBack);
        // 穿戴宝石
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseWearGemsS2C, OnWearGemStoneCallBack);
        // 宝石升级
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_GemUpgradeResponse_S2C, OnGemStoneUpgradeCallBack);

        //盟战人数推送
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseUpdateLeagueWarMemberNumS2C, OnLeagueWarJoinedMemberNumChange_S2C_Push);
        
        //国家战逃兵
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseCountryWarEscapeS2C, OnEscapeCountryCallBack);

        // 脸书点击
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseConnectFacebookS2C, OnFacebookClickCallBack);
        // 英雄血量
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseLeaderStrengthChangeS2C, OnLeaderStrengthChange_S2C_Push);
        // 获取盟战中
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseQueryLeagueBattlesS2C, OnGetLeagueBattles_S2C);
        // 盟战推送
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePushBroadLeagueBattleS2C, OnNewLeagueBattleNotice_S2C_Push);
        // 福利推送
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRewardS2C, OnReward_S2C_Push);
        // 誓灵功能
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseSwearMonsterS2C, OnSwearMonsterCallBack);
        // 妖灵
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_YaoLingChangePush_S2C, OnGhostMonsterChange_S2C_Push);
        // 鬼界收获
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeResourceS2C, OnBuildHarvestItemCallBack);

        //新年商店任务
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_NewYearShopPush_S2C, OnNewYearMallTaskProcessChange_S2C_Push);
        //新年国家战
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_NewYearCountryPush_S2C, OnNewYearFamilyWarRankChange_S2C_Push);

        //请求结束聊天
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseFinsishChat, OnDisChatPlayer);

        //请求角色最大战斗力
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_Response_PlayerMaxCap, OnServerMaxCapa);

        //请求联盟s2c
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_League_Rank_Info, OnActivityLeagueRank);
        //国家战联盟排行
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSC_ResponseGetLeagueRank_S2C, OnCountryWarLeagueRank);

        // The next-time message for players is handled by OnFuctionBuildHarvestItem, a
        // function-building harvest handler. Its name does not follow the message name.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_PlayerNextTime_S2C, OnFuctionBuildHarvestItem);

        // Rank activity reward replies go to OnRankActivityResCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRankActivityRewardS2C, OnRankActivityResCallback);
        // This enum member starts with MSC_ rather than MSG_, so it is listed under that spelling
        // in ServerResponseMsgType. Its handler is OnGetOtherPlayerAtfInfoCallback, for another
        // player's fight info.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSC_ResponseQueryPlayerFightS2C, OnGetOtherPlayerAtfInfoCallback);

        // Challenge result pushes reach OnChallengeResultPush.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponsePushChallengeResult, OnChallengeResultPush);
        // Country war rank fight queries are handled by OnGetGountryWarRankFightCallback, written
        // as declared. This opens a short run of country war score registrations.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseQueryCountryWarRankFightS2C, OnGetGountryWarRankFightCallback);

        // Personal score rewards from the country war go to
        // OnGetGountryWarFightScoreRewardCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeCountryWarScoreRewardS2C, OnGetGountryWarFightScoreRewardCallback);
        // The league score reward of the country war has its own handler,
        // OnGetGountryWarFightScoreLeagueRewardCallback, apart from the personal reward on the
        // line above.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseTakeCountryWarLeagueScoreRewardS2C, OnGetGountryWarFightScoreLeagueRewardCallback);
        // Country war rank queries go to OnCountryWarFightScoreRanInfoCallback, which closes the
        // country war score group.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseQueryCountryWarRankS2C, OnCountryWarFightScoreRanInfoCallback);

        // Cost pushes from the server are handled by OnCostS2cPush.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CostS2cPush, OnCostS2cPush);

        // Shop data pushes are handled by OnShopDataPush.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ShopDataPush, OnShopDataPush);


        // 观看广告
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseWatchAdsS2C, OnTakeAdsRewardS2C);
        //王座战中怒领31级宝箱
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseInfinityCitySway31LevelBoxS2c, OnInfiniteCityOpenBox31LevelS2C);
        // Cancelling the level-31 box take is handled by CancleTake31LevelBoxS2c, the counterpart
        // of the box-opening registration just above.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CancelTake31LevelBoxS2c, CancleTake31LevelBoxS2c);

        //国家战个人战斗力
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CountryWarSingleScoreChangePush_S2c, CountryWarPlayerFightScoreChangeS2cPsuh);

        //周年庆答题活动
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_IntegralCardProcessPush, GuessCardInfoS2cPsuh);
        //周年庆活动状态变更
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_UpTaskStateChangePush, AnniversaryTaskStateS2cPsuh);

        //周年庆活动进度
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_AnniversaryUpdateTimePush, AnniversaryUpdateTimePush);

        // 幸运转盘
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ClientLuckyWheelActivityAwardInfoRequest_S2C, BingoActivityAwardCallBack);
        //幸运转盘活动
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ServerLuckyWheelActivityChange_S2C, BingoStateChangeCallBack);


        // Wearing a SoulCalibur goes to WearSoulCaliburCallback. The lines that follow route the
        // related god soul messages.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_WearSoulCaliburResponse_S2C, WearSoulCaliburCallback);
        
        // The consume-equipment reply goes to DecompositeEquipForGodSoulCallback, a handler named
        // for decomposing equipment into god soul.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ConsumeEquipmentResponse_S2C, DecompositeEquipForGodSoulCallback);
        
        // Soul upgrade replies reach StrengthGodSoulCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SoulUpgradeResponse_S2C, StrengthGodSoulCallback);
        // The warn-soul reply is handled by ProtectGodSoulCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_WarnSoulResponse_S2C, ProtectGodSoulCallback);
        // Soul guide replies reach GodSoulGuideCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SoulGuideResponse_S2C, GodSoulGuideCallback);

        // Whether a SoulCalibur can be consumed is passed to SoulCaliburRedDotCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SoulCaliburCanComsumeResponse_S2C, SoulCaliburRedDotCallback);
        
        
        // Starts the Cross group of ten registrations. Sign-up replies go to CrossSignUpCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CrossRegistResponse_S2C,CrossSignUpCallback);
        // The list of other players to face in Cross goes to CrossGetOpponentListCallback.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CrossOtherPlayerListResponse_S2C, CrossGetOpponentListCallback);
        // The Cross rank list reply is handled by OpenRankListCallBack, whose name has no Cross
        // part.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CrossRankListResponse_S2C, OpenRankListCallBack);
        // Cross results are handled by OnGetGlobalArenaReportInfoCallBack, a report handler for
        // the global arena.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CrossResultResponse_S2C, OnGetGlobalArenaReportInfoCallBack);
        // The daily refresh change reply is wired to OnChangeAvater, although it sits among the
        // Cross registrations.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_DailyRefreshChangeResponse_S2C, OnChangeAvater);
        // Cross challenge replies reach OnCrossBeginBattle.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CrossChallengeResponse_S2C, OnCrossBeginBattle);
        // Buying Cross times is handled by OnCrossResetChallengeNum.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CrossBuyTimesResponse_S2C, OnCrossResetChallengeNum);
        // Cross attack rewards reach OnCrossGetAttackReward.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CrossAttackRewardResponse_S2C, OnCrossGetAttackReward);
        // The Cross league rank reward reply goes to OnCrossLeagueFightReward.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CrossLeagueRankRewardResponse_S2C, OnCrossLeagueFightReward);
        // General Cross info is handled by OnCrossInfoCallBack, the last line of the Cross group.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_CrossInfoResponse_S2C, OnCrossInfoCallBack);


        //皇座英雄召回
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseRecallInfoS2C, OnHeroRecallBack);
        // Pushes that change recall info go to OnHeroRecall_Push. The recall info reply on the
        // line above is handled separately by OnHeroRecallBack.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_RecallInfoChangePush_S2C, OnHeroRecall_Push);
        // Claiming a recall reward is handled by OnRecallGetAwardBack.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_ResponseClaimRecallRewardS2C, OnRecallGetAwardBack);
        
        // Recall expiry pushes reach OnRecallPushBack.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_RecallExpireChangePush_S2C, OnRecallPushBack);
        // The assist-friend message is handled by OnRecallCallBack, so assist replies are
        // processed under a recall name.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_AssistFriendS2C, OnRecallCallBack);
        // 重誓英雄奖励
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SublimateHero_S2C, OnSwearHeroAddedAwardCallBack);
        // Mine reward replies go to OnGetMineAwardCallBack.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_GetMinersReward_S2C, OnGetMineAwardCallBack);
        // The next mine layer reply is handled by OnMineNextLayerCallBack.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_GetMineLayer_S2C, OnMineNextLayerCallBack);
        // Sacrifice info goes to OnGetFourSacrificesCallBack, the first of three sacrifice
        // registrations.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SacrificeInfo_S2C, OnGetFourSacrificesCallBack);
        // A single sacrifice purchase is handled by OnFourSacrificesBuyCallBack.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SacrificeBuy_S2C, OnFourSacrificesBuyCallBack);
        // Buying all sacrifices goes to OnFourSacrificesBuy2CallBack. This is the last
        // registration before Init returns.
        SingletonMgr.GetEventMgr().addEventCallBackGlobal((int)ServerResponseMsgType.MSG_SacrificeBuyAll_S2C, OnFourSacrificesBuy2CallBack);
    }
}
