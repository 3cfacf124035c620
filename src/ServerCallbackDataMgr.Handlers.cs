/*
 * Turns server replies and pushes into updates of the client's shared data pool. Most handlers
 * deserialize the body as a byte array into its Msg type, pass the error code to IsReplyOk, which
 * shows any failure through NetErrorMgr, and write the message's fields into the DataPool
 * singleton's managers and player resources only on success. Rewards go through SetMsgReward, with
 * the award popup shown first where PopAndSetReward is used. League changes funnel into
 * SetMyLeague, directly or through SetMyLeagueInfo, so the league, its name on the profile and the
 * applicant reminder stay in step. Where a screen must react, an event is dispatched after the
 * pool is updated, so its listeners read the new values.
 */
using System.Collections.Generic;

static partial class ServerCallbackDataMgr
{
    /// <summary>
    /// True for a successful reply; any other code is shown the way NetErrorMgr shows it.
    /// </summary>
    private static bool IsReplyOk(int errCode)
    {
        // Only ErrorCodeEnum.OK counts as success. Every other code is handed to
        // NetErrorMgr.HandleError before false is returned, so a caller that ignores the result,
        // such as EnterActiviyCallback, still has its failures shown.
        if (errCode == (int)ErrorCodeEnum.OK)
        {
            return true;
        }
        NetErrorMgr.HandleError(errCode);
        return false;
    }

    /// <summary>
    /// The popup is built before SetMsgReward applies the totals, the order the reward handlers
    /// of ServerCallbackDataMgr.ActivityHandlers.cs keep.
    /// </summary>
    private static void PopAndSetReward(Msg.Reward reward)
    {
        // The icons are built from the reward message itself, not from the pool. The three leading
        // zeros are passed as they stand, and the popup's items come only from iconDataList.
        List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(reward);
        SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
        SingletonMgr.GetDataPool().SetMsgReward(reward);
    }

    #region 活动

    // 活跃度进度
    private static void AcitivityProgressChangeCallback(int id, object value)
    {
        // The message's PlayerActivity replaces the stored progress as a whole, with no merge into
        // the previous value.
        Msg.ActivityProgressChangeS2C msg = Msg.ActivityProgressChangeS2C.Deserialize(value as byte[]);
        SingletonMgr.GetDataPool().m_activityDataMgr.m_ActivityProgressData = msg.PlayerActivity;
    }

    // 活跃状态
    private static void ActivityChangeCallback(int id, object value)
    {
        Msg.ActivityChangeS2C msg = Msg.ActivityChangeS2C.Deserialize(value as byte[]);
        // A message without activities stores an empty list rather than null, so readers of
        // m_OperatingActivityList can iterate it without a null check.
        SingletonMgr.GetDataPool().m_activityDataMgr.m_OperatingActivityList = msg.Activity ?? new List<Msg.Activity>();
    }

    // The tab list is what OperatingActivityUIMgr and the new-server badge read.
    private static void CheckActivityClassification(int id, object value)
    {
        Msg.ActivityClassficationInfoS2C msg = Msg.ActivityClassficationInfoS2C.Deserialize(value as byte[]);
        // The same null-to-empty rule applies to the tab list: a reply with no classifications
        // leaves zero tabs, not a null list.
        SingletonMgr.GetDataPool().m_activityDataMgr.m_TabList = msg.Classification ?? new List<Msg.ActivityClassification>();
    }

    // OperatingActivityUIMgr hands the icon list of event 20090 to the item it claimed for.
    private static void GetOperatingActivityCallback(int id, object value)
    {
        Msg.ActivityOperatingInfoS2C msg = Msg.ActivityOperatingInfoS2C.Deserialize(value as byte[]);
        // On a failed reply nothing is stored and event 20090 is not raised, so the waiting item
        // gets no icon list.
        if (IsReplyOk(msg.ErrCode))
        {
            // The icon list is built before SetMsgReward applies the reward, but no popup is shown
            // here; the list travels with event 20090 instead.
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            // A reply without PlayerActivity keeps the stored progress, unlike
            // AcitivityProgressChangeCallback, which replaces it unconditionally.
            if (msg.PlayerActivity != null)
            {
                SingletonMgr.GetDataPool().m_activityDataMgr.m_ActivityProgressData = msg.PlayerActivity;
            }
            // The event is raised last, so its listener sees both the applied reward and the
            // updated progress.
            SingletonMgr.GetEventMgr().DispatchEvent(20090, iconDataList);
        }
    }

    private static void GetCampiagnBoxCallback(int id, object value)
    {
        Msg.CampaignTakeBoxS2C msg = Msg.CampaignTakeBoxS2C.Deserialize(value as byte[]);
        // The popup and reward come first. The campaign level list is replaced only when the reply
        // carries one; otherwise the stored list stays.
        if (IsReplyOk(msg.ErrCode))
        {
            PopAndSetReward(msg.Reward);
            if (msg.CampaignBattleLevels != null)
            {
                SingletonMgr.GetDataPool().m_activityDataMgr.m_CampaignBattleLevlList = msg.CampaignBattleLevels;
            }
        }
    }

    private static void GetCampiagnGiftBagCallback(int id, object value)
    {
        Msg.CampaignOpenGiftBagS2C msg = Msg.CampaignOpenGiftBagS2C.Deserialize(value as byte[]);
        // The gift bag reply carries only a reward, so success means the popup plus the new
        // totals.
        if (IsReplyOk(msg.ErrCode))
        {
            PopAndSetReward(msg.Reward);
        }
    }

    private static void EnterActiviyCallback(int id, object value)
    {
        Msg.EnterRetinueActivitysS2C msg = Msg.EnterRetinueActivitysS2C.Deserialize(value as byte[]);
        // The result is deliberately unused: nothing is stored for this reply, and only a failure
        // becomes visible.
        IsReplyOk(msg.ErrCode);
    }

