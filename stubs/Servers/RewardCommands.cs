// Stand-in game server's commands for rewards, tasks, sign-in, operating events, hero recall, ruins and recharge: each checks the game's tables, changes the state and builds its S2C from it.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Servers
{
    public static class RewardCommands
    {
        /// <summary>default_value rows whose value4 lists the items a ruins slot can hold.</summary>
        private static readonly int[] RuinsItemRows = { 25901, 25902, 25903 };
        /// <summary>The stamina of a free meal, as LuxuryDining shows it.</summary>
        private const int DinnerStrength = 50;

        /// <summary>What the login reply has no member for: the month's sign-ins and the order ids handed out.</summary>
        private class Extra
        {
            public int SignCount;
            public DateTime LastSign;
            public int LastOrderId;
        }

        private static readonly ConditionalWeakTable<PlayerState, Extra> s_extra = new ConditionalWeakTable<PlayerState, Extra>();
        private static readonly Random s_random = new Random();

        /// <summary>The reply body of a command, or null when this file does not serve it (or, for a reply without ErrCode, refuses it).</summary>
        public static byte[] Apply(ServerHost host, Msg.CmdEnum cmd, byte[] body)
        {
            switch ((int)cmd)
            {
                case (int)Msg.CmdEnum.CommitTask:
                    return CommitTask(host, Msg.CommitTask.Deserialize(body));
                case (int)ServerResponseMsgType.MSG_ResponseSignInRewardS2C:
                    return SignIn(host);
                case (int)ServerResponseMsgType.MSG_ResponsePlayerBuyMonthCardS2C:
                    return MonthCardReward(host);
                case (int)ServerResponseMsgType.MSG_ResponseTakeDinnerRewardS2C:
                    return DinnerReward(host);
                case (int)Msg.CmdEnum.FacebookButtonClick:
                    host.Player.Info.FacebookRewardCanGet = true;
                    Msg.FacebookButtonClickS2C click = new Msg.FacebookButtonClickS2C { FacebookRewardCanGet = true };
                    return GameServer.Bytes(s => Msg.FacebookButtonClickS2C.Serialize(s, click));
                case (int)Msg.CmdEnum.FacebookRewardGet:
                    return FacebookReward(host);
                case (int)ServerResponseMsgType.MSG_GetMinersReward_S2C:
                    return DigRuins(host, Msg.GetMineAward.Deserialize(body));
                case (int)Msg.CmdEnum.StartRecharge:
                    return StartRecharge(host, Msg.StartRecharge.Deserialize(body));
                case (int)Msg.CmdEnum.TakeActivityReward:
                    return TakeActivityReward(host, Msg.TakeActivityReward.Deserialize(body));
                case (int)ServerResponseMsgType.MSG_ResponseRecallInfoS2C:
                    return RecallReward(host, Msg.RegressionActivityAward.Deserialize(body));
                default:
                    return null;
            }
        }

        /// <summary>
        /// A target task (task row of MissionType 1) once: not taken, its level and predecessor
        /// reached and its condition met; pays the row's rewardID. CommitTaskS2C has no ErrCode, so a
        /// refusal is the frame's error ret.
        /// </summary>
        private static byte[] CommitTask(ServerHost host, Msg.CommitTask request)
        {
            Msg.PlayerLoginGetInfoS2C info = host.Player.Info;
            TableFile tasks = TableFile.Load(host.DataDir, "task");
            int id = request.TaskId;
            int pre = tasks.GetInt(id, "PreMission");
            if (!tasks.Has(id) || tasks.GetInt(id, "MissionType") != 1 || info.PassedTargetTask.Contains(id)
                || info.PlayerInfo.Level < tasks.GetInt(id, "PlayerLevel") || (pre != 0 && !info.PassedTargetTask.Contains(pre))
                || !TaskDone(info, tasks.GetInt(id, "Condition"), tasks.GetInt(id, "Condition_id"), tasks.GetInt(id, "Condition_num")))
            {
                return null;
            }
            info.PassedTargetTask.Add(id);
            Msg.CommitTaskS2C s2c = new Msg.CommitTaskS2C();
            s2c.Reward = Commands.AddReward(host, tasks.GetInt(id, "rewardID"));
            host.Game.PushPlayerRes();
            return GameServer.Bytes(s => Msg.CommitTaskS2C.Serialize(s, s2c));
        }

        /// <summary>The task conditions TaskUIManager judges from the player's data.</summary>
        private static bool TaskDone(Msg.PlayerLoginGetInfoS2C info, int condition, int conditionId, int num)
        {
            switch (condition)
            {
                case 1:
                    return info.PlayerInfo.Level >= num;
                case 2:
                    return info.PveInfos.Exists(p => p.Id == conditionId);
                case 3:
                    return info.Leaders.Exists(l => l.Star >= num);
                case 5:
                    return info.Buildings.Exists(b => b.Buildtype == conditionId);
                case 6:
                    return info.Buildings.Exists(b => b.Buildtype == conditionId && b.Level >= num);
                default:
                    return false;
            }
        }

        /// <summary>
        /// One sign-in a day: the month's next Sign_reward row (by Times) pays its Reward_id, twice
        /// when the row names a VIP level the player has reached.
        /// </summary>
        private static byte[] SignIn(ServerHost host)
        {
            Extra extra = s_extra.GetOrCreateValue(host.Player);
            DateTime today = DateTime.UtcNow.Date;
            if (extra.LastSign.Year != today.Year || extra.LastSign.Month != today.Month)
            {
                extra.SignCount = 0;
            }
            TableFile signs = TableFile.Load(host.DataDir, "Sign_reward");
            int row = -1;
            foreach (int id in signs.Ids)
            {
                if (signs.GetInt(id, "Month") == today.Month && signs.GetInt(id, "Times") == extra.SignCount + 1)
                {
                    row = id;
                }
            }
            Msg.SignInRewardS2C s2c = new Msg.SignInRewardS2C();
            if (row < 0 || extra.LastSign == today)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                extra.SignCount++;
                extra.LastSign = today;
                int vip = signs.GetInt(row, "VIP");
                s2c.Reward = Commands.AddReward(host, signs.GetInt(row, "Reward_id"));
                if (vip > 0 && host.Player.Info.PlayerInfo.VipLevel >= vip)
                {
                    s2c.Reward = Commands.AddReward(host, signs.GetInt(row, "Reward_id"));
                }
                host.Game.PushPlayerRes();
            }
            return GameServer.Bytes(s => Msg.SignInRewardS2C.Serialize(s, s2c));
        }

        /// <summary>A month card's day_reward (MonthCard row of the player's card) once a day while the card lasts.</summary>
        private static byte[] MonthCardReward(ServerHost host)
        {
            Msg.PlayerInfo player = host.Player.Info.PlayerInfo;
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            TableFile cards = TableFile.Load(host.DataDir, "MonthCard");
            Msg.PlayerBuyMonthCardS2C s2c = new Msg.PlayerBuyMonthCardS2C();
            if (!cards.Has(player.MonthCardID) || player.MonthCardEndTime < now
                || DateTimeOffset.FromUnixTimeMilliseconds(player.LastGetMonthCardTime).UtcDateTime.Date == DateTime.UtcNow.Date)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                player.LastGetMonthCardTime = now;
                s2c.Reward = Commands.AddReward(host, cards.GetInt(player.MonthCardID, "day_reward"));
                s2c.LastGetMonthCardTime = now;
                host.Game.PushPlayerRes();
            }
            return GameServer.Bytes(s => Msg.PlayerBuyMonthCardS2C.Serialize(s, s2c));
        }

        /// <summary>The free meal of the hours LuxuryDining shows (12-14, 18-20), once each a day, with the stamina it shows.</summary>
        private static byte[] DinnerReward(ServerHost host)
        {
            Msg.TaskStateChangeS2C state = host.Player.Info.TaskState;
            int hour = DateTime.UtcNow.AddHours(host.Player.Info.TimeZoneHours).Hour;
            bool lunch = hour >= LuxuryDining.DiningBegin1Time && hour < LuxuryDining.DiningEnd1Time;
            bool dinner = hour >= LuxuryDining.DiningBegin2Time && hour < LuxuryDining.DiningEnd2Time;
            Msg.TakeDinnerRewardS2C s2c = new Msg.TakeDinnerRewardS2C();
            if ((!lunch && !dinner) || (lunch && state.Get12StrengthReward) || (dinner && state.Get18StrengthReward))
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                state.Get12StrengthReward |= lunch;
                state.Get18StrengthReward |= dinner;
                host.Player.Info.PlayerRes.Strength += DinnerStrength;
                s2c.Reward = new Msg.Reward();
                Commands.Totals(host.Player, s2c.Reward);
                host.Game.PushPlayerRes();
            }
            return GameServer.Bytes(s => Msg.TakeDinnerRewardS2C.Serialize(s, s2c));
        }

        /// <summary>The Facebook gift (default_value 10003's value), once, after the page was opened.</summary>
        private static byte[] FacebookReward(ServerHost host)
        {
            Msg.PlayerLoginGetInfoS2C info = host.Player.Info;
            Msg.FacebookRewardGetS2C s2c = new Msg.FacebookRewardGetS2C();
            if (!info.FacebookRewardCanGet || info.FacebookRewardGetTimes > 0)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                info.FacebookRewardGetTimes++;
                s2c.Reward = Commands.AddReward(host, TableFile.Load(host.DataDir, "default_value").GetInt(10003, "value"));
                host.Game.PushPlayerRes();
            }
            s2c.RewardGetTimes = info.FacebookRewardGetTimes;
            return GameServer.Bytes(s => Msg.FacebookRewardGetS2C.Serialize(s, s2c));
        }

        /// <summary>
        /// Digs one slot of the layer (silver_field's field_num slots): it holds one of the items
        /// the ruins' review rows list, which the player gets.
        /// </summary>
        private static byte[] DigRuins(ServerHost host, Msg.GetMineAward request)
        {
            PlayerState player = host.Player;
            Msg.MineInfo mine = player.Info.MineInfo;
            TableFile defaults = TableFile.Load(host.DataDir, "default_value");
            List<int> items = new List<int>();
            foreach (int row in RuinsItemRows)
            {
                items.AddRange(defaults.GetIntList(row, "value4"));
            }
            Msg.GetMineAwardS2C s2c = new Msg.GetMineAwardS2C();
            if (request.Index < 0 || request.Index >= TableFile.Load(host.DataDir, "silver_field").GetInt(mine.Layer, "field_num")
                || mine.RewardMap.Exists(r => r.Key == request.Index) || items.Count == 0)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                int item = items[s_random.Next(items.Count)];
                mine.RewardMap.Add(new Msg.ProtoHashInt2Int { Key = request.Index, Value = item });
                s2c.Reward = Commands.ItemReward(player, item, 1);
            }
            s2c.MineInfo = mine;
            return GameServer.Bytes(s => Msg.GetMineAwardS2C.Serialize(s, s2c));
        }

        /// <summary>An order for a recharge item the web API lists; it grants nothing until the channel reports it paid.</summary>
        private static byte[] StartRecharge(ServerHost host, Msg.StartRecharge request)
        {
            Msg.StartRechargeS2C s2c = new Msg.StartRechargeS2C();
            s2c.RechargeId = request.RechargeId;
            if (!host.State.rechargeItems.Exists(r => r.rechargeId == request.RechargeId))
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                s2c.CpOrderId = ++s_extra.GetOrCreateValue(host.Player).LastOrderId;
            }
            return GameServer.Bytes(s => Msg.StartRechargeS2C.Serialize(s, s2c));
        }

        /// <summary>
        /// An activity of the player's list once: its Notice row names its event (TypeId), whose
        /// level range must hold the player, and the reward row it pays (Value_1).
        /// </summary>
        private static byte[] TakeActivityReward(ServerHost host, Msg.TakeActivityReward request)
        {
            Msg.PlayerLoginGetInfoS2C info = host.Player.Info;
            TableFile notices = TableFile.Load(host.DataDir, "Notice");
            int id = request.ActivityId;
            Msg.ActivityClassification tab = info.Classification.Find(c => c.Id == notices.GetInt(id, "TypeId"));
            Msg.ActivityOperatingInfoS2C s2c = new Msg.ActivityOperatingInfoS2C();
            if (!notices.Has(id) || !info.Activity.Exists(a => a.Id == id) || tab == null || info.PlayerActivity.TakenId.Contains(id)
                || info.PlayerInfo.Level < tab.MinLevel || info.PlayerInfo.Level > tab.MaxLevel)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                info.PlayerActivity.TakenId.Add(id);
                s2c.Reward = Commands.AddReward(host, notices.GetInt(id, "Value_1"));
                host.Game.PushPlayerRes();
            }
            s2c.PlayerActivity = info.PlayerActivity;
            return GameServer.Bytes(s => Msg.ActivityOperatingInfoS2C.Serialize(s, s2c));
        }

        /// <summary>
        /// A points reward of the hero recall once, while the recall lasts (default_value 257's days
        /// from its start): back_hero_reward type 3 on the total points, type 4 on today's points,
        /// from the row's value1 on; pays the row's reward rows.
        /// </summary>
        private static byte[] RecallReward(ServerHost host, Msg.RegressionActivityAward request)
        {
            Msg.RegressionActivity recall = host.Player.Info.RegressionActivityInfo;
            TableFile rows = TableFile.Load(host.DataDir, "back_hero_reward");
            int type = rows.GetInt(request.Id, "type");
            Msg.RegressionActivityAwardS2C s2c = new Msg.RegressionActivityAwardS2C();
            List<int> taken = recall == null || (type != 3 && type != 4) ? null : type == 3 ? recall.IntegralRewardList : recall.DayRewardList;
            if (taken == null || taken.Contains(request.Id) || (type == 3 ? recall.IntegralCount : recall.DayIntegral) < rows.GetInt(request.Id, "value1")
                || recall.StartTime + TableFile.Load(host.DataDir, "default_value").GetInt(257, "value") * 86400000L < DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                taken.Add(request.Id);
                foreach (int reward in rows.GetIntList(request.Id, "reward"))
                {
                    s2c.Reward = Commands.AddReward(host, reward);
                }
                host.Game.PushPlayerRes();
            }
            s2c.RegressionActivityInfo = recall;
            return GameServer.Bytes(s => Msg.RegressionActivityAwardS2C.Serialize(s, s2c));
        }
    }
}
