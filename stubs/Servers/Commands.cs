// Stand-in game server's commands that change the player: each checks the game's tables, changes the state and builds its S2C from it.
using System.Collections.Generic;

namespace Servers
{
    public static class Commands
    {
        /// <summary>items.type of a leader card and of a leader fragment.</summary>
        private const int CardType = 2;
        private const int DebrisType = 3;

        /// <summary>Enough fragments (items.partId, compose_part_num) make a leader the player lacks; the fragments are spent.</summary>
        public static byte[] CompositionLeader(ServerHost host, Msg.CompositionLeader request)
        {
            PlayerState player = host.Player;
            TableFile items = TableFile.Load(host.DataDir, "items");
            int partId = items.GetInt(request.LeaderTypeId, "partId");
            int need = items.GetInt(request.LeaderTypeId, "compose_part_num");
            Msg.CompositionLeaderS2C s2c = new Msg.CompositionLeaderS2C();
            Msg.Part part = partId == 0 ? null : player.GetPart(partId);
            if (part == null || need == 0 || part.Num < need || player.Info.Leaders.Exists(l => l.Id == request.LeaderTypeId))
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                part.Num -= need;
                s2c.Leader = NewLeader(request.LeaderTypeId);
                player.Info.Leaders.Add(s2c.Leader);
            }
            s2c.Part = part;
            s2c.CurCoin = player.Info.PlayerRes.Coin;
            return GameServer.Bytes(s => Msg.CompositionLeaderS2C.Serialize(s, s2c));
        }

