/*
 * Most of these handlers turn a boxed server reply into client state. Each one casts the payload
 * to bytes and deserializes one message type. If the error code is OK, it copies fields into the
 * shared data pool or one of its sub-managers, sometimes shows a reward popup, and then dispatches
 * an event whose listeners read the pool. Any other code goes to NetErrorMgr.HandleError. The
 * cross-server arena handlers also branch on ServerType: a CENTER reply calls OnSendMssage on the
 * HTTP client, while a BASE reply calls OnStopSend and stores the data. Some push handlers skip
 * the error check and write straight into the pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using TDStruct;

internal static partial class ServerCallbackDataMgr
{
  
    /// <summary>
    /// On success, money and the infinite city info are stored before the event is dispatched, so
    /// listeners read the new values. The whole message goes out as the event argument.
    /// </summary>
    private static void OnInfiniteCityOpenBox31LevelS2C(int id, object value)
    {
        // The as-cast yields null instead of throwing when the payload is not a byte array.
        byte[] msgBytes = value as byte[];
        Msg.InfiniteCityOpenBox31LevelS2C msg = Msg.InfiniteCityOpenBox31LevelS2C.Deserialize(msgBytes);
        if (msg.ErrorCode == (int)ErrorCodeEnum.OK)
        {
            // Money is overwritten with the server's total, not adjusted by a difference, so a
            // repeated reply leaves the same value.
            SingletonMgr.GetDataPool().PlayerRes.Money = msg.Money;
            SingletonMgr.GetDataPool().m_infiniteCityDataMgr.mInfiniteCityInfo = msg.InfiniteCity;
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.ON_RECIEVE_OPEN_31_LEVEL_BOX_SUCCESS, msg);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrorCode);
        }
    }

    /// <summary>
    /// This follows the same pattern as the box-opening handler but touches no money, so only the
    /// infinite city info is replaced before the event.
    /// </summary>
    private static void CancleTake31LevelBoxS2c(int id, object value)
    {
        byte[] msgBytes = value as byte[];
        Msg.CancleTake31LevelBoxS2C msg = Msg.CancleTake31LevelBoxS2C.Deserialize(msgBytes);
        if (msg.ErrorCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().m_infiniteCityDataMgr.mInfiniteCityInfo = msg.InfiniteCity;
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.ON_RECIEVE_CANCLE_TAKE_31_LEVEL_BOX, msg);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrorCode);
        }

    }

    /// <summary>
    /// This push has no error code. It is applied only when the message deserialized, the global
    /// war data has finished initializing, and a country war player exists. Otherwise the score is
    /// dropped, not queued.
    /// </summary>
    private static void CountryWarPlayerFightScoreChangeS2cPsuh(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.CountryWarPlayerFightScoreChangeS2CPush msg = Msg.CountryWarPlayerFightScoreChangeS2CPush.Deserialize(bytes);
        if (msg != null)
        {
            // A score that arrives before initialization ends is lost, so the value only becomes
            // current with the next push after init.
            if (SingletonMgr.GetDataPool().m_globalWarDataMgr.IsInitEnd())
            {
                if (SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarPlayer() != null)
                {
                    SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarPlayer().CountryWarFightScore = msg.CountryWarFightScore;
                }
            }
        }
    }

    //猜拳
    private static void GuessCardInfoS2cPsuh(int id, object value)
    {
        byte[] bytes = value as byte[];
        // No error code is checked. The guess card list is replaced wholesale and
        // CHANGE_GIFT_BOX_LIST is sent with a null argument, so listeners must read mGuessCardList
        // from the pool.
        Msg.GuessCardInfoS2C msg = Msg.GuessCardInfoS2C.Deserialize(bytes);

        SingletonMgr.GetDataPool().mGuessCardList = msg.GuessCard;
        SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.CHANGE_GIFT_BOX_LIST, null);
    }

    #region 周年

    //周年活动的消息
    private static void AnniversaryTaskStateS2cPsuh(int id, object value)
    {
        byte[] bytes = value as byte[];
        // This replaces the pool's OngoingTasks and dispatches no event, so nothing is notified of
        // the change from this handler.
        Msg.AnniversaryTaskStateS2C msg = Msg.AnniversaryTaskStateS2C.Deserialize(bytes);
        SingletonMgr.GetDataPool().OngoingTasks = msg.OngoingTasks;
    }

    //活动时间
    private static void AnniversaryUpdateTimePush(int id, object value)
    {
        byte[] bytes = value as byte[];
        // One push carries two separate time values, and both are stored without an error check or
        // an event.
        Msg.AnniversaryUpDateTimeS2CPush msg = Msg.AnniversaryUpDateTimeS2CPush.Deserialize(bytes);
        SingletonMgr.GetDataPool().mAnniversaryTime = msg.AnniversaryTime;
        SingletonMgr.GetDataPool().mNewYearTime = msg.NewYearActivityTime;
    }

    #endregion

    #region 值活动

    //领取周年开活动礼物领取成功
    private static void BingoActivityAwardCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        // This message uses ErrCode, not ErrorCode. On success the only action is the event
        // carrying msg, and no pool state is changed here.
        Msg.BinGoActivityAwardS2C msg = Msg.BinGoActivityAwardS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetEventMgr().DispatchEvent((int)(EventIdEnum.ON_RECIEVE_BINGO_RECIEVE), msg);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }
    private static void BingoStateChangeCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        // A task state change is stored only when m_Bingo already exists. If it is null, the OK
        // reply is silently ignored.
        Msg.BinGoActivityTaskStateS2CPush msg = Msg.BinGoActivityTaskStateS2CPush.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            if (SingletonMgr.GetDataPool().m_Bingo != null)
            {
                SingletonMgr.GetDataPool().m_Bingo.OngoingTasks = msg.OngoingTasks;
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }
    #endregion


    #region 神魂系统

    /// <summary>
    /// Leader info is set first, then every soul in SoulCaliburInfo is upserted, and only then is
    /// EQUIP_GOD_SOUL_CHANGE sent with msg. This order means listeners see both leader and soul
    /// changes together.
    /// </summary>
    private static void WearSoulCaliburCallback(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.WearSoulCaliburS2C msg = Msg.WearSoulCaliburS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(msg.LeaderInfo);
            if (msg.SoulCaliburInfo != null)//替换神魂信息，是替换不是装备上去新的神魂，是替换原来有的神魂
            {
                // A null soul list skips the loop, so only the leader info changes. An empty list
                // behaves the same way.
                foreach (Msg.SoulCalibur godSoul in msg.SoulCaliburInfo)
                {
                    SingletonMgr.GetDataPool().m_godSoulDataMgr.UpdateOrAddGodSoul(godSoul);
                }
            }
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.EQUIP_GOD_SOUL_CHANGE, msg);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// Each consumed equip id is removed from both the message-side and the local equip stores. The
    /// reward souls are sorted, shown in a popup, and stored, and then the event is sent with msg.
    /// </summary>
    private static void DecompositeEquipForGodSoulCallback(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.SynthesisSoulCaliburS2C msg = Msg.SynthesisSoulCaliburS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            if (msg.EatEquipIds != null)
            {
                foreach (int eatEquipId in msg.EatEquipIds)
                {
                    SingletonMgr.GetDataPool().m_equipDataMgr.RemoveMsgEquipInfo(eatEquipId);
                    // Both removals run for every id, so the two stores stay consistent about
                    // which equips still exist.
                    SingletonMgr.GetDataPool().m_equipDataMgr.RemoveEquipInfo(eatEquipId);
                }
            }
            if (msg.Reward != null && msg.Reward.RewardSoulCaliburs != null)//排序
            {
                // Sort mutates msg.Reward in place, so the CompareGodSoul order reaches the popup
                // icons, SetMsgReward and the event listeners alike.
                msg.Reward.RewardSoulCaliburs.Sort(new CompareGodSoul());
            }
            // The icon list is built from the reward before SetMsgReward applies it to the pool.
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.DECOMPOSITE_EQUIP_FOR_GOD_SOUL, msg);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    private static void StrengthGodSoulCallback(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.UpgrageSoulCaliburS2C msg = Msg.UpgrageSoulCaliburS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            bool isLevelUp = false;
            // The cached soul must be read before UpdateOrAddGodSoul replaces it; otherwise both
            // sides would hold the new level. For example, a cached level of 3 with a reply level
            // of 4 sets isLevelUp, while 3 and 3 does not.
            Msg.SoulCalibur sourceGodSoul = SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(msg.SoulCaliburInfo.Id);
            if (msg.SoulCaliburInfo.Level > sourceGodSoul.Level)
            {
                isLevelUp = true;
            }
            // The upgraded soul is stored first, then every id in EatSoulCaliburIds is removed
            // from the god soul manager.
            SingletonMgr.GetDataPool().m_godSoulDataMgr.UpdateOrAddGodSoul(msg.SoulCaliburInfo);
            foreach (int soulId in msg.EatSoulCaliburIds)
            {
                SingletonMgr.GetDataPool().m_godSoulDataMgr.RemoveGodSoul(soulId);
            }
            // The event argument is the bool isLevelUp, not the message, so listeners only learn
            // whether the level rose.
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.STRENGTH_GOD_SOUL, isLevelUp);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    private static void ProtectGodSoulCallback(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.SoulCaliburProtectS2C msg = Msg.SoulCaliburProtectS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The protected soul's new state replaces the cached entry, or adds it, before
            // PROTECT_GOD_SOUL is sent with msg.
            SingletonMgr.GetDataPool().m_godSoulDataMgr.UpdateOrAddGodSoul(msg.SoulCaliburInfo);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.PROTECT_GOD_SOUL, msg);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    private static void GodSoulGuideCallback(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.SoulCaliburStepS2C msg = Msg.SoulCaliburStepS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The step number from the reply is stored in m_hasTriggerGodSoulGuide, and its reward
            // is shown and applied. No event is dispatched.
            SingletonMgr.GetDataPool().m_hasTriggerGodSoulGuide = msg.SoulCaliburStep;
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    private static void SoulCaliburRedDotCallback(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.SoulCaliburRedDotS2C msg = Msg.SoulCaliburRedDotS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // GOD_SOUL_RECYLE_REDDOT is dispatched inside the loop, once per entry, each time with
            // the whole message. Three entries give three events, and an empty list gives none.
            for (int i = 0; i < msg.SoulCaliburInfo.Count; i++)
            {
                SingletonMgr.GetDataPool().m_godSoulDataMgr.SetGodSoul(msg.SoulCaliburInfo[i]);
                SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.GOD_SOUL_RECYLE_REDDOT, msg);
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    #endregion


    #region 跨服競技

    /// <summary>
    /// The exchange takes two steps. A CENTER reply only calls OnSendMssage, and a BASE reply calls
    /// OnStopSend, stores sign-up info and time, then dispatches. A ServerType matching neither
    /// branch changes nothing.
    /// </summary>
    private static void CrossSignUpCallback(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.SignUpCrossDressS2C msg = Msg.SignUpCrossDressS2C.Deserialize(bytes);
        if (msg.ErrCode == ((int)ErrorCodeEnum.OK))
        {
            if (msg.ServerType == ((int)ServerType.CENTER))
            {
                SingletonMgr.GetHttpClient().OnSendMssage();
            }
            else if (msg.ServerType == ((int)ServerType.BASE))
            {
                SingletonMgr.GetHttpClient().OnStopSend();
                // The as-cast stores null when CrossDressInfo is not a PlayerCrossDress, which
                // later handlers that dereference this field would hit.
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo = msg.CrossDressInfo as Msg.PlayerCrossDress;
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mCrossDressTime = msg.CrossDressTime;

                SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.CROSS_SIGN_UP_CALL_BACK, null);
            }
        }
        else
        {
            // The error path also calls OnStopSend, matching the BASE branch, before the code is
            // handed to NetErrorMgr.
            SingletonMgr.GetHttpClient().OnStopSend();
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// This uses the same CENTER and BASE split as sign-up. The BASE branch replaces the rank info,
    /// player info and time, then announces the rival list.
    /// </summary>
    private static void CrossGetOpponentListCallback(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.GetOpponentListS2C msg = Msg.GetOpponentListS2C.Deserialize(bytes);
        if (msg.ErrorCode == ((int)ErrorCodeEnum.OK))
        {
            if (msg.ServerType == (int)ServerType.CENTER)
            {
                SingletonMgr.GetHttpClient().OnSendMssage();
            }
            else if (msg.ServerType == (int)ServerType.BASE)
            {
                SingletonMgr.GetHttpClient().OnStopSend();
                // This clears the flag that OnCrossInfoCallBack sets when the player's RankNo
                // changes, so a fresh rival list marks the data as current.
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_isNeedCheckUpdateData = false;
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mCrossDressRankInfo = msg.CrossDressRankInfo;
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo = msg.PlayerCrossDressInfo as Msg.PlayerCrossDress;
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mCrossDressTime = msg.CrossDressTime;
                SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.GLOBAL_ARENA_GET_RIVAL_LIST_SUCCESS, null);
            }
        }
        else
        {
            SingletonMgr.GetHttpClient().OnStopSend();
            NetErrorMgr.HandleError(msg.ErrorCode);
        }
    }

    /// <summary>
    /// On BASE, this stores four values before the event: the history rank list, the player's own
    /// ranks, the current rank list and the time.
    /// </summary>
    private static void OpenRankListCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.OpenRankListS2C msg = Msg.OpenRankListS2C.Deserialize(bytes);
        if(msg.ErrorCode == ((int)ErrorCodeEnum.OK))
        {
            if(msg.ServerType == (int)ServerType.CENTER)
            {
                SingletonMgr.GetHttpClient().OnSendMssage();
            }else if(msg.ServerType == (int)ServerType.BASE)
            {
                SingletonMgr.GetHttpClient().OnStopSend();

                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mCrossHistoryRankInfo = msg.CrossHistoryRankInfo;
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mHistoryMeRank = msg.MeRanks;
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mCrossDressRankListInfo = msg.CrossDressRankInfo;
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mCrossDressTime = msg.CrossDressTime;
                SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.GLOBAL_ARENA_GET_RANK_LIST_SUCCESS, null);
            }
        }
        else
        {
            SingletonMgr.GetHttpClient().OnStopSend();
            NetErrorMgr.HandleError(msg.ErrorCode);
        }
    }

    /// <summary>
    /// On BASE, only the battle report info and time are replaced before
    /// GLOBAL_ARENA_GET_FIGHT_REPORT_SUCCESS is sent with a null argument.
    /// </summary>
    private static void OnGetGlobalArenaReportInfoCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.GetCrossDressBattleS2C msg = Msg.GetCrossDressBattleS2C.Deserialize(bytes);
        if(msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            if(msg.ServerType == (int)ServerType.CENTER)
            {
                SingletonMgr.GetHttpClient().OnSendMssage();
            }else if(msg.ServerType == (int)ServerType.BASE)
            {
                SingletonMgr.GetHttpClient().OnStopSend();
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mCrossDressBattleInfo = msg.CrossDressBattleInfo;
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mCrossDressTime = msg.CrossDressTime;
                SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.GLOBAL_ARENA_GET_FIGHT_REPORT_SUCCESS, null);
            }
        }
        else
        {
            SingletonMgr.GetHttpClient().OnStopSend();
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// Only the avatar id is written into the existing m_PlayerCrossDressInfo, so an earlier
    /// sign-up, opponent list or info push must already have stored that object.
    /// </summary>
    private static void OnChangeAvater(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.ChangeCrossDressAvatarS2C msg = Msg.ChangeCrossDressAvatarS2C.Deserialize(bytes);
        if(msg.ErrorCode == (int)ErrorCodeEnum.OK)
        {
            if(msg.ServerType == (int)ServerType.CENTER)
            {
                SingletonMgr.GetHttpClient().OnSendMssage();

            }else if(msg.ServerType == (int)ServerType.BASE)
            {
                SingletonMgr.GetHttpClient().OnStopSend();
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo.AvatarId = msg.AvatarId;
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.mCrossDressTime = msg.CrossDressTime;

                SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.GLOBAL_ARENA_CHANGE_AVATAR_SUCCESS, null);
            }
        }
        else
        {
            SingletonMgr.GetHttpClient().OnStopSend();
            NetErrorMgr.HandleError(msg.ErrorCode);
        }
    }

    /// <summary>
    /// Three Debug.Log calls trace the payload size, the ServerType and the error code. The BASE
    /// branch stores the player info before calling OnStopSend, and it passes msg as the event
    /// argument.
    /// </summary>
    private static void OnCrossBeginBattle(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.BeginCrossDressBattleS2C msg = Msg.BeginCrossDressBattleS2C.Deserialize(bytes);
        Debug.Log(">>>>>>>>> OnCrossBeginBattle : bytes : " + bytes.Length);
        if(msg.ErrorCode == (int)ErrorCodeEnum.OK)
        {
            Debug.Log(">>>>>>>>> OnCrossBeginBattle : ServerType " + msg.ServerType);
            if (msg.ServerType == (int)ServerType.CENTER)
            {
                SingletonMgr.GetHttpClient().OnSendMssage();

            }else if(msg.ServerType == (int)ServerType.BASE)
            {
                // This is an explicit cast, so a non-PlayerCrossDress value throws
                // InvalidCastException here instead of storing null as the as-casts above do.
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo = (Msg.PlayerCrossDress)msg.PlayerCrossDressInfo;
                SingletonMgr.GetHttpClient().OnStopSend();
                SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.GLOBAL_ARENA_START_FIGHT_SUCCESS, msg);
            }
        }
        else
        {
            Debug.Log(">>>>>>>>> OnCrossBeginBattle : ErrorCode " + msg.ErrorCode);
            SingletonMgr.GetHttpClient().OnStopSend();        	
            NetErrorMgr.HandleError(msg.ErrorCode);
        }
    }

    /// <summary>
    /// This handler does no ServerType branching and makes no HTTP client calls. It replaces the
    /// player info, overwrites money with CurMoney, and signals
    /// GLOBAL_ARENA_REFRESH_RIVAL_LIST_SUCCESS.
    /// </summary>
    private static void OnCrossResetChallengeNum(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.ResetChallengeNumS2C msg = Msg.ResetChallengeNumS2C.Deserialize(bytes);
        if(msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo = (Msg.PlayerCrossDress)msg.PlayerCrossDressInfo;
            SingletonMgr.GetDataPool().PlayerRes.Money = msg.CurMoney;
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.GLOBAL_ARENA_REFRESH_RIVAL_LIST_SUCCESS, null);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// The player info is replaced before the reward popup and SetMsgReward, so listeners of the
    /// event see the updated arena state.
    /// </summary>
    private static void OnCrossGetAttackReward(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.GetAttackRewardS2C msg = Msg.GetAttackRewardS2C.Deserialize(bytes);
        if(msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo = (Msg.PlayerCrossDress)msg.PlayerCrossDressInfo;
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.GLOBAL_ARENA_GET_REWARD_SUCCESS, null);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// PlayerCrossDressInfo is assigned without a cast here, then the reward is shown and applied
    /// as in the attack reward handler.
    /// </summary>
    private static void OnCrossLeagueFightReward(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.CrossLeagueFightRewardS2C msg = Msg.CrossLeagueFightRewardS2C.Deserialize(bytes);
        if(msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo = msg.PlayerCrossDressInfo;
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.GLOBAL_ARENA_GET_FINAL_REWARD_SUCCESS, null);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    private static void OnCrossInfoCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.PlayerCrossDressS2C msg = Msg.PlayerCrossDressS2C.Deserialize(bytes);
        // A push without player info is ignored entirely, and no error code is read.
        if(msg.PlayerCrossDressInfo != null)
        {
            //同城擂台赛进入开始报名阶段，重获报名信息
            if(SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo != null && 
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo.RankNo != msg.PlayerCrossDressInfo.RankNo)
            {
                // This flag is only set when earlier info existed and its RankNo differs;
                // CrossGetOpponentListCallback clears it. For example, a stored RankNo of 5 and a
                // pushed 0 set the flag, while the first push with nothing stored does not.
                SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_isNeedCheckUpdateData = true;
            }
            // The new info replaces the stored one after the RankNo comparison, since comparing
            // afterwards would always find them equal.
            SingletonMgr.GetDataPool().mGlobalArenaDataMgr.m_PlayerCrossDressInfo = msg.PlayerCrossDressInfo;
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.GLOBAL_ARENA_UPDATA_INFO_SUCCESS, null);
        }
    }

    #endregion

    #region 英雄召回

    private static void OnHeroRecallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.RegressionActivityAwardS2C msg = Msg.RegressionActivityAwardS2C.Deserialize(bytes);
        if(msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The activity info is replaced before the reward is shown and applied, then
            // HERO_RECALL_GET_FIRST_REWARD_SUCCESS is sent with a null argument.
            SingletonMgr.GetDataPool().m_heroRecallActivity = msg.RegressionActivityInfo;
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.HERO_RECALL_GET_FIRST_REWARD_SUCCESS, null);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    private static void OnHeroRecall_Push(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.RegressionActivityS2CPush msg = Msg.RegressionActivityS2CPush.Deserialize(bytes);
        if(msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The push refreshes m_heroRecallActivity only. No popup or event follows.
            SingletonMgr.GetDataPool().m_heroRecallActivity = msg.RegressionActivityInfo;
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }
    #endregion


    #region 游子荡天涯
    private static void OnRecallGetAwardBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.RecallActivityAwardS2C msg = Msg.RecallActivityAwardS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // This matches the hero recall award flow but writes m_recallActivity and signals
            // RECALL_GET_AWARD_SUCCESS.
            SingletonMgr.GetDataPool().m_recallActivity = msg.RecallActivityInfo;
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.RECALL_GET_AWARD_SUCCESS, null);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }


    private static void OnRecallPushBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        // The push is read as the same award message type as the award reply, but only its
        // activity info is kept. No reward is applied and no event is sent.
        Msg.RecallActivityAwardS2C msg = Msg.RecallActivityAwardS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().m_recallActivity = msg.RecallActivityInfo;

        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }
    #endregion
    private static void OnRecallCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        // No error check is made. RECALL_GET_AWARD_SUCCESS is reused, so its listeners also run
        // when only the info is refreshed.
        Msg.RecallActivityInfoS2C msg = Msg.RecallActivityInfoS2C.Deserialize(bytes);
        SingletonMgr.GetDataPool().m_recallActivity = msg.RecallActivityInfo;
        SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.RECALL_GET_AWARD_SUCCESS, null);
    }

    #region 主公誓约
    private static void OnSwearHeroAddedAwardCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.SwearHeroAddedAwardS2C msg = Msg.SwearHeroAddedAwardS2C.Deserialize(bytes);
        if(msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The reward is shown and applied first. Then SwearHeroInfo is stored in the shop
            // manager, and its two award fields are also copied to top-level pool fields before
            // the event.
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetDataPool().m_shopDataMgr.SwearInfo = msg.SwearHeroInfo;
            SingletonMgr.GetDataPool().SwearHeroAddedOverAward = msg.SwearHeroInfo.SwearHeroAddedOverAward;
            SingletonMgr.GetDataPool().SwearHeroAddedAward = msg.SwearHeroInfo.SwearHeroAddedAward;
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.SWEAR_HERO_GET_AWARD_SUCCESS, null);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }
    #endregion

    #region 挖矿
    private static void OnGetMineAwardCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.GetMineAwardS2C msg = Msg.GetMineAwardS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The new-treasure prompt is checked against the previous m_mineInfo, so it must run
            // before the overwrite below. It fires when the reward map grew and now matches the
            // layer's field_num. For example, with field_num 9, an old count of 8 and a new count
            // of 9 prompt, while 9 and 9 do not.
            if (SingletonMgr.GetDataPool().m_mineInfo.RewardMap.Count < msg.MineInfo.RewardMap.Count)
            {
                // The silver_field table row is keyed by the reply's layer, which is the layer
                // after this dig.
                TDStruct.silver_field silverFiledTd = Tuner.Data.TDRoot.getTable("silver_field").GetStruct<TDStruct.silver_field>(msg.MineInfo.Layer);
                if (silverFiledTd.field_num == msg.MineInfo.RewardMap.Count)
                {
                    SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("获得本层秘宝!") });
                }
            }
            SingletonMgr.GetDataPool().m_mineInfo = msg.MineInfo;
            // The reward is applied with SetMsgReward only, so unlike most reward handlers here no
            // award popup is shown.
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.DIG_MINE_GET_REWARD_SUCCESS, null);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }

    }



    private static void OnMineNextLayerCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.MineNextLayerS2C msg = Msg.MineNextLayerS2C.Deserialize(bytes);
        // Moving to the next layer reads no error code and reuses the dig reward event, so the
        // same listeners refresh on layer change.
        SingletonMgr.GetDataPool().m_mineInfo = msg.MineInfo;
        SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.DIG_MINE_GET_REWARD_SUCCESS, null);
    }

    #endregion


    #region 神将四祭
    /// <summary>
    /// The three four-sacrifices handlers share one shape. Each replaces m_fourSacrifices, shows
    /// and applies the reward, and sends FOUR_SACRIFICES_RESULT_SUCCESS with a null argument.
    /// </summary>
    private static void OnGetFourSacrificesCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.FourSacrificesLoginAwardS2C msg = Msg.FourSacrificesLoginAwardS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().m_fourSacrifices = msg.FourSacrifices;
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.FOUR_SACRIFICES_RESULT_SUCCESS, null);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }


    /// <summary>
    /// Only the message type differs from the login award handler, so listeners cannot tell which
    /// of the three replies triggered the event.
    /// </summary>
    private static void OnFourSacrificesBuyCallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.FourSacrificesShopingAwardS2C msg = Msg.FourSacrificesShopingAwardS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().m_fourSacrifices = msg.FourSacrifices;
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.FOUR_SACRIFICES_RESULT_SUCCESS, null);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// This is the third source of FOUR_SACRIFICES_RESULT_SUCCESS, and it updates the pool in the
    /// same order as the other two.
    /// </summary>
    private static void OnFourSacrificesBuy2CallBack(int id, object value)
    {
        byte[] bytes = value as byte[];
        Msg.FourSacrificesAuxiliaryAwardS2C msg = Msg.FourSacrificesAuxiliaryAwardS2C.Deserialize(bytes);
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().m_fourSacrifices = msg.FourSacrifices;
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIdEnum.FOUR_SACRIFICES_RESULT_SUCCESS, null);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }
    #endregion
}