    private static void BindInviteCodeCallback(int id, object value)
    {
        Msg.BindInviteCodeS2C msg = Msg.BindInviteCodeS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The invited flag is stored before the reward popup. A failed bind leaves both the
            // flag and the totals untouched.
            SingletonMgr.GetDataPool().m_activityDataMgr.mIsInvited = msg.IsInvited;
            PopAndSetReward(msg.Reward);
        }
    }

    private static void InviteRewardCallback(int id, object value)
    {
        Msg.InviteRewardS2C msg = Msg.InviteRewardS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // An absent invite state list keeps the stored one; the reward is applied either way
            // once the reply is OK.
            if (msg.InviteCodeStates != null)
            {
                SingletonMgr.GetDataPool().m_activityDataMgr.mInviteCodeStateList = msg.InviteCodeStates;
            }
            PopAndSetReward(msg.Reward);
        }
    }

    private static void KamikiCardExchangeCallback(int id, object value)
    {
        Msg.CardActivitysExchangeS2C msg = Msg.CardActivitysExchangeS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The exchange's cost and gain are both expected in the reward totals, since nothing
            // else is written.
            PopAndSetReward(msg.Reward);
        }
    }

    // TypeFinanceUI refreshes the growth fund on event 20217 from the values stored here.
    private static void GrowthRewardInfoChangePush(int id, object value)
    {
        // This push has no error code, so it is applied as received.
        Msg.GrowthRewardInfoChangeS2CPush msg = Msg.GrowthRewardInfoChangeS2CPush.Deserialize(value as byte[]);
        LocalPlayerInfo playerInfo = SingletonMgr.GetDataPool().PlayerInfo;
        // Both values are stored before event 20217 is raised, so TypeFinanceUI reads the new
        // values. A null taken-level list becomes empty, meaning no level taken yet.
        playerInfo.m_GrowthThingId = msg.GrowthThingId;
        playerInfo.m_TakedGrowthRewardLevel = msg.TakedGrowthRewardLevel ?? new List<int>();
        SingletonMgr.GetEventMgr().DispatchEvent(20217, msg);
    }

    // The month card row prompts by itself on MonthRewardsResponse, so the reward is applied
    // without the award popup.
    private static void GetMonthCardCallback(int id, object value)
    {
        Msg.PlayerBuyMonthCardS2C msg = Msg.PlayerBuyMonthCardS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The steps run in order: totals are applied, then the last claim time is stored, then
            // MonthRewardsResponse is raised, so the row's own prompt sees updated data.
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetDataPool().PlayerInfo.LastGetMonthCardTime = msg.LastGetMonthCardTime;
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventID.MonthRewardsResponse, msg);
        }
    }

    private static void BuyVipRewardCallback(int id, object value)
    {
        Msg.PlayerTakeVipRewardS2C msg = Msg.PlayerTakeVipRewardS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // A null bought-gift list becomes empty, meaning no VIP gift bought. The list is
            // stored before the popup appears.
            SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPGift = msg.BoughtVIPGift ?? new List<int>();
            PopAndSetReward(msg.Reward);
        }
    }

    /// <summary>
    /// Ends the purchase the recharge screen shows as pending: 20003 on success, 20001 (which pops
    /// its own failure window) otherwise.
    /// </summary>
    private static void AppleRechargeCallback(int id, object value)
    {
        Msg.VerifyRechargeAppS2C msg = Msg.VerifyRechargeAppS2C.Deserialize(value as byte[]);
        // IsReplyOk is not used here, so NetErrorMgr shows nothing on failure. The failure is
        // reported only through event 20001 and the window its listener pops; the reward is
        // applied before 20003 so the recharge screen sees the new totals.
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetEventMgr().DispatchEvent(20003, msg);
        }
        else
        {
            SingletonMgr.GetEventMgr().DispatchEvent(20001, null);
        }
    }

    #endregion

    #region 好友

    private static void GetFriendsCallback(int id, object value)
    {
        Msg.PlayerFriendsS2C msg = Msg.PlayerFriendsS2C.Deserialize(value as byte[]);
        // On a failed reply all three friend lists keep their previous contents.
        if (IsReplyOk(msg.ErrCode))
        {
            FriendDataMgr friend = SingletonMgr.GetDataPool().m_friendDataMgr;
            // The lists are stored exactly as received, with no null-to-empty replacement here.
            friend.m_FriendList = msg.Friend;
            friend.m_FriendApplicantList = msg.FriendApplicant;
            friend.m_GiveStrengthList = msg.GiveStrength;
            // DealWithGiveStregth runs after all three lists are set, because it works from the
            // stored lists. Calling it earlier would use the old values.
            friend.DealWithGiveStregth();
        }
    }

    // 全员赠送
    private static void AllFriendGiveStrengthCallback(int id, object value)
    {
        Msg.PlayerFriendsBonusS2C msg = Msg.PlayerFriendsBonusS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Only the friend list is replaced here; the give-strength list keeps its contents
            // before the recompute.
            SingletonMgr.GetDataPool().m_friendDataMgr.m_FriendList = msg.Friend;
            SingletonMgr.GetDataPool().m_friendDataMgr.DealWithGiveStregth();
        }
    }

    // 全员领取
    private static void AllFriendTakeStrengthCallback(int id, object value)
    {
        Msg.FriendsDrawBonusDataS2C msg = Msg.FriendsDrawBonusDataS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The taken strength arrives as a reward. The give-strength list and the recompute
            // follow, mirroring GiveStrengthPushCallback.
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetDataPool().m_friendDataMgr.m_GiveStrengthList = msg.GiveStrength;
            SingletonMgr.GetDataPool().m_friendDataMgr.DealWithGiveStregth();
        }
    }

    private static void GiveStrengthPushCallback(int id, object value)
    {
        // This push has no error code. The list is replaced and recomputed every time it arrives.
        Msg.PushBroadPlayerBonusByOnceS2C msg = Msg.PushBroadPlayerBonusByOnceS2C.Deserialize(value as byte[]);
        SingletonMgr.GetDataPool().m_friendDataMgr.m_GiveStrengthList = msg.GiveStrength;
        SingletonMgr.GetDataPool().m_friendDataMgr.DealWithGiveStregth();
    }

    // The reply lists every uid the player has applied to, as the login message does.
    private static void ApplyFriendCallback(int id, object value)
    {
        Msg.AddFriendsPlayerS2C msg = Msg.AddFriendsPlayerS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The list is replaced, not appended to. For example, a reply listing [101, 205] makes
            // exactly those two SearchItem rows show Applied, and a null list clears every Applied
            // mark.
            SingletonMgr.GetDataPool().m_friendDataMgr.m_MyApplicantList = msg.Applicant ?? new List<int>();
        }
    }

    private static void DelFriendCallback(int id, object value)
    {
        Msg.DelFriendsPlayerS2C msg = Msg.DelFriendsPlayerS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // After a deletion the server sends the whole remaining friend list, so the stored one
            // is overwritten and the give-strength state recomputed.
            SingletonMgr.GetDataPool().m_friendDataMgr.m_FriendList = msg.Friend;
            SingletonMgr.GetDataPool().m_friendDataMgr.DealWithGiveStregth();
        }
    }

    private static void BuyFriendPointGoodsCallback(int id, object value)
    {
        Msg.FriendPointBuyGoodsS2C msg = Msg.FriendPointBuyGoodsS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The exchange list is stored before the popup; a null list becomes empty.
            SingletonMgr.GetDataPool().m_friendDataMgr.m_FriendsExchange = msg.FriendPointBuyInfo ?? new List<Msg.StoreGoods>();
            PopAndSetReward(msg.Reward);
        }
    }

    // AddFriendsUI tells a miss (10000) from a hit itself, so every reply is passed on.
    private static void GetSimplePlayerCallback(int id, object value)
    {
        Msg.GetSimplePlayerS2C msg = Msg.GetSimplePlayerS2C.Deserialize(value as byte[]);
        // The reply goes out on 20123 even when ErrCode is not OK, and NetErrorMgr is not called,
        // so no generic error is shown for a miss.
        SingletonMgr.GetEventMgr().DispatchEvent(20123, msg);
    }

    private static void FriendsLeaderInfoCallback(int id, object value)
    {
        // These three lookups store nothing; a non-OK code only produces NetErrorMgr's display.
        IsReplyOk(Msg.GetFriendsLeaderS2C.Deserialize(value as byte[]).ErrCode);
    }

    private static void GetAssistFriendsCallback(int id, object value)
    {
        IsReplyOk(Msg.GetTeamatesS2C.Deserialize(value as byte[]).ErrCode);
    }

    private static void GetAtkLeaderInfoCallback(int id, object value)
    {
        IsReplyOk(Msg.SearchFriendsByNamesS2C.Deserialize(value as byte[]).ErrCode);
    }

    #endregion

    #region 联盟

    /// <summary>
    /// The player's own league: the name shown with the profile follows it, and the reminder keeps
    /// the applicants still waiting for an answer.
    /// </summary>
    private static void SetMyLeague(Msg.PlayerLeagueInfo playerLeagueInfo, Msg.LeagueInfo leagueInfo)
    {
        // A null playerLeagueInfo keeps the stored player league info and invite count, which is
        // what lets SetMyLeagueInfo update the league alone. A null leagueInfo is stored as is,
        // clears the profile's league name and empties the reminder list.
        DataPool dataPool = SingletonMgr.GetDataPool();
        if (playerLeagueInfo != null)
        {
            dataPool.m_leagueDataMgr.m_PlayerLeagueInfo = playerLeagueInfo;
            if (playerLeagueInfo.LeagueInvites != null)
            {
                // The invite count follows the list only when one is present. If the list is null,
                // the previous count is kept, not reset to zero.
                dataPool.m_leagueDataMgr.LeagueInviteCount = playerLeagueInfo.LeagueInvites.Count;
            }
        }
        // This line runs even for null, which is how leaving, dissolving or being kicked removes
        // the league.
        dataPool.m_leagueDataMgr.m_LeagueInfo = leagueInfo;
        dataPool.PlayerInfo.m_LeagueName = leagueInfo != null ? leagueInfo.LeagueName : string.Empty;
        // The reminder gets its own copy of the applicants. ApplyLeaguePushCallback adds each new
        // applicant to both lists, so a shared list would receive it twice.
        dataPool.m_leagueReminderMgr.TempLeagueApplicantList = leagueInfo != null && leagueInfo.LeagueApplicants != null
            ? new List<Msg.LeagueApplicant>(leagueInfo.LeagueApplicants) : new List<Msg.LeagueApplicant>();
    }

    // 获取联盟信息
    private static void LeagueCallback(int id, object value)
    {
        Msg.LeaguePlayerInfoS2C msg = Msg.LeaguePlayerInfoS2C.Deserialize(value as byte[]);
        // This reply is stored without an error code check, so it replaces both the player league
        // info and the league.
        SetMyLeague(msg.PlayerleagueInfo, msg.LeagueInfo);
    }

    private static void CreateLeagueCallback(int id, object value)
    {
        Msg.CreateLeagueS2C msg = Msg.CreateLeagueS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The money spent on creation is set from CurMoney before the new league is stored.
            SingletonMgr.GetDataPool().PlayerRes.Money = msg.CurMoney;
            SetMyLeague(msg.PlayerleagueInfo, msg.LeagueInfo);
        }
    }

    // 操作邀请
    private static void DealLeagueInviteCallback(int id, object value)
    {
        Msg.OperInviteS2C msg = Msg.OperInviteS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Accepting an invite sends back both the player info and the league; declining
            // presumably returns the same state.
            SetMyLeague(msg.PlayerleagueInfo, msg.LeagueInfo);
        }
    }

    // 任命盟主: the player's own title changes with the league.
    private static void MadeLeagueCallback(int id, object value)
    {
        Msg.MadeLeagueS2C msg = Msg.MadeLeagueS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Both the player info and the league are replaced together.
            SetMyLeague(msg.PlayerleagueInfo, msg.LeagueInfo);
        }
    }

    // 同意玩家加入: the player's application was accepted.
    private static void ApplicantLeaguePushCallback(int id, object value)
    {
        Msg.ApplicantLeaguePushS2C msg = Msg.ApplicantLeaguePushS2C.Deserialize(value as byte[]);
        // This push has no error code, so it is stored unconditionally, like LeagueCallback.
        SetMyLeague(msg.PlayerleagueInfo, msg.LeagueInfo);
    }

    private static void ExitLeagueCallback(int id, object value)
    {
        Msg.LeagueExitS2C msg = Msg.LeagueExitS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Passing null for the league clears it, the profile name and the reminder list, while
            // the player info from the reply is kept.
            SetMyLeague(msg.PlayerleagueInfo, null);
        }
    }

    private static void DissolvedLeagueCallback(int id, object value)
    {
        Msg.DissolvedLeagueS2C msg = Msg.DissolvedLeagueS2C.Deserialize(value as byte[]);
        // Dissolving and being kicked are pushes without an error code; both drop the league
        // exactly as leaving does.
        SetMyLeague(msg.PlayerleagueInfo, null);
    }

    private static void KickLeaguePlayerPushCallback(int id, object value)
    {
        Msg.KickLeaguePlayerPushS2C msg = Msg.KickLeaguePlayerPushS2C.Deserialize(value as byte[]);
        // Passing null for the league clears it, the profile name and the reminder list.
        SetMyLeague(msg.PlayerleagueInfo, null);
    }

    /// <summary>
    /// For the replies and pushes that send the player's league back after a change to it; a
    /// failed reply, or one without the league, keeps the stored league.
    /// </summary>
    private static void SetMyLeagueInfo(Msg.LeagueInfo leagueInfo, int errCode = (int)ErrorCodeEnum.OK)
    {
        // IsReplyOk runs first, so a failure is shown even when the reply has no league. The
        // default errCode lets pushes, which have no code, pass straight through to the league
        // update.
        if (IsReplyOk(errCode) && leagueInfo != null)
        {
            // Passing null for the player info keeps the stored player info and invite count
            // untouched.
            SetMyLeague(null, leagueInfo);
        }
    }

    // 同意玩家加入联盟
    private static void ApplicantLeagueListCallback(int id, object value)
    {
        Msg.ApplicantLeagueS2C msg = Msg.ApplicantLeagueS2C.Deserialize(value as byte[]);
        // The applicant list handlers hand their reply's own code on to SetMyLeagueInfo, so a
        // failure is shown there and the stored league stays.
        SetMyLeagueInfo(msg.LeagueInfo, msg.ErrCode);
    }

    // 操作申请
    private static void ApplicantLeagueOptCallback(int id, object value)
    {
        Msg.OperApplicantLeagueS2C msg = Msg.OperApplicantLeagueS2C.Deserialize(value as byte[]);
        SetMyLeagueInfo(msg.LeagueInfo, msg.ErrCode);
    }

    private static void ChangeLeagueNoticeCallback(int id, object value)
    {
        Msg.ChangeLeagueNoticeS2C msg = Msg.ChangeLeagueNoticeS2C.Deserialize(value as byte[]);
        // Notice, declaration, name and relation changes all come back as the full league, so each
        // simply replaces it.
        SetMyLeagueInfo(msg.LeagueInfo, msg.ErrCode);
    }

    private static void ChangeLeagueDeclarationCallback(int id, object value)
    {
        Msg.ChangeLeagueDeclarationS2C msg = Msg.ChangeLeagueDeclarationS2C.Deserialize(value as byte[]);
        SetMyLeagueInfo(msg.LeagueInfo, msg.ErrCode);
    }

    private static void ChangeLeagueNameCallback(int id, object value)
    {
        Msg.ChangeLeagueNameS2C msg = Msg.ChangeLeagueNameS2C.Deserialize(value as byte[]);
        // A renamed league also renames the profile's league name through SetMyLeague.
        SetMyLeagueInfo(msg.LeagueInfo, msg.ErrCode);
    }

    private static void ChangeLeagueRelationS2CCallBack(int id, object value)
    {
        Msg.ChangeLeagueRelationS2C msg = Msg.ChangeLeagueRelationS2C.Deserialize(value as byte[]);
        SetMyLeagueInfo(msg.LeagueInfo, msg.ErrCode);
    }

    // 唤醒旗帜
    private static void LeagueActivateFlagCallback(int id, object value)
    {
        Msg.ActivateLeagueFlagS2C msg = Msg.ActivateLeagueFlagS2C.Deserialize(value as byte[]);
        // Flag activation and ranking also return the whole league, which replaces the stored one.
        SetMyLeagueInfo(msg.LeagueInfo, msg.ErrCode);
    }

    // 祭旗
    private static void LeagueOpenFlagCallback(int id, object value)
    {
        Msg.RankLeagueFlagS2C msg = Msg.RankLeagueFlagS2C.Deserialize(value as byte[]);
        SetMyLeagueInfo(msg.LeagueInfo, msg.ErrCode);
    }

    private static void LeagueDonationCallback(int id, object value)
    {
        Msg.LeagueContributionS2C msg = Msg.LeagueContributionS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The code was already checked above, so the default OK is passed and no second check
            // is made. The league is stored before the contribution reward is popped.
            SetMyLeagueInfo(msg.LeagueInfo);
            PopAndSetReward(msg.Reward);
        }
    }

    private static void LeagueRelationPushCallBack(int id, object value)
    {
        // Relation and notice pushes carry no code and update the league only when one is sent.
        SetMyLeagueInfo(Msg.PushLeagueRelationS2C.Deserialize(value as byte[]).LeagueInfo);
    }

    // 发送联盟信息
    private static void LeaguePublicMsgCallback(int id, object value)
    {
        SetMyLeagueInfo(Msg.PushLeagueNoticeS2C.Deserialize(value as byte[]).LeagueInfo);
    }

    // Someone applied to the player's league: the league button shows its reminder.
    private static void ApplyLeaguePushCallback(int id, object value)
    {
        Msg.ApplyLeaguePushS2C msg = Msg.ApplyLeaguePushS2C.Deserialize(value as byte[]);
        // A push while no league is stored, or one without an applicant, is ignored.
        Msg.LeagueInfo leagueInfo = SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo;
        if (leagueInfo != null && msg.LeagueApplicant != null)
        {
            if (leagueInfo.LeagueApplicants == null)
            {
                leagueInfo.LeagueApplicants = new List<Msg.LeagueApplicant>();
            }
            // The applicant goes into both the league's list and the reminder's separate copy. For
            // example, 2 applicants in each list become 3 in each.
            leagueInfo.LeagueApplicants.Add(msg.LeagueApplicant);
            SingletonMgr.GetDataPool().m_leagueReminderMgr.TempLeagueApplicantList.Add(msg.LeagueApplicant);
        }
    }

    private static void LeagueInvitePlayerPushCallback(int id, object value)
    {
        Msg.InviteLeaguePlayerPushS2C msg = Msg.InviteLeaguePlayerPushS2C.Deserialize(value as byte[]);
        LeagueDataMgr league = SingletonMgr.GetDataPool().m_leagueDataMgr;
        // Invites are kept only once player league info exists; a push before that is dropped.
        if (league.m_PlayerLeagueInfo != null && msg.LeagueInvite != null)
        {
            if (league.m_PlayerLeagueInfo.LeagueInvites == null)
            {
                league.m_PlayerLeagueInfo.LeagueInvites = new List<Msg.LeagueInvite>();
            }
            league.m_PlayerLeagueInfo.LeagueInvites.Add(msg.LeagueInvite);
            // The count is recomputed from the list rather than incremented, so it matches the
            // list. For example, 1 stored invite plus this one gives 2.
            league.LeagueInviteCount = league.m_PlayerLeagueInfo.LeagueInvites.Count;
        }
    }

    // LeagueMemberOperation reads the impeachment before a hand-over.
    private static void LeagueImpeachmentS2Cpush(int id, object value)
    {
        Msg.PresidentImpeachmentProcessS2C msg = Msg.PresidentImpeachmentProcessS2C.Deserialize(value as byte[]);
        // The impeachment is written into the stored league only when one exists; otherwise the
        // push is dropped.
        if (SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo != null)
        {
            SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.LeagueImpeachment = msg.LeagueImpeachment;
        }
    }

    // The main city's league war badge reads LeagueWarInfo.
    private static void SetLeagueWarInfo(Msg.LeagueWarInfo leagueWarInfo)
    {
        // With no league stored, the war info is dropped.
        if (SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo != null)
        {
            SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.LeagueWarInfo = leagueWarInfo;
        }
    }

    // 盟战开始
    private static void LeaguePveOpenBossCallback(int id, object value)
    {
        // War start and PvE end both store whatever war info the push carries, including null.
        SetLeagueWarInfo(Msg.OpenLeagueWarS2C.Deserialize(value as byte[]).LeagueWarInfo);
    }

    // 联盟pve结束
    private static void EndLeaguePVEActivityCallback(int id, object value)
    {
        SetLeagueWarInfo(Msg.EndLeaguePVEActivityS2C.Deserialize(value as byte[]).LeagueWarInfo);
    }

    private static void ClearBossCDCallback(int id, object value)
    {
        Msg.RefreshLeaguePvECDS2C msg = Msg.RefreshLeaguePvECDS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Only the money changes; the cooldown itself is not kept in the pool.
            SingletonMgr.GetDataPool().PlayerRes.Money = msg.CurMoney;
        }
    }

    /// <summary>
    /// Registered for the league PvE name refresh; the new name is the player's, which the profile
    /// screen shows on RENAME_CALLBACK.
    /// </summary>
    private static void ChangePlayerNameCallback(int id, object value)
    {
        Msg.RefreshLeaguePvENameS2C msg = Msg.RefreshLeaguePvENameS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The name is updated in the profile, then in the league player info when that exists,
            // and only then is RENAME_CALLBACK raised, so listeners read the new name.
            SingletonMgr.GetDataPool().PlayerInfo.UName = msg.UName;
            if (SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo != null)
            {
                SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo.UName = msg.UName;
            }
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventID.RENAME_CALLBACK, msg.UName);
        }
    }

    private static void LeagueShopBuyCallback(int id, object value)
    {
        Msg.BuyLeagueGoodsS2C msg = Msg.BuyLeagueGoodsS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // League shop purchases keep no stock list here, only the reward and its popup.
            PopAndSetReward(msg.Reward);
        }
    }

    // The replies below change nothing the client keeps: only a failure is shown.
    private static void ApplyLeagueCallback(int id, object value)
    {
        IsReplyOk(Msg.ApplyLeagueS2C.Deserialize(value as byte[]).ErrCode);
    }

    private static void KickLeaguePlayerCallback(int id, object value)
    {
        IsReplyOk(Msg.KickPlayerS2C.Deserialize(value as byte[]).ErrCode);
    }

    private static void ChangePlayerLeagueTitleCallback(int id, object value)
    {
        IsReplyOk(Msg.SetPlayerLeagueTitleS2C.Deserialize(value as byte[]).ErrCode);
    }

    private static void LeagueInvitePlayerCallback(int id, object value)
    {
        IsReplyOk(Msg.InviteLeaguePlayerS2C.Deserialize(value as byte[]).ErrCode);
    }

    // 查看联盟信息: another league, kept by no one.
    private static void LeagueInfoCallback(int id, object value)
    {
        IsReplyOk(Msg.LookLeagueS2C.Deserialize(value as byte[]).ErrCode);
    }

    // 联盟成员列表: the league's members after a change to them.
    private static void LeagueMemberListCallback(int id, object value)
    {
        Msg.LeagueMemberInfoS2C msg = Msg.LeagueMemberInfoS2C.Deserialize(value as byte[]);
        Msg.LeagueInfo leagueInfo = SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo;
        if (IsReplyOk(msg.ErrCode) && leagueInfo != null)
        {
            // The member list is replaced as received. IsReplyOk is evaluated first, so a failure
            // is shown even when no league is stored.
            leagueInfo.Members = msg.SimplePlayerLeagueInfos;
        }
    }

    private static void GetLeagueListCallback(int id, object value)
    {
        Msg.LeagueListS2C.Deserialize(value as byte[]);
    }

    private static void GetLeagueWarLevelRankCallback(int id, object value)
    {
        // These ranking replies store nothing; only a failing code is shown.
        IsReplyOk(Msg.GetLeagueWarLevelRankListS2C.Deserialize(value as byte[]).ErrCode);
    }

    private static void GetLeagueWarBossRankCallback(int id, object value)
    {
        IsReplyOk(Msg.GetLeagueWarBossInfoS2C.Deserialize(value as byte[]).ErrCode);
    }

    private static void GetAllScoreCallback(int id, object value)
    {
        // The all-score reply stores nothing; only a failing code is shown.
        IsReplyOk(Msg.GetAllScoreS2C.Deserialize(value as byte[]).ErrCode);
    }

    // 联盟聊天: no chat list is kept between screens.
    private static void LeagueChatCallback(int id, object value)
    {
        Msg.LeagueChat.Deserialize(value as byte[]);
    }

    // The player chats are the stranger chats the login message also carries.
    private static void GetPlayerChatsCallBack(int id, object value)
    {
        Msg.GetPlayerChatsListS2C msg = Msg.GetPlayerChatsListS2C.Deserialize(value as byte[]);
        // The chat manager converts the received stranger chat models into its own form.
        SingletonMgr.GetDataPool().m_chatDataMgr.ConvertStrangerChatModel(msg.StrangetChatModels);
    }

    #endregion

    #region 英雄 装备

    // 镶嵌秘宝
    private static void AddLeaderPreciousCallback(int id, object value)
    {
        Msg.AddLeaderAeakenPreciousS2C msg = Msg.AddLeaderAeakenPreciousS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The leader is updated from the reply, and the single functions item it carries is
            // passed to SetFunctionsItem.
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
            SingletonMgr.GetDataPool().PlayerRes.SetFunctionsItem(msg.FunctionsItem);
        }
    }

    private static void CompositionPreciousCallback(int id, object value)
    {
        Msg.LeaderAeakenPreciousComposeS2C msg = Msg.LeaderAeakenPreciousComposeS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The coin total is set first, then each functions item in the reply is applied in
            // turn; a null item list is skipped.
            SingletonMgr.GetDataPool().PlayerRes.Coin = msg.CurCoin;
            if (msg.FunctionsItem != null)
            {
                foreach (Msg.FunctionsItem item in msg.FunctionsItem)
                {
                    SingletonMgr.GetDataPool().PlayerRes.SetFunctionsItem(item);
                }
            }
        }
    }

    private static void LockOrUnLockRanAtrCallback(int id, object value)
    {
        Msg.LockCowryRandomAttS2C msg = Msg.LockCowryRandomAttS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Locking a random attribute only changes the money total.
            SingletonMgr.GetDataPool().PlayerRes.Money = msg.CurMoney;
        }
    }

    private static void DegradeEquipStarCallback(int id, object value)
    {
        Msg.DegradeEquipStarS2C msg = Msg.DegradeEquipStarS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Equipment, materials and leader are updated together, and materials only when the
            // reply carries them.
            SingletonMgr.GetDataPool().m_equipDataMgr.SetMsgEquipInfo(msg.Equip);
            if (msg.CurMaterial != null)
            {
                SingletonMgr.GetDataPool().PlayerRes.SetMaterial(msg.CurMaterial);
            }
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(msg.LeaderInfo);
        }
    }

    // 英雄飞升
    private static void LeaderAdvanceCallback(int id, object value)
    {
        Msg.AdvancedLeaderS2C msg = Msg.AdvancedLeaderS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The leader is replaced first, then each returned material total, then coin.
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
            if (msg.Materials != null)
            {
                foreach (Msg.Material material in msg.Materials)
                {
                    SingletonMgr.GetDataPool().PlayerRes.SetMaterial(material);
                }
            }
            SingletonMgr.GetDataPool().PlayerRes.Coin = msg.CurCoin;
        }
    }

    // 斩灵
    private static void LeaderAwakenUpCallback(int id, object value)
    {
        Msg.AwakeLeaderS2C msg = Msg.AwakeLeaderS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Awakening updates only the leader, since the reply carries no resources.
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
        }
    }

    // 英雄突破: CostPart holds the parts' new totals.
    private static void LeaderLevelBreakCallback(int id, object value)
    {
        Msg.LeaderLevelBreakS2C msg = Msg.LeaderLevelBreakS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The leader is stored first, then each part total is written through SetMsgDebris.
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
            if (msg.CostPart != null)
            {
                foreach (Msg.Part part in msg.CostPart)
                {
                    SingletonMgr.GetDataPool().PlayerRes.SetMsgDebris(part);
                }
            }
        }
    }

    // 武魂碎片背包满了转移
    private static void DebrisConversCallback(int id, object value)
    {
        // This push has no error code; the converted reward is applied without a popup.
        SingletonMgr.GetDataPool().SetMsgReward(Msg.GiftDebrisOverFullS2C.Deserialize(value as byte[]).Reward);
    }

    /// <summary>
    /// Only the attack formation has a FormationEnum value; a reply for another formation is not
    /// stored.
    /// </summary>
    private static void ChangeFormationCallback(int id, object value)
    {
        Msg.LeaderFormationChangedS2C msg = Msg.LeaderFormationChangedS2C.Deserialize(value as byte[]);
        // This message names its field ErrorCode, not ErrCode. A failure is shown whatever the
        // formation type, because IsReplyOk runs first.
        if (IsReplyOk(msg.ErrorCode) && msg.Type == (int)Msg.FormationEnum.ATK)
        {
            // A null formation list becomes empty, and the master id is stored alongside it.
            SingletonMgr.GetDataPool().m_formationDataMgr.AtkFormation = msg.Formation ?? new List<Msg.Formation>();
            SingletonMgr.GetDataPool().m_formationDataMgr.m_atkFormationMasterId = msg.MasterId;
        }
    }

    #endregion

    #region 建筑

    private static void ConstructBuildingServerCallback(int id, object value)
    {
        Msg.BuildingCreateS2C msg = Msg.BuildingCreateS2C.Deserialize(value as byte[]);
        // A successful reply without BuildingInfo changes nothing.
        if (IsReplyOk(msg.ErrCode) && msg.BuildingInfo != null)
        {
            List<Msg.BuildingInfo> buildings = SingletonMgr.GetDataPool().m_buildDataMgr.Buildings;
            // Buildings are matched by Buildtype, so at most one entry per type is kept. For
            // example, with types [1, 3] stored, a reply of type 3 replaces index 1, while type 5
            // is appended.
            int index = buildings.FindIndex(b => b.Buildtype == msg.BuildingInfo.Buildtype);
            if (index >= 0)
            {
                buildings[index] = msg.BuildingInfo;
            }
            else
            {
                buildings.Add(msg.BuildingInfo);
            }
        }
    }

    // 从农场领取
    private static void FarmGetServerCallback(int id, object value)
    {
        // The stored food becomes the reply's CurFarmNum. The value is set rather than added, and
        // there is no error code check.
        SingletonMgr.GetDataPool().PlayerRes.Food = Msg.HarvestFoodS2C.Deserialize(value as byte[]).CurFarmNum;
    }

    // 鬼界收获
    private static void OnBuildHarvestItemCallBack(int id, object value)
    {
        // The harvest reward is applied with no popup and no error code check.
        SingletonMgr.GetDataPool().SetMsgReward(Msg.BuildHarvestItemS2C.Deserialize(value as byte[]).Reward);
    }

    private static void BuyFunctionBuildCallback(int id, object value)
    {
        Msg.BuyFunctionBuildS2C msg = Msg.BuyFunctionBuildS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Buying sets money from CurMoney and replaces the function building list; a null list
            // becomes empty.
            SingletonMgr.GetDataPool().PlayerRes.Money = msg.CurMoney;
            SingletonMgr.GetDataPool().m_buildDataMgr.FunctionsBuildsList = msg.FunctionsBuilds ?? new List<Msg.FunctionsBuild>();
        }
    }

    // 功能建筑界面转换
    private static void ChangeFunctionsBuildCallback(int id, object value)
    {
        Msg.FunctionBuildChangeS2C msg = Msg.FunctionBuildChangeS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Both function building lists are replaced together; null becomes empty for each.
            SingletonMgr.GetDataPool().m_buildDataMgr.FunctionsBuildsList = msg.FunctionsBuilds ?? new List<Msg.FunctionsBuild>();
            SingletonMgr.GetDataPool().m_buildDataMgr.BlockFunctionsBuildList = msg.BlockFunctionsBuild ?? new List<Msg.BlockFunctionsBuild>();
        }
    }

    private static void FunctionsBuildHarvestWuHunCallback(int id, object value)
    {
        Msg.BuildingTakeWuhunS2C msg = Msg.BuildingTakeWuhunS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // This harvest reward is applied silently, without a popup.
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
    }

    private static void FunctionsBuildHarvestZhanHunCallback(int id, object value)
    {
        Msg.TakeBattleDemonResourceS2C msg = Msg.TakeBattleDemonResourceS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // This harvest reward is likewise applied silently.
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
    }

    #endregion

    #region 竞技 商店 体力

    // Stored the way DataPool.Init stores the login message's tournament info.
    private static void SetArenaInfo(Msg.PlayerTournamentInfo info)
    {
        // A reply without tournament info leaves every arena value as it was.
        if (info == null)
        {
            return;
        }
        DataPool dataPool = SingletonMgr.GetDataPool();
        dataPool.m_arenaDataMgr.m_ArenaInfo = info;
        // Both shop lists, the refresh time and the two arena currencies come from the same info,
        // so they stay consistent with each other.
        dataPool.m_arenaDataMgr.m_ArenaStoneList = info.StoneGoods;
        dataPool.m_arenaDataMgr.m_ArenaSoulList = info.GhostGoods;
        dataPool.m_arenaDataMgr.lastRefreshTime = info.RefreshMallTime;
        dataPool.PlayerRes.ArenaSoul = info.TournamentGhost;
        dataPool.PlayerRes.ArenaStone = info.TournamentStone;
    }

    // 竞技场商店兑换
    private static void ArenaExchangeCallback(int id, object value)
    {
        Msg.BuyPlayerToShopS2C msg = Msg.BuyPlayerToShopS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The arena info is stored before the popup and reward are applied.
            SetArenaInfo(msg.TournamentInfo);
            PopAndSetReward(msg.Reward);
        }
    }

    private static void ArenaExchangeRefreshCallback(int id, object value)
    {
        Msg.RefreshPlayerShopS2C msg = Msg.RefreshPlayerShopS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // A refresh stores the new shop, then the money left after paying for it.
            SetArenaInfo(msg.TournamentInfo);
            SingletonMgr.GetDataPool().PlayerRes.Money = msg.CurMoney;
        }
    }

    // 购买世界精灵次数
    private static void BuyTournamentCountCallback(int id, object value)
    {
        Msg.BuyPlayerToNumS2C msg = Msg.BuyPlayerToNumS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The count is written into the stored arena info, not into a new one.
            SingletonMgr.GetDataPool().m_arenaDataMgr.m_ArenaInfo.TournamentChallengeNum = msg.TournamentChallengeNum;
            SingletonMgr.GetDataPool().PlayerRes.Money = msg.CurMoney;
        }
    }

    private static void OnChallengeResultPush(int id, object value)
    {
        Msg.PushChallengeResultS2C msg = Msg.PushChallengeResultS2C.Deserialize(value as byte[]);
        // This push replaces the stored results and has no error code check.
        SingletonMgr.GetDataPool().m_ChallengeResults = msg.TryAtkTournamentResults;
    }

    private static void OnBuyMallGoodsCallBack(int id, object value)
    {
        Msg.PlayerBuyMallGoodsS2C msg = Msg.PlayerBuyMallGoodsS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The mall's buy records are stored before the popup; a null list becomes empty.
            SingletonMgr.GetDataPool().m_shopDataMgr.StoreGoods = msg.MallBuyInfo ?? new List<Msg.StoreGoods>();
            PopAndSetReward(msg.Reward);
        }
    }

    private static void BuyStrenthCallback(int id, object value)
    {
        Msg.BuyStrengthS2C msg = Msg.BuyStrengthS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // Strength and money are set to the new totals, not changed by deltas.
            SingletonMgr.GetDataPool().PlayerRes.Strength = msg.CurStrength;
            SingletonMgr.GetDataPool().PlayerRes.Money = msg.CurMoney;
        }
    }

    private static void GetPlayerStrengthCallback(int id, object value)
    {
        // The stored strength is replaced by the reply's value, with no error code check.
        SingletonMgr.GetDataPool().PlayerRes.Strength = Msg.GetPlayerStrengthS2C.Deserialize(value as byte[]).Strength;
    }

    private static void GetPlayerRankingListCallback(int id, object value)
    {
        // The ranking list is not kept; only a failing code is shown.
        IsReplyOk(Msg.RankingListS2C.Deserialize(value as byte[]).ErrCode);
    }

    #endregion

    #region 国家战 无限城

    // The can-fight reply carries the player's country war battles.
    private static void CountryWarBattlePush(int id, object value)
    {
        Msg.IsCanFightS2C msg = Msg.IsCanFightS2C.Deserialize(value as byte[]);
        // A reply without battles stores an empty list.
        SingletonMgr.GetDataPool().m_countryWarBattles = msg.CountryWarBattles ?? new List<Msg.CountryWarBattle>();
    }

    private static void FamilyWarMatchCallback(int id, object value)
    {
        Msg.FamilyWarMatchS2C.Deserialize(value as byte[]);
    }

    private static void InfiniteCityBattleEnterCallBack(int id, object value)
    {
        Msg.InfinityCityEnterS2C msg = Msg.InfinityCityEnterS2C.Deserialize(value as byte[]);
        if (IsReplyOk(msg.ErrCode))
        {
            // The entered city's info replaces the stored one only on success.
            SingletonMgr.GetDataPool().m_infiniteCityDataMgr.mInfiniteCityInfo = msg.InfiniteCity;
        }
    }

    #endregion

    #region 其它

    // RewardUIManager applies and shows the reward itself on event 20039.
    private static void CommitTaskCallback(int id, object value)
    {
        Msg.CommitTaskS2C msg = Msg.CommitTaskS2C.Deserialize(value as byte[]);
        // The reply goes out on event 20039 whatever its ErrCode, with no NetErrorMgr call.
        SingletonMgr.GetEventMgr().DispatchEvent(20039, msg);
    }

    /// <summary>
    /// LoginLogic fills the whole pool from this reply; read as GetPlayerInfoS2C only its first
    /// field, the profile, is taken, which leaves a second Init out.
    /// </summary>
    private static void GetPlayerInfoCallback(int id, object value)
    {
        // A reply without a profile changes nothing; otherwise the profile is converted into the
        // stored LocalPlayerInfo.
        Msg.GetPlayerInfoS2C msg = Msg.GetPlayerInfoS2C.Deserialize(value as byte[]);
        if (msg.PlayerInfo != null)
        {
            SingletonMgr.GetDataPool().PlayerInfo.ConvertMsgPlayerInfoToLocalPlayerInfo(msg.PlayerInfo);
        }
    }

    // No screen keeps what these pushes and lists carry, so nothing is read from them: a screen
    // that wants one listens for its id, under which the network layer has already dispatched the
    // body.
    // 通告
    private static void AnnouceCallback(int id, object value)
    {
    }

    // 切磋广播
    private static void NoticeMsgCallback(int id, object value)
    {
    }

    // 删除切磋消息广播
    private static void MsgDelCallback(int id, object value)
    {
    }

    // 本层打完
    private static void LeaguePveBossFinishCallback(int id, object value)
    {
    }

    private static void LeaguePVEBossHpChange(int id, object value)
    {
    }

    private static void LeaguePVEPointChange(int id, object value)
    {
    }

    private static void OnActivityLeagueRank(int id, object value)
    {
    }

    private static void GetLeagueChatsCallBack(int id, object value)
    {
    }

    private static void FamilyWarMemberCallback(int id, object value)
    {
    }

    private static void FamilyWarScoreCallback(int id, object value)
    {
    }

    private static void GetFamilyWarRankCallback(int id, object value)
    {
    }

    // Both the league and the world ranking come here.
    private static void InfinteCityRankCallback(int id, object value)
    {
    }

    #endregion
}