        /// <summary>
        /// A growth reward (GrowthReward row by level, then its reward row) once per level, from that
        /// level on, to a player who holds the fund. Its Reward carries the new totals, as
        /// DataPool.SetMsgReward sets them; a resource push and the fund's change push follow.
        /// </summary>
        public static byte[] TakeGrowthReward(ServerHost host, Msg.TakeGrowthReward request)
        {
            PlayerState player = host.Player;
            TableFile growth = TableFile.Load(host.DataDir, "GrowthReward");
            Msg.TakeGrowthRewardS2C s2c = new Msg.TakeGrowthRewardS2C();
            if (player.Info.PlayerInfo.GrowthThingId == 0 || !growth.Has(request.TakedLevel) || player.Info.PlayerInfo.TakedGrowthRewardLevel.Contains(request.TakedLevel) || player.Info.PlayerInfo.Level < request.TakedLevel)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                player.Info.PlayerInfo.TakedGrowthRewardLevel.Add(request.TakedLevel);
                s2c.Reward = AddReward(host, growth.GetInt(request.TakedLevel, "rewardID"));
                host.Game.PushPlayerRes();
                Msg.GrowthRewardInfoChangeS2CPush change = new Msg.GrowthRewardInfoChangeS2CPush();
                change.GrowthThingId = player.Info.PlayerInfo.GrowthThingId;
                change.TakedGrowthRewardLevel = player.Info.PlayerInfo.TakedGrowthRewardLevel;
                host.Game.Push((int)ServerResponseMsgType.MSG_GrowthRewardInfoChange_S2C_Push, GameServer.Bytes(s => Msg.GrowthRewardInfoChangeS2CPush.Serialize(s, change)));
            }
            return GameServer.Bytes(s => Msg.TakeGrowthRewardS2C.Serialize(s, s2c));
        }

        /// <summary>
        /// Strengthening a god soul eats free souls (not worn, not protected) for coin, the eat count
        /// times GodSoul_exp.cardcost of its level; each eaten soul gives the provide*Exp of its
        /// quality, and the soul levels up while its Exp reaches the next level's need*Exp.
        /// </summary>
        public static byte[] UpgrageSoulCalibur(ServerHost host, Msg.UpgrageSoulCalibur request)
        {
            PlayerState player = host.Player;
            TableFile souls = TableFile.Load(host.DataDir, "GodSoul");
            TableFile exps = TableFile.Load(host.DataDir, "GodSoul_exp");
            List<Msg.SoulCalibur> all = player.Info.SoulCaliburInfos;
            List<int> ids = request.EatSoulCaliburIds ?? new List<int>();
            Msg.SoulCalibur target = all.Find(x => x.Id == request.Id);
            List<Msg.SoulCalibur> eaten = ids.ConvertAll(id => all.Find(x => x.Id == id));
            int cost = target == null ? 0 : eaten.Count * exps.GetInt(target.Level, "cardcost");
            Msg.UpgrageSoulCaliburS2C s2c = new Msg.UpgrageSoulCaliburS2C();
            s2c.EatSoulCaliburIds = new List<int>();
            if (target == null || eaten.Count == 0 || new HashSet<int>(ids).Count != ids.Count || player.Info.PlayerRes.Coin < cost
                || eaten.Exists(x => x == null || x == target || x.LeaderId != 0 || x.IsProtect))
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                player.Info.PlayerRes.Coin -= cost;
                foreach (Msg.SoulCalibur soul in eaten)
                {
                    target.Exp += exps.GetInt(soul.Level, "provide" + QualityColor(souls, soul.Type) + "Exp");
                    all.Remove(soul);
                    s2c.EatSoulCaliburIds.Add(soul.Id);
                }
                string need = "need" + QualityColor(souls, target.Type) + "Exp";
                while (exps.GetInt(target.Level + 1, need) > 0 && target.Exp >= exps.GetInt(target.Level + 1, need))
                {
                    target.Exp -= exps.GetInt(target.Level + 1, need);
                    target.Level++;
                }
                s2c.SoulCaliburInfo = target;
                host.Game.PushPlayerRes();
            }
            return GameServer.Bytes(s => Msg.UpgrageSoulCaliburS2C.Serialize(s, s2c));
        }

        /// <summary>The GodSoul_exp column word of a soul's quality: 2 blue, 3 purple, 4 golden.</summary>
        private static string QualityColor(TableFile souls, int type)
        {
            switch (souls.GetInt(type, "quality"))
            {
                case 2:
                    return "blue";
                case 3:
                    return "purple";
                default:
                    return "golden";
            }
        }

        /// <summary>Adds a reward table row to the player and returns the Reward of the new totals and changed items.</summary>
        public static Msg.Reward AddReward(ServerHost host, int rewardId)
        {
            PlayerState player = host.Player;
            TableFile rewards = TableFile.Load(host.DataDir, "reward");
            TableFile items = TableFile.Load(host.DataDir, "items");
            Msg.PlayerRes res = player.Info.PlayerRes;
            res.Coin += rewards.GetInt(rewardId, "Reward_coin");
            res.Food += rewards.GetInt(rewardId, "Reward_food");
            res.Money += rewards.GetInt(rewardId, "Reward_gold");
            res.Hammer += rewards.GetInt(rewardId, "Reward_hummer");
            res.Strength += rewards.GetInt(rewardId, "Reward_power");

            Msg.Reward reward = new Msg.Reward();
            reward.RewardLeaders = new List<Msg.LeaderInfo>();
            reward.RewardParts = new List<Msg.Part>();
            reward.RewardMaterials = new List<Msg.Material>();
            for (int i = 1; i <= 5; i++)
            {
                int id = rewards.GetInt(rewardId, "Items_" + i);
                int count = rewards.GetInt(rewardId, "Counts_" + i);
                if (count == 0)
                {
                    continue;
                }
                int type = items.GetInt(id, "type");
                if (type == CardType && !player.Info.Leaders.Exists(l => l.Id == id))
                {
                    Msg.LeaderInfo leader = NewLeader(id);
                    player.Info.Leaders.Add(leader);
                    reward.RewardLeaders.Add(leader);
                }
                else if (type == DebrisType)
                {
                    Msg.Part part = player.GetPart(id);
                    part.Num += count;
                    reward.RewardParts.Add(part);
                }
                else
                {
                    Msg.Material material = player.GetMaterial(id);
                    material.Num += count;
                    reward.RewardMaterials.Add(material);
                }
            }
            Totals(player, reward);
            return reward;
        }

        /// <summary>A Reward of one material added to the player, with the new totals.</summary>
        public static Msg.Reward ItemReward(PlayerState player, int itemId, int num)
        {
            Msg.Material material = player.GetMaterial(itemId);
            material.Num += num;
            Msg.Reward reward = new Msg.Reward { RewardLeaders = new List<Msg.LeaderInfo>(), RewardParts = new List<Msg.Part>(), RewardMaterials = new List<Msg.Material> { material } };
            Totals(player, reward);
            return reward;
        }

        /// <summary>The totals that DataPool.SetMsgReward sets from a Reward.</summary>
        public static void Totals(PlayerState player, Msg.Reward reward)
        {
            Msg.PlayerRes res = player.Info.PlayerRes;
            Msg.PlayerInfo info = player.Info.PlayerInfo;
            reward.Coin = res.Coin;
            reward.Food = res.Food;
            reward.Hammer = res.Hammer;
            reward.Money = res.Money;
            reward.PositionsIntegral = res.PositionsIntegral;
            reward.Strength = res.Strength;
            reward.CountryWarWoodNum = res.CountryWarWoodNum;
            reward.CountryWarOreNum = res.CountryWarOreNum;
            reward.CountrywarReservesNum = res.CountrywarReservesNum;
            reward.BoxKey = res.BoxKey;
            reward.FriendPoint = res.FriendPoint;
            reward.VipLevel = info.VipLevel;
            reward.VipExp = info.VipExp;
            reward.PlayerLV = info.Level;
            reward.Exp = info.Exp;
            reward.PumpkinLanternId = info.PumpkinLanternId;
            reward.TournamentStone = player.Info.TournamentInfo.TournamentStone;
            reward.TournamentGhost = player.Info.TournamentInfo.TournamentGhost;
        }

        /// <summary>A leader's Id is its type (leader table id), as the leader lists read it.</summary>
        public static Msg.LeaderInfo NewLeader(int type)
        {
            Msg.LeaderInfo leader = new Msg.LeaderInfo();
            leader.Id = type;
            leader.LeaderRealId = type;
            leader.AwakeLeaderId = type;
            leader.LeaderLevel = 1;
            leader.Star = 1;
            leader.AdvancedLv = 1;
            leader.AtkFormationProp = new Msg.LeaderAtkProp();
            return leader;
        }
    }
}
