/*
 * Turns raw server bodies into local game state. Each handler that reads its body casts value to a
 * byte array, deserializes the matching Msg type from a MemoryStream over it, and writes the
 * result into the DataPool singleton, whose members the rest of the client reads. Replies carrying
 * a reward build an icon list with UITools.CalcGetRewardToIconDataList, show it with PopGetAwards,
 * then pass the same reward to DataPool.SetMsgReward; replies with several rewards gather every
 * icon into one popup before applying each reward. Lists kept by key, such as gems, buildings and
 * training-ground entries, go through ReplaceOrAddItem, so an entry the server resends replaces
 * the old one in place. A few handlers raise an event for a waiting screen, and those that also
 * change the pool do so before raising it; no handler here reads its id argument.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Second half of the handlers that Init registers. Each reads its body into its S2C message,
/// applies it to DataPool and raises the event that a screen waits for; when no screen waits, it
/// raises none, since the network layer already dispatched the raw command id. A reply whose
/// ErrCode is not OK changes nothing and goes to NetErrorMgr. Fields named Cur*, Changed* or bare
/// are the new totals; Eat* and Cost* are what was spent.
/// </summary>
static partial class ServerCallbackDataMgr
{
    /// <summary>
    /// Replaces the first entry that match finds, or appends the item.
    /// </summary>
    private static void ReplaceOrAddItem<T>(List<T> list, Predicate<T> match, T item)
    {
        // FindIndex scans from the front and returns the first index where match is true, or -1
        // when none is; only that first match is replaced, so a later entry with the same key
        // stays as it was. Example: keys [4, 7] with an item of key 7 give index 1.
        int index = list.FindIndex(match);
        if (index >= 0)
        {
            // Replacing by index keeps the entry at its old position instead of moving it to the
            // end.
            list[index] = item;
        }
        else
        {
            // No entry matched: the item is appended, e.g. key 9 joins [4, 7] at index 2.
            list.Add(item);
        }
    }

    #region 玩家与资源

    //玩家资源变动
    private static void OnPlayerResCallback(int id, object value)
    {
        // The body must arrive as a byte array: with any other value, data is null and the
        // MemoryStream constructor throws ArgumentNullException before anything is changed. Every
        // handler below that reads its body starts with this cast.
        byte[] data = value as byte[];
        // A player resource push carries no ErrCode, so it is applied on every arrival.
        Msg.PlayerRes msg = Msg.PlayerRes.Deserialize(new MemoryStream(data));
        // The whole message goes to PlayerRes, which converts it into the local resource fields;
        // this handler reads none of its fields itself.
        SingletonMgr.GetDataPool().PlayerRes.ConvertMsgPlayerResToLocalPlayerRes(msg);
    }

    // 玩家属性变动
    private static void OnLeaderAttrChangeCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.LeaderAttrChangedS2C msg = Msg.LeaderAttrChangedS2C.Deserialize(new MemoryStream(data));
        // Each leader in the push is written separately; an empty LeaderInfo list leaves the
        // leader data as it was.
        foreach (Msg.LeaderInfo leader in msg.LeaderInfo)
        {
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(leader);
        }
    }

    //玩家升级
    private static void OnPlayerUpLevel(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.LeaderAdvanceLevelS2C msg = Msg.LeaderAdvanceLevelS2C.Deserialize(new MemoryStream(data));
        // Level and Exp overwrite the local values directly; this push has no ErrCode check.
        SingletonMgr.GetDataPool().PlayerInfo.Level = msg.Level;
        SingletonMgr.GetDataPool().PlayerInfo.Exp = msg.Exp;
    }

    /// <summary>
    /// The cost push replaces mCost as a whole with the deserialized Msg.Cost, with no error check
    /// and no event.
    /// </summary>
    private static void OnCostS2cPush(int id, object value)
    {
        byte[] data = value as byte[];
        SingletonMgr.GetDataPool().mCost = Msg.Cost.Deserialize(new MemoryStream(data));
    }

    //请求角色最大战斗力
    private static void OnServerMaxCapa(int id, object value)
    {
        byte[] data = value as byte[];
        // The whole ProtoHashInt2String replaces ServerMaxCapa; no entry is merged with the
        // previous table.
        SingletonMgr.GetDataPool().ServerMaxCapa = Msg.ProtoHashInt2String.Deserialize(new MemoryStream(data));
    }

    //成就变化推送
    private static void OnUpTaskStateChangeS2C(int id, object value)
    {
        byte[] data = value as byte[];
        // The message itself becomes TaskStateData, so only the most recent task state push is
        // kept.
        SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData = Msg.TaskStateChangeS2C.Deserialize(new MemoryStream(data));
    }

    // 错误信息
    private static void OnErrorCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.ErrorS2C msg = Msg.ErrorS2C.Deserialize(new MemoryStream(data));
        // An error push changes no data; its code goes straight to NetErrorMgr, where the failed
        // replies below also send theirs.
        NetErrorMgr.HandleError(msg.ErrCode);
    }

    //教程开启
    private static void OnChangeGuideCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.SetGuideS2C msg = Msg.SetGuideS2C.Deserialize(new MemoryStream(data));
        // A failed guide change leaves both guide lists as they were.
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // Both members hold the same list, as after login.
            SingletonMgr.GetDataPool().PlayerInfo.TriggerGuideList = msg.TriggerGuideList;
            SingletonMgr.GetDataPool().m_CompleteTriggerGuideList = msg.TriggerGuideList;
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 脸书点击
    private static void OnFacebookClickCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.FacebookButtonClickS2C msg = Msg.FacebookButtonClickS2C.Deserialize(new MemoryStream(data));
        // The flag is copied from the push without an ErrCode check.
        SingletonMgr.GetDataPool().m_facebookRewardCanGet = msg.FacebookRewardCanGet;
    }

    // Recharge success push for the _Otaku type. TypeFinanceUI waits on 20058 and reads the code
    // itself.
    private static void OnRecharge_OtakuCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.RechargeOtakuS2C msg = Msg.RechargeOtakuS2C.Deserialize(new MemoryStream(data));
        // Nothing is written to DataPool here, and NetErrorMgr is not called even when the code is
        // a failure.
        SingletonMgr.GetEventMgr().DispatchEvent(20058, msg);
    }

    #endregion

    #region 奖励领取

    //领取章节奖励
    private static void OnGetChapterReward(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.GetChaperRewardS2C msg = Msg.GetChaperRewardS2C.Deserialize(new MemoryStream(data));
        // Only a successful claim is shown and applied; any other code goes to NetErrorMgr and the
        // reward is neither shown nor added.
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The icons are built from msg.Reward itself, one reward becoming as many icons as
            // UITools returns for it.
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            // The popup opens before SetMsgReward applies the same reward to DataPool; every
            // reward popup in this file passes the same three leading zeros.
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            // SetMsgReward applies the claimed reward to DataPool; the handler sets no resource
            // field itself.
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //领取签到奖励
    private static void OnGetSignInRewardCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.SignInRewardS2C msg = Msg.SignInRewardS2C.Deserialize(new MemoryStream(data));
        // Same claim pattern as the chapter reward: show and apply on OK, report the failure
        // otherwise.
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //领取时间体力
    private static void OnMiddleTimeGetStrengthCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TakeRelaxStrengthS2C msg = Msg.TakeRelaxStrengthS2C.Deserialize(new MemoryStream(data));
        // This handler sets no strength field of its own; anything gained arrives through
        // msg.Reward and SetMsgReward.
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// Rank activity reward claim: shown and applied on OK, reported otherwise, like the other
    /// claims in this region.
    /// </summary>
    private static void OnRankActivityResCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.RankActivityRewardS2C msg = Msg.RankActivityRewardS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 福利推送
    private static void OnReward_S2C_Push(int id, object value)
    {
        byte[] data = value as byte[];
        // This push has no ErrCode: its reward is shown and applied as soon as it is parsed.
        Msg.RewardS2C msg = Msg.RewardS2C.Deserialize(new MemoryStream(data));
        List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
        SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
        SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
    }

    // 观看广告
    private static void OnTakeAdsRewardS2C(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.WatchAdsS2C msg = Msg.WatchAdsS2C.Deserialize(new MemoryStream(data));
        // The ad reward is granted only when the server answers OK.
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //领取世界赛积分奖励
    private static void OnTournamentRewardCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TakeTournamentGradeRewardS2C msg = Msg.TakeTournamentGradeRewardS2C.Deserialize(new MemoryStream(data));
        // Tournament grade reward claim, with the same show-then-apply order as the claims above.
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 领取活动分类奖励
    private static void TakeActivityClassificationRewardCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.ClassifyRewardS2C msg = Msg.ClassifyRewardS2C.Deserialize(new MemoryStream(data));
        // Classification reward claim: the reward is applied only on success.
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 香火领取. The dining screen marks the meal as taken on EventID.GetRewardBack.
    private static void TakeDinnerRewardCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TakeDinnerRewardS2C msg = Msg.TakeDinnerRewardS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            // The event fires only on success and only after SetMsgReward, so the listener finds
            // the reward already in DataPool; the whole reply is its payload.
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventID.GetRewardBack, msg);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 成长领取. TypeFinanceUI waits on 20216 and shows and applies the reward itself, whatever the
    // code, so the message goes on unapplied.
    private static void TakeGrowthRewardCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TakeGrowthRewardS2C msg = Msg.TakeGrowthRewardS2C.Deserialize(new MemoryStream(data));
        SingletonMgr.GetEventMgr().DispatchEvent(20216, msg);
    }

    /// <summary>
    /// League boss reward claim: the reward is shown and applied on OK; failures go to NetErrorMgr.
    /// </summary>
    private static void TakeLeagueBossRewardCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TakeLeagueBossRewardS2C msg = Msg.TakeLeagueBossRewardS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 宝箱兑换
    private static void TreasureBoxExchangeCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.CardGroupsExchangeGiftS2C msg = Msg.CardGroupsExchangeGiftS2C.Deserialize(new MemoryStream(data));
        // Box exchange: the gift is shown and applied like any claimed reward.
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 开宝箱. Every reward of the opening is shown in one popup; the box key total comes with
    // the rewards.
    private static void OpenBoxCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.OpenBoxS2C msg = Msg.OpenBoxS2C.Deserialize(new MemoryStream(data));
        // This reply names its code ErrorCode rather than ErrCode; the test against OK is the
        // same.
        if (msg.ErrorCode == (int)ErrorCodeEnum.OK)
        {
            List<IconData> iconDataList = new List<IconData>();
            // First pass: every reward's icons join one list, so several rewards produce a single
            // popup. Example: two rewards giving three and one icons produce one popup of four.
            foreach (Msg.Reward reward in msg.Reward)
            {
                iconDataList.AddRange(UITools.CalcGetRewardToIconDataList(reward));
            }
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            // Second pass applies each reward in the order received, after the popup has been
            // built from all of them.
            foreach (Msg.Reward reward in msg.Reward)
            {
                SingletonMgr.GetDataPool().SetMsgReward(reward);
            }
            // CurMoney is written after the rewards, so DataPool ends with the reply's money total
            // even if a reward also changed money.
            SingletonMgr.GetDataPool().PlayerRes.Money = msg.CurMoney;
            // SwearEquipInfo is stored even when null, replacing any earlier value.
            SingletonMgr.GetDataPool().m_SwearEquipInfo = msg.SwearEquipInfo;
            // The free time is read only when the info is present; otherwise m_BoxFreeTime keeps
            // its previous value.
            if (msg.SwearEquipInfo != null)
            {
                SingletonMgr.GetDataPool().m_shopDataMgr.m_BoxFreeTime = msg.SwearEquipInfo.FreeSwearTime;
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrorCode);
        }
    }

    // 商店兑换
    private static void ShopExchangeCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.ShopExchangeS2C msg = Msg.ShopExchangeS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The new shop state is stored first, then the bought item is shown and applied like
            // any reward.
            SingletonMgr.GetDataPool().SetShop(msg.Shop);
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // Shop data push from the server.
    private static void OnShopDataPush(int id, object value)
    {
        byte[] data = value as byte[];
        // A pushed shop goes through SetShop the same way as the shop inside an exchange reply,
        // with no error check.
        SingletonMgr.GetDataPool().SetShop(Msg.Shop.Deserialize(new MemoryStream(data)));
    }

    #endregion

    #region 英雄

    //升级头像
    private static void UpgradeLeaderCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.UpgradeLeaderS2C msg = Msg.UpgradeLeaderS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The upgraded leader, the coin total and the single material are each written as
            // received; nothing is subtracted locally.
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
            SingletonMgr.GetDataPool().PlayerRes.Coin = msg.CurCoin;
            SingletonMgr.GetDataPool().PlayerRes.SetMaterial(msg.Material);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //英雄升星
    private static void UpgradeLeaderStarCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.UpgradeLeaderStarS2C msg = Msg.UpgradeLeaderStarS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            dataPool.m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
            dataPool.PlayerRes.Coin = msg.CurCoin;
            // Each returned part and material is set from the reply; empty lists leave those
            // counts untouched.
            foreach (Msg.Part part in msg.Parts)
            {
                dataPool.PlayerRes.SetMsgDebris(part);
            }
            foreach (Msg.Material material in msg.Materials)
            {
                dataPool.PlayerRes.SetMaterial(material);
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // The player add-skill reply.
    private static void UpgradeLeaderTalentSkillCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.UpgradeLeaderTalentSkillS2C msg = Msg.UpgradeLeaderTalentSkillS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // Only the leader and its one material change; coin is not part of this reply.
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
            SingletonMgr.GetDataPool().PlayerRes.SetMaterial(msg.Material);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //英雄合成. LeaderDebrisListControl shows the new leader's card on 20073.
    private static void OnCompositeLeaderCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.CompositionLeaderS2C msg = Msg.CompositionLeaderS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
            SingletonMgr.GetDataPool().PlayerRes.SetMsgDebris(msg.Part);
            SingletonMgr.GetDataPool().PlayerRes.Coin = msg.CurCoin;
            // DataPool is updated before the event, so the listener can find the new leader in the
            // leader data; the payload is msg.Leader, not the whole reply.
            SingletonMgr.GetEventMgr().DispatchEvent(20073, msg.Leader);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 自身英雄重置: the leader comes back reset, with the refunded totals.
    private static void ResetHeroLevelCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.ResetLeaderS2C msg = Msg.ResetLeaderS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            // The reset leader, the coin and money totals, and every refunded material are written
            // from the reply.
            dataPool.m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
            dataPool.PlayerRes.Coin = msg.CurCoin;
            dataPool.PlayerRes.Money = msg.CurMoney;
            foreach (Msg.Material material in msg.Material)
            {
                dataPool.PlayerRes.SetMaterial(material);
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 解锁秘宝随机属性
    private static void UnLockLeaderSpecialTreasureCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.UnlockCowryS2C msg = Msg.UnlockCowryS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            // The returned leader carries the unlocked attribute; money and every changed material
            // follow.
            dataPool.m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
            dataPool.PlayerRes.Money = msg.CurMoney;
            foreach (Msg.Material material in msg.ChangedMaterial)
            {
                dataPool.PlayerRes.SetMaterial(material);
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 刷新秘宝随机属性
    private static void RefreshSpecialTreasureRanAtrCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.RefreshCowryS2C msg = Msg.RefreshCowryS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            // Refresh makes the same three writes as unlock; only the message type differs.
            dataPool.m_leaderDataMgr.SetMsgLeaderInfo(msg.Leader);
            dataPool.PlayerRes.Money = msg.CurMoney;
            foreach (Msg.Material material in msg.ChangedMaterial)
            {
                dataPool.PlayerRes.SetMaterial(material);
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // The on-time gift purchase reply: the retinue's leaders and the totals it spent from.
    private static void SaveBugyCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.UpgradeBugyS2C msg = Msg.UpgradeBugyS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            // Every leader in the reply is written, then the coin and food totals and the one
            // material.
            foreach (Msg.LeaderInfo leader in msg.LeaderInfo)
            {
                dataPool.m_leaderDataMgr.SetMsgLeaderInfo(leader);
            }
            // Coin and Food lack the Cur prefix but are assigned as totals like the other resource
            // fields.
            dataPool.PlayerRes.Coin = msg.Coin;
            dataPool.PlayerRes.Food = msg.Food;
            dataPool.PlayerRes.SetMaterial(msg.CurMaterial);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 英雄血量: nothing in this client reads a leader's strength, so the push is only read.
    private static void OnLeaderStrengthChange_S2C_Push(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.LeaderStrengthS2CPush.Deserialize(new MemoryStream(data));
    }

    //铸星
    private static void OnSwearHeroCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.PlayerStarLeaderS2C msg = Msg.PlayerStarLeaderS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            // Money and the new item are applied first; the swear info and its two award values
            // change only when the reply carries SwearInfo.
            dataPool.PlayerRes.Money = msg.CurMoney;
            // AddMsgItem receives msg.Item whether or not SwearInfo is present.
            dataPool.AddMsgItem(msg.Item);
            if (msg.SwearInfo != null)
            {
                dataPool.m_shopDataMgr.SwearInfo = msg.SwearInfo;
                // Both award values are copied out of SwearInfo onto DataPool as well as kept
                // inside m_shopDataMgr.SwearInfo.
                dataPool.SwearHeroAddedOverAward = msg.SwearInfo.SwearHeroAddedOverAward;
                dataPool.SwearHeroAddedAward = msg.SwearInfo.SwearHeroAddedAward;
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 誓灵功能
    private static void OnSwearMonsterCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.SwearGhostMonsterS2C msg = Msg.SwearGhostMonsterS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            dataPool.PlayerRes.Money = msg.CurMoney;
            // The cost material is optional; when present, its count is passed to AddMaterial
            // negated. Example: CostMaterial Id 5, Num 3 becomes Id 5, Num -3.
            if (msg.CostMaterial != null)
            {
                dataPool.PlayerRes.AddMaterial(new Msg.Material { Id = msg.CostMaterial.Id, Num = -msg.CostMaterial.Num });
            }
            dataPool.AddMsgItem(msg.Item);
            // SwearInfo replaces m_SwearGhostMonsterInfo even when the reply holds none.
            dataPool.m_SwearGhostMonsterInfo = msg.SwearInfo;
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 妖灵
    private static void OnGhostMonsterChange_S2C_Push(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.GhostMonsterChangeS2CPush msg = Msg.GhostMonsterChangeS2CPush.Deserialize(new MemoryStream(data));
        // A push without a monster changes nothing; otherwise the monster with the same Id is
        // replaced, or the new one is appended to mGhostMonster.
        if (msg.GhostMonster != null)
        {
            ReplaceOrAddItem(SingletonMgr.GetDataPool().mGhostMonster, m => m.Id == msg.GhostMonster.Id, msg.GhostMonster);
        }
    }

    #endregion

    #region 装备与宝石

    //英雄装备
    private static void OnEquipCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.WearEquipS2C msg = Msg.WearEquipS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The leader is written first, then each entry of ChangedEquipInfo.
            SingletonMgr.GetDataPool().m_leaderDataMgr.SetMsgLeaderInfo(msg.LeaderInfo);
            foreach (Msg.Equip equip in msg.ChangedEquipInfo)
            {
                SingletonMgr.GetDataPool().m_equipDataMgr.SetMsgEquipInfo(equip);
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //强化装备
    private static void OnUpgradeEquipCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.UpgrageEquipS2C msg = Msg.UpgrageEquipS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // Eaten equipment leaves the equipment data before the upgraded piece is stored.
            foreach (int eatEquipId in msg.EatEquipIds)
            {
                SingletonMgr.GetDataPool().m_equipDataMgr.RemoveMsgEquipInfo(eatEquipId);
            }
            SingletonMgr.GetDataPool().m_equipDataMgr.SetMsgEquipInfo(msg.EquipInfo);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //合成: the eaten equipment and materials are spent whether or not the composition succeeds.
    private static void OnCompositeEquipCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.CompositionEquipS2C msg = Msg.CompositionEquipS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            foreach (int eatEquipId in msg.EatEquipIds)
            {
                dataPool.m_equipDataMgr.RemoveMsgEquipInfo(eatEquipId);
            }
            foreach (Msg.Material material in msg.EatMaterials)
            {
                // Eaten materials go to AddMaterial with a negated count: Num 4 becomes -4.
                dataPool.PlayerRes.AddMaterial(new Msg.Material { Id = material.Id, Num = -material.Num });
            }
            // The composed equipment is stored last, after all the eaten inputs are gone.
            dataPool.m_equipDataMgr.SetMsgEquipInfo(msg.EquipInfo);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 强化装备升阶
    private static void UpgradeEquipStarCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.UpgradeEquipStarS2C msg = Msg.UpgradeEquipStarS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            // The equipment, the leader wearing it, the one material and coin are all set from the
            // reply.
            dataPool.m_equipDataMgr.SetMsgEquipInfo(msg.Equip);
            dataPool.m_leaderDataMgr.SetMsgLeaderInfo(msg.LeaderInfo);
            dataPool.PlayerRes.SetMaterial(msg.CurMaterial);
            dataPool.PlayerRes.Coin = msg.CurCoin;
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 穿戴宝石
    private static void OnWearGemStoneCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.WearGemStoneS2C msg = Msg.WearGemStoneS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            foreach (Msg.GemStone gemStone in msg.ChangedGemStone)
            {
                // Each changed stone replaces the stone with the same InstId or is appended when
                // none has it.
                ReplaceOrAddItem(dataPool.mGemStoneList, g => g.InstId == gemStone.InstId, gemStone);
            }
            // Each leader whose stones changed is rewritten from the reply.
            foreach (Msg.LeaderInfo leader in msg.ChangedLeaders)
            {
                dataPool.m_leaderDataMgr.SetMsgLeaderInfo(leader);
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 宝石升级: the stones eaten by the upgrade leave the list.
    private static void OnGemStoneUpgradeCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.GemStoneUpgradeStarS2C msg = Msg.GemStoneUpgradeStarS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            dataPool.PlayerRes.Coin = msg.CurCoin;
            // Eaten stones are removed before the upgraded one is stored. Example: InstIds [10,
            // 11, 12] with DelInstId [11, 12] leave [10], and the upgraded stone 10 then replaces
            // that entry.
            dataPool.mGemStoneList.RemoveAll(g => msg.DelInstId.Contains(g.InstId));
            // If the upgraded stone's InstId were also in DelInstId, it would be removed above and
            // then appended at the end instead.
            if (msg.UpgradeStarGemStone != null)
            {
                ReplaceOrAddItem(dataPool.mGemStoneList, g => g.InstId == msg.UpgradeStarGemStone.InstId, msg.UpgradeStarGemStone);
            }
            foreach (Msg.LeaderInfo leader in msg.ChangedLeaders)
            {
                dataPool.m_leaderDataMgr.SetMsgLeaderInfo(leader);
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// Soul equipment collection push: the message replaces mSoulEquipCollect whole.
    /// </summary>
    private static void OnSoulEquipCollectCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        SingletonMgr.GetDataPool().mSoulEquipCollect = Msg.SoulEquipCollectS2CPush.Deserialize(new MemoryStream(data));
    }

    #endregion

    #region 练武场与建筑

    //升级科技
    private static void OnTech_UpgrageCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TechUpgradeS2C msg = Msg.TechUpgradeS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            Msg.TechnologyInfo tech = msg.TechnologyInfo;
            // A technology is keyed by MemberId and GroupId together. Example: an entry with
            // MemberId 2, GroupId 3 replaces only the entry with both values; MemberId 2, GroupId
            // 4 is a separate entry.
            ReplaceOrAddItem(dataPool.m_tranningGroundDataMgr.m_TechnologyList, t => t.MemberId == tech.MemberId && t.GroupId == tech.GroupId, tech);
            // Coin and Hammer are both set from the reply's totals.
            dataPool.PlayerRes.Coin = msg.CurCoin;
            dataPool.PlayerRes.Hammer = msg.CurHammer;
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //升级武魂
    private static void OnGift_UpgrageCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.GiftUpgrageS2C msg = Msg.GiftUpgrageS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            Msg.GiftInfo gift = msg.GiftInfo;
            // Gifts are keyed by MemberId and GiftId together.
            ReplaceOrAddItem(dataPool.m_tranningGroundDataMgr.m_GiftList, g => g.MemberId == gift.MemberId && g.GiftId == gift.GiftId, gift);
            dataPool.PlayerRes.Coin = msg.CurCoin;
            dataPool.PlayerRes.Hammer = msg.CurHammer;
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // The talent skill level-up reply.
    private static void TalentSkillLevelUpCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TalentUpgrageS2C msg = Msg.TalentUpgrageS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            Msg.TalentInfo talent = msg.TalentInfo;
            // Talents are keyed by MemberId and GiftId as gifts are, but live in their own
            // m_TalentInfoList.
            ReplaceOrAddItem(dataPool.m_tranningGroundDataMgr.m_TalentInfoList, t => t.MemberId == talent.MemberId && t.GiftId == talent.GiftId, talent);
            dataPool.PlayerRes.Coin = msg.CurCoin;
            dataPool.PlayerRes.Hammer = msg.CurHammer;
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //重置发展
    private static void ResetTechAndGiftCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TechResetS2C msg = Msg.TechResetS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            DataPool dataPool = SingletonMgr.GetDataPool();
            TranningGroundDataMgr ground = dataPool.m_tranningGroundDataMgr;
            Msg.TechnologyInfo tech = msg.TechnologyInfo;
            // The technology entry is optional in a reset; the gift and talent lists may also be
            // empty.
            if (tech != null)
            {
                ReplaceOrAddItem(ground.m_TechnologyList, t => t.MemberId == tech.MemberId && t.GroupId == tech.GroupId, tech);
            }
            foreach (Msg.GiftInfo gift in msg.ResetdGiftInfos)
            {
                ReplaceOrAddItem(ground.m_GiftList, g => g.MemberId == gift.MemberId && g.GiftId == gift.GiftId, gift);
            }
            foreach (Msg.TalentInfo talent in msg.ResetdTalentInfos)
            {
                ReplaceOrAddItem(ground.m_TalentInfoList, t => t.MemberId == talent.MemberId && t.GiftId == talent.GiftId, talent);
            }
            // A reset writes three totals, money included, where the single upgrades write only
            // coin and hammer.
            dataPool.PlayerRes.Coin = msg.CurCoin;
            dataPool.PlayerRes.Hammer = msg.CurHammer;
            dataPool.PlayerRes.Money = msg.CurMoney;
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //升级建筑
    private static void UpdateBuildingServerCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.BuildingUpgradeS2C msg = Msg.BuildingUpgradeS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            Msg.BuildingInfo building = msg.BuildingInfo;
            // Buildings are keyed by Buildtype alone, so only the first entry of a type is
            // replaced.
            ReplaceOrAddItem(SingletonMgr.GetDataPool().m_buildDataMgr.Buildings, b => b.Buildtype == building.Buildtype, building);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //完成升级建筑
    private static void UpdateEndServerCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.BuildCreateOrUpgradeEndS2C msg = Msg.BuildCreateOrUpgradeEndS2C.Deserialize(new MemoryStream(data));
        Msg.BuildingInfo building = msg.Buildings;
        // The completion push has no ErrCode; a message without a building changes nothing.
        if (building != null)
        {
            ReplaceOrAddItem(SingletonMgr.GetDataPool().m_buildDataMgr.Buildings, b => b.Buildtype == building.Buildtype, building);
        }
    }

    //从商店领取
    private static void ShopGetServerCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.HarvestCoinS2C msg = Msg.HarvestCoinS2C.Deserialize(new MemoryStream(data));
        // The harvested coin arrives as the new total CurCoinNum and is written with no error
        // check.
        SingletonMgr.GetDataPool().PlayerRes.Coin = msg.CurCoinNum;
    }

    // 升级功能建筑
    private static void UpgradeFunctionsBuildCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.FunctionBuildUpgradeS2C msg = Msg.FunctionBuildUpgradeS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            Msg.FunctionsBuild build = msg.FunctionsBuild;
            // Function buildings are keyed by BuildId in their own list.
            ReplaceOrAddItem(SingletonMgr.GetDataPool().m_buildDataMgr.FunctionsBuildsList, b => b.BuildId == build.BuildId, build);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // MSG_PlayerNextTime_S2C: a function building's harvest, applied without a popup.
    private static void OnFuctionBuildHarvestItem(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.BuildHarvestItemS2C msg = Msg.BuildHarvestItemS2C.Deserialize(new MemoryStream(data));
        // No ErrCode is tested; the harvest is applied on every arrival.
        SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
    }

    #endregion

    #region 副本

    //扫荡副本: every sweep's rewards are shown in one popup.
    private static void OnSweepRaidDungeonsCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.SweepPVES2C msg = Msg.SweepPVES2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The sweep rewards are copied into a new list before the enclosure rewards are
            // appended, so msg.Rewards keeps its own entries. Example: three sweep rewards and one
            // enclosure give a list of four.
            List<Msg.Reward> rewards = new List<Msg.Reward>(msg.Rewards);
            rewards.AddRange(msg.RewardEnclosure);
            List<IconData> iconDataList = new List<IconData>();
            foreach (Msg.Reward reward in rewards)
            {
                iconDataList.AddRange(UITools.CalcGetRewardToIconDataList(reward));
            }
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            // Each reward is then applied in the same order as it appeared in the popup.
            foreach (Msg.Reward reward in rewards)
            {
                SingletonMgr.GetDataPool().SetMsgReward(reward);
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // The finish-raid-dungeon reply: a won level joins the cleared PVE list.
    private static void SynthesisCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.AttackPVES2C msg = Msg.AttackPVES2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            List<Msg.PVE> pveList = SingletonMgr.GetDataPool().m_pveDataMgr.PveList;
            // A win adds the PVE id only if it is not already listed, so clearing a level twice
            // leaves one entry; a loss adds nothing.
            if (msg.Result && !pveList.Exists(pve => pve.Id == msg.PveId))
            {
                // The added entry carries only its Id; its other fields stay at their defaults.
                pveList.Add(new Msg.PVE { Id = msg.PveId });
            }
            // Reward and enclosure are shown and applied whether or not Result is true, once the
            // code is OK.
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            iconDataList.AddRange(UITools.CalcGetRewardToIconDataList(msg.RewardEnclosure));
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
            SingletonMgr.GetDataPool().SetMsgReward(msg.RewardEnclosure);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // The unlimited-instance open info.
    private static void OpenInfinityCityOpen(int id, object value)
    {
        byte[] data = value as byte[];
        // No ErrCode is tested; the open time is applied on every arrival.
        Msg.OpenUnlimitedInstanceInfoS2C msg = Msg.OpenUnlimitedInstanceInfoS2C.Deserialize(new MemoryStream(data));
        // Login sets both from the same open time.
        SingletonMgr.GetDataPool().m_infiniteCityDataMgr.m_NoLimitCityTime = msg.InfiniteCityOpenTime;
        SingletonMgr.GetDataPool().m_infiniteCityDataMgr.InfiniteCityOpenTime = msg.InfiniteCityOpenTime;
    }

    #endregion

    #region 竞技与国战

    // The tournament challenge count.
    private static void OnTournamentChallengeNum(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TournamentChallengeNumMsg msg = Msg.TournamentChallengeNumMsg.Deserialize(new MemoryStream(data));
        // The count is stored as received, with no error check.
        SingletonMgr.GetDataPool().m_arenaDataMgr.m_ArenaInfo.TournamentChallengeNum = msg.TournamentChallengeNum;
    }

    // Tournament match creation: the opponents are for the arena screens, none of which keep
    // them in DataPool.
    private static void OnTournamentMatch(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TournamentMatchS2C.Deserialize(new MemoryStream(data));
    }

    /// <summary>
    /// The whole reply, without any error check, becomes m_MeritorousRank.
    /// </summary>
    private static void OnGetGountryWarRankFightCallback(int id, object value)
    {
        byte[] data = value as byte[];
        SingletonMgr.GetDataPool().m_MeritorousRank = Msg.GetCountryWarRankFightS2C.Deserialize(new MemoryStream(data));
    }

    // Country war score rank query reply. The rank goes on the country war player, where the main
    // city reads it for its reward badge; it is dropped while no player is loaded.
    private static void OnCountryWarFightScoreRanInfoCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.QueryCountryWarRankS2C msg = Msg.QueryCountryWarRankS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SetFightScoreRankInfo(msg.CountryWarPlayerFightScoreRankInfo);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// Score reward claim: the rank goes through the same guarded setter, then the reward is shown
    /// and applied even if the setter dropped the rank.
    /// </summary>
    private static void OnGetGountryWarFightScoreRewardCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TakeCountryWarScoreRewardS2C msg = Msg.TakeCountryWarScoreRewardS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            SetFightScoreRankInfo(msg.CountryWarPlayerFightScoreRankInfo);
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // Country war league score reward claim reply.
    private static void OnGetGountryWarFightScoreLeagueRewardCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.TakeCountryWarLeagueScoreRewardS2C msg = Msg.TakeCountryWarLeagueScoreRewardS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // League score claim: same steps as the score reward claim, with its own message type.
            SetFightScoreRankInfo(msg.CountryWarPlayerFightScoreRankInfo);
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    private static void SetFightScoreRankInfo(Msg.CountryWarPlayerFightScoreRankInfo rankInfo)
    {
        GlobalWarDataMgr globalWar = SingletonMgr.GetDataPool().m_globalWarDataMgr;
        // All four must hold before the rank is stored: a rank in the message, a global war
        // manager, its initialisation finished, and a loaded player; if any fails, the call does
        // nothing.
        if (rankInfo != null && globalWar != null && globalWar.IsInitEnd() && globalWar.GetCountryWarPlayer() != null)
        {
            globalWar.GetCountryWarPlayer().CountryWarPlayerFightScoreRankInfo = rankInfo;
        }
    }

    // 获取盟战中: the league battle reports, which the mail badge counts while unread.
    private static void OnGetLeagueBattles_S2C(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.QueryLeagueBattlesS2C msg = Msg.QueryLeagueBattlesS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The reply's battle list replaces m_countryWarBattles.
            SingletonMgr.GetDataPool().m_countryWarBattles = msg.CountryWarBattles;
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 盟战推送
    private static void OnNewLeagueBattleNotice_S2C_Push(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.PushBroadLeagueBattleS2C msg = Msg.PushBroadLeagueBattleS2C.Deserialize(new MemoryStream(data));
        if (msg.CountryWarBattle != null)
        {
            // A push without a battle is skipped; otherwise the battle is appended to
            // m_countryWarBattles, which must already hold a list.
            SingletonMgr.GetDataPool().m_countryWarBattles.Add(msg.CountryWarBattle);
        }
    }

    // The war invite reply carries the league war's new state, which the main city shows.
    private static void StartLeagueWarCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.InviteWarS2C msg = Msg.InviteWarS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The war state is dropped when no league info is loaded.
            if (SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo != null)
            {
                SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.LeagueWarInfo = msg.LeagueWarInfo;
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //我的联盟信息修改
    private static void PlayerLeagueInfoChangedCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.PlayerLeagueInfo msg = Msg.PlayerLeagueInfo.Deserialize(new MemoryStream(data));
        LeagueDataMgr league = SingletonMgr.GetDataPool().m_leagueDataMgr;
        // The pushed info replaces m_PlayerLeagueInfo whole, with no ErrCode check.
        league.m_PlayerLeagueInfo = msg;
        // The invite count follows the list only when one is present; a push without LeagueInvites
        // leaves LeagueInviteCount at its old value.
        if (msg.LeagueInvites != null)
        {
            league.LeagueInviteCount = msg.LeagueInvites.Count;
        }
    }

    #endregion

    #region 七福神与收集

    // Seven Gods activity info reply; the main city opens the activity on OpenSevenGodsInfo.
    private static void OnSevenGodsInfo(int id, object value)
    {
        byte[] data = value as byte[];
        DataPool dataPool = SingletonMgr.GetDataPool();
        dataPool.m_OpenSevenGodsInfo = Msg.SeverGodsInfoS2CPush.Deserialize(new MemoryStream(data));
        // The info is stored before GetTodaySevenGodsId is called, and mSevenGodsId is set from
        // that call.
        dataPool.mSevenGodsId = dataPool.GetTodaySevenGodsId();
        // The event's payload is null.
        SingletonMgr.GetEventMgr().DispatchEvent((int)EventIDEnum.OpenSevenGodsInfo, null);
    }

    // The Seven Gods activity reply: the progress push.
    private static void OnSeverGodsActivity(int id, object value)
    {
        byte[] data = value as byte[];
        // Only the info is replaced here; mSevenGodsId is not recomputed.
        SingletonMgr.GetDataPool().m_OpenSevenGodsInfo = Msg.SeverGodsInfoS2CPush.Deserialize(new MemoryStream(data));
    }

    private static void OnFinishedSevenGods(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.SevenGodsFinishS2C msg = Msg.SevenGodsFinishS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The stored info is replaced only when the reply carries one; the reward is shown and
            // applied either way on OK.
            if (msg.SevenGodsInfo != null)
            {
                SingletonMgr.GetDataPool().m_OpenSevenGodsInfo = msg.SevenGodsInfo;
            }
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// The exchange info replaces mCollectEchangeInfo whole.
    /// </summary>
    private static void OnCollectExchangeInfo(int id, object value)
    {
        byte[] data = value as byte[];
        SingletonMgr.GetDataPool().mCollectEchangeInfo = Msg.CollectExchangeInfoS2CPush.Deserialize(new MemoryStream(data));
    }

    #endregion

    #region 好友、邮件与消息

    //操作好友申请. AddFriendsUI redraws the applicant list on 20120 and reads the code itself.
    private static void OperApplyFriendCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.OperpplyFriendS2C msg = Msg.OperpplyFriendS2C.Deserialize(new MemoryStream(data));
        // This reply names its code ErrorCode.
        if (msg.ErrorCode == (int)ErrorCodeEnum.OK)
        {
            FriendDataMgr friends = SingletonMgr.GetDataPool().m_friendDataMgr;
            // The applicant list is replaced by the reply's list rather than edited entry by
            // entry.
            friends.m_FriendApplicantList = msg.FriendApplicant;
            // An accepted application comes back as the new friend; a refused one has none.
            if (msg.Friend != null)
            {
                friends.m_FriendList.Add(msg.Friend);
            }
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrorCode);
        }
        // The event fires after either branch, so on failure the screen hears of it after
        // NetErrorMgr has handled the code.
        SingletonMgr.GetEventMgr().DispatchEvent(20120, msg);
    }

    //请求随机推荐好友. AddFriendsUI draws the list on 20121 and asks again once it is stale.
    private static void RecommendFriendCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.GetRecommendFriendsS2C msg = Msg.GetRecommendFriendsS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrorCode == (int)ErrorCodeEnum.OK)
        {
            FriendDataMgr friends = SingletonMgr.GetDataPool().m_friendDataMgr;
            friends.RecommendList = msg.SimplePlayers;
            // The fetch time comes from HeartBeatMgr.GetServerTime and is set together with the
            // list.
            friends.m_LastGetFriendRecommendListTime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
            // Unlike the applicant reply, this event fires only on success.
            SingletonMgr.GetEventMgr().DispatchEvent(20121, msg);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrorCode);
        }
    }

    private static void OnDailyFriendPointChange_S2C_Push(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.DailyFriendPointChangeS2C msg = Msg.DailyFriendPointChangeS2C.Deserialize(new MemoryStream(data));
        // Today's friend point total is overwritten without an error check.
        SingletonMgr.GetDataPool().m_TodayFriendPoint = msg.DailyFriendPoint;
    }

    /// <summary>
    /// Assist count push: the total replaces m_MeAssistedFriendTimes.
    /// </summary>
    private static void OnMeAssistedFriendTimesChanged(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.AssistFriendTimesUpdateS2C msg = Msg.AssistFriendTimesUpdateS2C.Deserialize(new MemoryStream(data));
        SingletonMgr.GetDataPool().m_MeAssistedFriendTimes = msg.MeAssistedFriendTimes;
    }

    // Reply to the player's own praise; the ranking badge shows while no uid has been praised.
    private static void PraiseCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.PraiseS2C msg = Msg.PraiseS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // The praised uid list is replaced whole before the praise reward is shown and
            // applied.
            SingletonMgr.GetDataPool().PlayerInfo.PraiseUids = msg.PraiseUids;
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //系统邮件: a new mail counts as unread in the main city until its State changes.
    private static void OnSysMailCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        // Each pushed mail is appended to Mails without a lookup for an existing one; Mails must
        // already hold a list.
        SingletonMgr.GetDataPool().Mails.Add(Msg.Mail.Deserialize(new MemoryStream(data)));
    }

    //读取邮件
    private static void OnGetMailResCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.MailReadS2C msg = Msg.MailReadS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode == (int)ErrorCodeEnum.OK)
        {
            // Reading replaces the whole mail list with the server's, then any attached reward is
            // shown and applied.
            SingletonMgr.GetDataPool().Mails = msg.Mails;
            List<IconData> iconDataList = UITools.CalcGetRewardToIconDataList(msg.Reward);
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconDataList);
            SingletonMgr.GetDataPool().SetMsgReward(msg.Reward);
        }
        else
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //系统广播: kept and listed as login keeps them, type 1 sorting first.
    private static void SysMsgCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.SysMessage msg = Msg.SysMessage.Deserialize(new MemoryStream(data));
        DataPool dataPool = SingletonMgr.GetDataPool();
        // The message goes into m_SystemMessageList as is and, wrapped in MsgData, into
        // m_MsgDataList.
        dataPool.m_SystemMessageList.Add(msg);
        MsgData msgData = new MsgData();
        msgData.MsgModel = msg;
        msgData.MType = MsgData.EMsgType.SysMsg;
        // Time here is a sort key, not a clock value: type 1 gets 1 and any other type gets
        // Int32.MaxValue, 2147483647, so in an ascending sort a type 1 message sits before a type
        // 2 one.
        msgData.Time = msg.Type == 1 ? 1 : Int32.MaxValue;
        dataPool.m_MsgDataList.Add(msgData);
    }

    // Push when a stranger chat changes: it joins the chats kept since login.
    private static void StrangerChatModelChangeS2CPush(int id, object value)
    {
        byte[] data = value as byte[];
        // The chat is appended to the list from GetChatInfo, not matched against chats already
        // kept.
        SingletonMgr.GetDataPool().m_chatDataMgr.GetChatInfo().Add(Msg.StrangerChatModel.Deserialize(new MemoryStream(data)));
    }

    #endregion

    #region 只处理错误码的回复

    // Replies whose data nothing in this client keeps or shows: only a failure is reported.

    //国家战联盟排行
    private static void OnCountryWarLeagueRank(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.GetLeagueRankS2C msg = Msg.GetLeagueRankS2C.Deserialize(new MemoryStream(data));
        // Success changes nothing here; the rank data is not stored.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //请求结束聊天
    private static void OnDisChatPlayer(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.FinsishChatS2C msg = Msg.FinsishChatS2C.Deserialize(new MemoryStream(data));
        // Ending a chat keeps no state; only a failure is reported.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //升级挑战副本
    private static void OnDonjonUpgradeCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.UpgradeRaidDungeonS2C msg = Msg.UpgradeRaidDungeonS2C.Deserialize(new MemoryStream(data));
        // A dungeon upgrade reply updates no local data on success.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //国家战逃兵
    private static void OnEscapeCountryCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.CountryWarEscapeS2C msg = Msg.CountryWarEscapeS2C.Deserialize(new MemoryStream(data));
        // The escape reply changes nothing on success.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // Reply to querying another player's fight info.
    private static void OnGetOtherPlayerAtfInfoCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.QueryPlayerFightS2C msg = Msg.QueryPlayerFightS2C.Deserialize(new MemoryStream(data));
        // Another player's fight info is parsed but not kept.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// Soul score reply: only a failing code has an effect, through NetErrorMgr.
    /// </summary>
    private static void OnSoulOfScoreCallBack(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.SoulScoreS2C msg = Msg.SoulScoreS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    /// <summary>
    /// Rank refresh reply: the refreshed players are not stored; only a failure is reported.
    /// </summary>
    private static void RefreshRankCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.RefreshRankPlayersS2C msg = Msg.RefreshRankPlayersS2C.Deserialize(new MemoryStream(data));
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 重置活动次数
    private static void ResetActivityNumCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.ResetRaidDungeonInfoS2C msg = Msg.ResetRaidDungeonInfoS2C.Deserialize(new MemoryStream(data));
        // Resetting activity counts updates nothing locally on success.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //重置推荐助战阵容
    private static void ResetLeaderCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.PlayerFriendsReSetS2C msg = Msg.PlayerFriendsReSetS2C.Deserialize(new MemoryStream(data));
        // Resetting the assist lineup keeps no state from the reply.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 解锁扈从
    private static void RetinueUnlockCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.PlayerBuyEscortS2C msg = Msg.PlayerBuyEscortS2C.Deserialize(new MemoryStream(data));
        // The retinue unlock reply changes no local data on success.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 查询邀请码
    private static void SearchInviteCodeCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.SearchInviteCodeS2C msg = Msg.SearchInviteCodeS2C.Deserialize(new MemoryStream(data));
        // The invite code search result is not stored.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    // 创建/选择 国家
    private static void SelectFamilyCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.CreateCountryS2C msg = Msg.CreateCountryS2C.Deserialize(new MemoryStream(data));
        // Creating or choosing a country keeps nothing from the reply on success.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    //设置助战英雄
    private static void SetAssistLeaderCallback(int id, object value)
    {
        byte[] data = value as byte[];
        Msg.SetTeamatesS2C msg = Msg.SetTeamatesS2C.Deserialize(new MemoryStream(data));
        // Setting assist leaders updates no local data on success.
        if (msg.ErrCode != (int)ErrorCodeEnum.OK)
        {
            NetErrorMgr.HandleError(msg.ErrCode);
        }
    }

    #endregion

    #region 无人读取的推送

    // Pushes that no screen waits for and no DataPool member keeps, and that have no message of
    // their own in src/Msg: the body is left unread.

    //盟战人数推送
    private static void OnLeagueWarJoinedMemberNumChange_S2C_Push(int id, object value)
    {
    }

    //新年国家战
    private static void OnNewYearFamilyWarRankChange_S2C_Push(int id, object value)
    {
    }

    //新年商店任务
    private static void OnNewYearMallTaskProcessChange_S2C_Push(int id, object value)
    {
    }

    //世界赛排名变化
    private static void OnTournamentHistoryGradeChange(int id, object value)
    {
    }

    //联盟pve开始
    private static void OpenLeaguePVEActivityCallback(int id, object value)
    {
    }

    // Another player's combat capacity change.
    private static void PLayerCapChage(int id, object value)
    {
    }

    //玩家发言
    private static void PlayerChatCallback(int id, object value)
    {
    }

    // Player chat push.
    private static void PlayerChatS2CPush(int id, object value)
    {
    }

    //玩家膜拜
    private static void PraisePushCallback(int id, object value)
    {
    }

    //好友是否在线推送
    private static void RefreshFriendOnlineCallback(int id, object value)
    {
    }

    /// <summary>
    /// Science upgrade push: neither id nor value is read, and nothing changes.
    /// </summary>
    private static void UpgradeLeagueSciencePush(int id, object value)
    {
    }

    //世界聊天
    private static void WorldChatCallback(int id, object value)
    {
    }

    #endregion
}
