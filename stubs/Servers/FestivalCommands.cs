// Stand-in game server's commands for festivals: each checks the game's tables, changes the state and builds its S2C from it.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Servers
{
    public static class FestivalCommands
    {
        /// <summary>Days a festival lasts when state.json leaves its dates to the stand-in.</summary>
        private const int FestivalDays = 30;
        /// <summary>FestivalActivity.reward_type of a login day, of the per-event box and of the daily box.</summary>
        private const int LoginDay = 1;
        private const int LimitBox = 6;
        private const int DailyBox = 7;
        /// <summary>swear_type ids pack the swear type and the draw count as type * 10000 + count.</summary>
        private const int SwearTimes = 10000;
        /// <summary>Luck one draw adds; a full meter (default_value 267) gives a SwearHeroLuck_Sacrifice hero.</summary>
        private const int LuckPerDraw = 10;
        /// <summary>CurStorageNum after a hero: the draws until the next sure one.</summary>
        private const int GuaranteeDraws = 10;
        /// <summary>KamikiBox_Sacrifice.type of the box paid by the accumulated draws.</summary>
        private const int SpecialBox = 4;
        /// <summary>Misses a card guess round allows: the tab's lives show two at most (life02).</summary>
        private const int Flops = 2;

        private static readonly Random s_random = new Random();
        /// <summary>Each player's festival shop, which the login info does not carry.</summary>
        private static readonly ConditionalWeakTable<PlayerState, Msg.FourSacrificesShop> s_shops = new ConditionalWeakTable<PlayerState, Msg.FourSacrificesShop>();

        /// <summary>The reply body of a command, or null when this file does not serve it.</summary>
        public static byte[] Apply(ServerHost host, Msg.CmdEnum cmd, byte[] body)
        {
            switch (cmd)
            {
                case Msg.CmdEnum.FourSacrificesLoginAward:
                    return LoginAward(host);
                case Msg.CmdEnum.FourSacrificesAuxiliaryAward:
                    return AuxiliaryAward(host, Msg.FourSacrificesAuxiliaryAward.Deserialize(body));
                case Msg.CmdEnum.GetFourShop:
                    return GetFourShop(host);
                case Msg.CmdEnum.RefFourShop:
                    return RefFourShop(host);
                case Msg.CmdEnum.BuyFourShopItem:
                    return BuyFourShopItem(host, Msg.BuyFourShopItem.Deserialize(body));
                case Msg.CmdEnum.SwearHeroSacrifice:
                    return SwearHeroSacrifice(host, Msg.SwearHeroSacrifice.Deserialize(body));
                case Msg.CmdEnum.SacrificeAddedAward:
                    return SacrificeAddedAward(host, Msg.SacrificeAddedAward.Deserialize(body));
                case Msg.CmdEnum.SacrificeBoxExchange:
                    return SacrificeBoxExchange(host, Msg.SacrificeBoxExchange.Deserialize(body));
                case Msg.CmdEnum.GuessCardOpen:
                    return GuessCardOpen(host, Msg.GuessCardOpen.Deserialize(body));
                case Msg.CmdEnum.GuessCardBuyTimes:
                    return GuessCardBuyTimes(host);
                case Msg.CmdEnum.AnniversaryJadeLuckDraw:
                    return JadeLuckDraw(host);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Festival dates that state.json leaves empty (or 0) open on the day the stand-in starts, at
        /// midnight of the server's clock, for FestivalDays days.
        /// </summary>
        public static void OpenToday(Msg.PlayerLoginGetInfoS2C info)
        {
            DateTime today = DateTime.UtcNow.AddHours(info.TimeZoneHours).Date;
            string begin = today.ToString("yyyy-MM-dd HH:mm:ss");
            string end = today.AddDays(FestivalDays).ToString("yyyy-MM-dd HH:mm:ss");
            foreach (Msg.ServerActivityTimeModule module in info.ServerActivityTimeModule)
            {
                if (string.IsNullOrEmpty(module.BeginTime))
                {
                    module.BeginTime = begin;
                    module.EndTime = end;
                }
            }
            foreach (Msg.NewYearActivityTime time in info.NewYearActivityTime)
            {
                if (string.IsNullOrEmpty(time.BeginTime))
                {
                    time.BeginTime = begin;
                    time.EndTime = end;
                }
            }
            if (info.AnniversaryTime != null && string.IsNullOrEmpty(info.AnniversaryTime.BeginTime))
            {
                info.AnniversaryTime.BeginTime = begin;
                info.AnniversaryTime.EndTime = end;
            }
            if (info.KamikiCardExchangeOpenTime == 0)
            {
                info.KamikiCardExchangeOpenTime = new DateTimeOffset(today.AddHours(-info.TimeZoneHours), TimeSpan.Zero).ToUnixTimeMilliseconds();
                info.KamikiCardExchangeEndTime = info.KamikiCardExchangeOpenTime + FestivalDays * 86400000L;
            }
        }

        /// <summary>The open four-sacrifices festival and its day, counted from 1 by calendar days.</summary>
        private static Msg.ServerActivityTimeModule OpenFestival(PlayerState player, out int day)
        {
            DateTime now = DateTime.UtcNow.AddHours(player.Info.TimeZoneHours);
            day = 0;
            foreach (Msg.ServerActivityTimeModule module in player.Info.ServerActivityTimeModule)
            {
                DateTime begin;
                DateTime end;
                if (module.Id == (int)ServerActivityIDEnum.FourSacrifices && DateTime.TryParse(module.BeginTime, out begin) && DateTime.TryParse(module.EndTime, out end) && now > begin && now < end)
                {
                    day = (now.Date - begin.Date).Days + 1;
                    return module;
                }
            }
            return null;
        }

        private static Msg.FourSacrifices Sacrifices(PlayerState player)
        {
            if (player.Info.FourSacrifices == null)
            {
                player.Info.FourSacrifices = new Msg.FourSacrifices { LoginList = new List<int>(), SixShopMap = new List<Msg.ProtoHashInt2Int>(), SevenShopMapMap = new List<Msg.ProtoHashInt2Int>() };
            }
            return player.Info.FourSacrifices;
        }

        /// <summary>The FestivalActivity row of the open festival with that reward_type and reward_get (0: any).</summary>
        private static int FestivalRow(TableFile rows, int activityId, int rewardType, int rewardGet)
        {
            foreach (int id in rows.Ids)
            {
                if (rows.GetInt(id, "Activity_ID") == activityId && rows.GetInt(id, "reward_type") == rewardType && (rewardGet == 0 || rows.GetInt(id, "reward_get") == rewardGet))
                {
                    return id;
                }
            }
            return 0;
        }

        /// <summary>Today's login day (a reward_type 1 row whose reward_get is the festival's day), once.</summary>
        private static byte[] LoginAward(ServerHost host)
        {
            PlayerState player = host.Player;
            TableFile rows = TableFile.Load(host.DataDir, "FestivalActivity");
            int day;
            Msg.ServerActivityTimeModule festival = OpenFestival(player, out day);
            Msg.FourSacrificesLoginAwardS2C s2c = new Msg.FourSacrificesLoginAwardS2C();
            int row = festival == null ? 0 : FestivalRow(rows, festival.IntValue, LoginDay, day);
            if (row == 0 || Sacrifices(player).LoginList.Contains(day))
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                Sacrifices(player).LoginList.Add(day);
                s2c.Reward = Commands.AddReward(host, rows.GetInt(row, "reward"));
                host.Game.PushPlayerRes();
            }
            s2c.FourSacrifices = Sacrifices(player);
            return GameServer.Bytes(s => Msg.FourSacrificesLoginAwardS2C.Serialize(s, s2c));
        }

        /// <summary>
        /// Type 1 takes a login day (ActivityId its row) that is reached and not yet taken; types 6
        /// and 7 buy that box for its need_pay gold, up to its times (the daily box's count is
        /// today's).
        /// </summary>
        private static byte[] AuxiliaryAward(ServerHost host, Msg.FourSacrificesAuxiliaryAward request)
        {
            PlayerState player = host.Player;
            TableFile rows = TableFile.Load(host.DataDir, "FestivalActivity");
            int day;
            Msg.ServerActivityTimeModule festival = OpenFestival(player, out day);
            Msg.FourSacrifices sacrifices = Sacrifices(player);
            int id = request.ActivityId;
            bool ours = festival != null && rows.Has(id) && rows.GetInt(id, "Activity_ID") == festival.IntValue && rows.GetInt(id, "reward_type") == request.Type;
            Msg.FourSacrificesAuxiliaryAwardS2C s2c = new Msg.FourSacrificesAuxiliaryAwardS2C();
            if (ours && request.Type == LoginDay)
            {
                int rowDay = rows.GetInt(id, "reward_get");
                if (rowDay > day || sacrifices.LoginList.Contains(rowDay))
                {
                    s2c.ErrCode = GameServer.CannotDo;
                }
                else
                {
                    sacrifices.LoginList.Add(rowDay);
                    s2c.Reward = Commands.AddReward(host, rows.GetInt(id, "reward"));
                }
            }
            else if (ours && (request.Type == LimitBox || request.Type == DailyBox))
            {
                List<Msg.ProtoHashInt2Int> bought = request.Type == LimitBox ? sacrifices.SixShopMap : sacrifices.SevenShopMapMap;
                Msg.ProtoHashInt2Int count = bought.Find(p => p.Key == id);
                int price = rows.GetInt(id, "need_pay");
                if ((count != null && count.Value >= rows.GetInt(id, "times")) || player.Info.PlayerRes.Money < price)
                {
                    s2c.ErrCode = GameServer.CannotDo;
                }
                else
                {
                    if (count == null)
                    {
                        count = new Msg.ProtoHashInt2Int { Key = id };
                        bought.Add(count);
                    }
                    count.Value++;
                    player.Info.PlayerRes.Money -= price;
                    s2c.Reward = Commands.AddReward(host, rows.GetInt(id, "reward"));
                }
            }
            else
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            if (s2c.ErrCode == 0)
            {
                host.Game.PushPlayerRes();
            }
            s2c.FourSacrifices = sacrifices;
            return GameServer.Bytes(s => Msg.FourSacrificesAuxiliaryAwardS2C.Serialize(s, s2c));
        }

        /// <summary>The festival shop: one goods of each FestivalMall row of the open festival, its count rolled in [NumMin, NumMax].</summary>
        private static Msg.FourSacrificesShop Shop(ServerHost host, bool roll)
        {
            PlayerState player = host.Player;
            Msg.FourSacrificesShop shop;
            if (s_shops.TryGetValue(player, out shop) && !roll)
            {
                return shop;
            }
            int day;
            Msg.ServerActivityTimeModule festival = OpenFestival(player, out day);
            TableFile mall = TableFile.Load(host.DataDir, "FestivalMall");
            shop = shop ?? new Msg.FourSacrificesShop();
            shop.ShopItems = new List<Msg.StoreGoods>();
            foreach (int id in mall.Ids)
            {
                if (festival != null && mall.GetInt(id, "Activity_ID") == festival.IntValue)
                {
                    int num = s_random.Next(mall.GetInt(id, "NumMin"), mall.GetInt(id, "NumMax") + 1);
                    shop.ShopItems.Add(new Msg.StoreGoods { Id = id, Num = num });
                }
            }
            s_shops.AddOrUpdate(player, shop);
            return shop;
        }

        private static byte[] GetFourShop(ServerHost host)
        {
            Msg.GetFourShopS2C s2c = new Msg.GetFourShopS2C();
            s2c.FourSacrificesShop = Shop(host, false);
            return GameServer.Bytes(s => Msg.GetFourShopS2C.Serialize(s, s2c));
        }

        /// <summary>A new roll of the shop for default_value 266's gold, up to default_value 265 times.</summary>
        private static byte[] RefFourShop(ServerHost host)
        {
            PlayerState player = host.Player;
            TableFile values = TableFile.Load(host.DataDir, "default_value");
            Msg.FourSacrificesShop shop = Shop(host, false);
            int price = values.GetInt(266, "value");
            Msg.RefFourShopS2C s2c = new Msg.RefFourShopS2C();
            if (shop.RefreshTimes >= values.GetInt(265, "value") || player.Info.PlayerRes.Money < price)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                player.Info.PlayerRes.Money -= price;
                shop.RefreshTimes++;
                shop = Shop(host, true);
            }
            s2c.LastMoney = player.Info.PlayerRes.Money;
            s2c.FourSacrificesShop = shop;
            return GameServer.Bytes(s => Msg.RefFourShopS2C.Serialize(s, s2c));
        }

        /// <summary>A goods of the shop not yet bought, for its FestivalMall Price in gold; the player gets Num of its item.</summary>
        private static byte[] BuyFourShopItem(ServerHost host, Msg.BuyFourShopItem request)
        {
            PlayerState player = host.Player;
            TableFile mall = TableFile.Load(host.DataDir, "FestivalMall");
            Msg.FourSacrificesShop shop = Shop(host, false);
            Msg.StoreGoods goods = shop.ShopItems.Find(g => g.Id == request.ItemId);
            int price = mall.GetInt(request.ItemId, "Price");
            Msg.BuyFourShopItemS2C s2c = new Msg.BuyFourShopItemS2C();
            if (goods == null || goods.IsBuy || player.Info.PlayerRes.Money < price)
            {
                s2c.ErrCode = GameServer.CannotDo;
            }
            else
            {
                player.Info.PlayerRes.Money -= price;
                goods.IsBuy = true;
                s2c.Reward = Commands.ItemReward(host.Player, mall.GetInt(request.ItemId, "id"), goods.Num);
                host.Game.PushPlayerRes();
            }
            s2c.LastMoney = player.Info.PlayerRes.Money;
            s2c.FourSacrificesShop = shop;
            return GameServer.Bytes(s => Msg.BuyFourShopItemS2C.Serialize(s, s2c));
        }

        private static Msg.SwearSacrificeInfo SwearInfo(PlayerState player)
        {
            if (player.Info.SwearSacrificeInfo == null)
            {
                player.Info.SwearSacrificeInfo = new Msg.SwearSacrificeInfo();
            }
            Msg.SwearSacrificeInfo info = player.Info.SwearSacrificeInfo;
            info.BoxInfos = info.BoxInfos ?? new List<Msg.KamikiBoxInfo>();
            info.SwearHeroAddedAward = info.SwearHeroAddedAward ?? new List<Msg.ProtoHashInt2Int>();
            info.SwearHeroAddedOverAward = info.SwearHeroAddedOverAward ?? new List<Msg.ProtoHashInt2Int>();
            return info;
        }

        /// <summary>The SwearInfo of the reply, from the player's SwearSacrificeInfo.</summary>
        private static Msg.SwearInfo ReplyInfo(Msg.SwearSacrificeInfo info)
        {
            return new Msg.SwearInfo
            {
                BoxInfos = info.BoxInfos,
                SwearHeroAddedAward = info.SwearHeroAddedAward,
                SwearHeroAddedOverAward = info.SwearHeroAddedOverAward,
                KamikiLuck = info.KamikiLuck,
                CurStorageNum = info.CurStorageNum,
            };
        }

        /// <summary>The id of a weighted pick among the rows that match.</summary>
        private static int Pick(TableFile table, Predicate<int> match)
        {
            List<int> ids = new List<int>();
            int total = 0;
            foreach (int id in table.Ids)
            {
                if (match(id))
                {
                    ids.Add(id);
                    total += table.GetInt(id, "weight");
                }
            }
            int roll = total > 0 ? s_random.Next(total) : 0;
            foreach (int id in ids)
            {
                roll -= table.GetInt(id, "weight");
                if (roll < 0)
                {
                    return id;
                }
            }
            return 0;
        }

        /// <summary>
        /// A summon of the swear_type_Sacrifice row: its material (one per draw) or its gold price.
        /// Each draw picks from SwearHeroStorage_Sacrifice (storageID the swear type) and adds luck;
        /// a full meter or the last of CurStorageNum draws gives a SwearHeroLuck_Sacrifice hero
        /// instead and starts both again. Draws count toward the special box.
        /// </summary>
        private static byte[] SwearHeroSacrifice(ServerHost host, Msg.SwearHeroSacrifice request)
        {
            PlayerState player = host.Player;
            TableFile types = TableFile.Load(host.DataDir, "swear_type_Sacrifice");
            TableFile storage = TableFile.Load(host.DataDir, "SwearHeroStorage_Sacrifice");
            TableFile luck = TableFile.Load(host.DataDir, "SwearHeroLuck_Sacrifice");
            int maxLuck = TableFile.Load(host.DataDir, "default_value").GetInt(267, "value");
            int swearType = request.Type / SwearTimes;
            int count = request.Type % SwearTimes;
            int materialId = types.GetInt(request.Type, "MaterialId");
            int price = types.GetInt(request.Type, "price");
            Msg.Material material = materialId == 0 ? null : player.Info.Materials.Find(m => m.Id == materialId && m.Num > 0);
            Msg.SwearHeroSacrificeS2C s2c = new Msg.SwearHeroSacrificeS2C();
            s2c.Item = new List<Msg.Item>();
            s2c.CostMaterials = new List<Msg.Material>();
            Msg.SwearSacrificeInfo info = SwearInfo(player);
            if (!types.Has(request.Type) || count == 0 || (material == null && player.Info.PlayerRes.Money < price))
            {
                s2c.ErrorCode = GameServer.CannotDo;
            }
            else
            {
                if (material != null)
                {
                    material.Num -= Math.Min(material.Num, count);
                    s2c.CostMaterials.Add(material);
                }
                else
                {
                    player.Info.PlayerRes.Money -= price;
                }
                for (int i = 0; i < count; i++)
                {
                    info.KamikiLuck += LuckPerDraw;
                    info.CurStorageNum--;
                    int hero = info.KamikiLuck >= maxLuck || info.CurStorageNum <= 0 ? Pick(luck, id => luck.GetInt(id, "swearType") == swearType) : 0;
                    if (hero != 0)
                    {
                        info.KamikiLuck = 0;
                        info.CurStorageNum = GuaranteeDraws;
                        s2c.Item.Add(HeroItem(player, luck.GetInt(hero, "LeaderID")));
                        continue;
                    }
                    int row = Pick(storage, id => storage.GetInt(id, "storageID") == swearType);
                    if (row != 0)
                    {
                        Msg.Material got = new Msg.Material { Id = storage.GetInt(row, "item_id"), Num = storage.GetInt(row, "item_num") };
                        player.GetMaterial(got.Id).Num += got.Num;
                        s2c.Item.Add(new Msg.Item { ItemId = got.Id, Material = got });
                    }
                }
                Msg.ProtoHashInt2Int added = info.SwearHeroAddedAward.Find(p => p.Key == swearType);
                if (added == null)
                {
                    added = new Msg.ProtoHashInt2Int { Key = swearType };
                    info.SwearHeroAddedAward.Add(added);
                }
                added.Value += count;
                host.Game.PushPlayerRes();
            }
            s2c.CurCoin = player.Info.PlayerRes.Coin;
            s2c.CurMoney = player.Info.PlayerRes.Money;
            s2c.SwearInfo = ReplyInfo(info);
            return GameServer.Bytes(s => Msg.SwearHeroSacrificeS2C.Serialize(s, s2c));
        }

        /// <summary>A hero as the summon's Item: a new leader, or the leader the player already has.</summary>
        private static Msg.Item HeroItem(PlayerState player, int leaderId)
        {
            Msg.LeaderInfo leader = player.Info.Leaders.Find(l => l.Id == leaderId);
            if (leader == null)
            {
                leader = Commands.NewLeader(leaderId);
                player.Info.Leaders.Add(leader);
            }
            return new Msg.Item { ItemId = leaderId, Leader = leader };
        }

        /// <summary>
        /// The special box (KamikiBox_Sacrifice type 4 of KamikiBoxType 9): its giftbag reward once
        /// for each swearValue draws counted; the counted draws move to the over count.
        /// </summary>
        private static byte[] SacrificeAddedAward(ServerHost host, Msg.SacrificeAddedAward request)
        {
            PlayerState player = host.Player;
            TableFile boxes = TableFile.Load(host.DataDir, "KamikiBox_Sacrifice");
            Msg.SwearSacrificeInfo info = SwearInfo(player);
            int box = SpecialBoxRow(boxes);
            Msg.ProtoHashInt2Int added = info.SwearHeroAddedAward.Find(p => p.Key == request.Type);
            int step = boxes.GetInt(box, "swearValue");
            int times = added == null || step == 0 ? 0 : added.Value / step;
            if (times == 0)
            {
                // The reply has no error code: a refused claim carries no reward.
                return null;
            }
            Msg.SacrificeAddedAwardS2C s2c = new Msg.SacrificeAddedAwardS2C();
            for (int i = 0; i < times; i++)
            {
                s2c.Reward = Commands.AddReward(host, boxes.GetInt(box, "giftbag"));
            }
            added.Value -= times * step;
            Msg.ProtoHashInt2Int over = info.SwearHeroAddedOverAward.Find(p => p.Key == request.Type);
            if (over == null)
            {
                over = new Msg.ProtoHashInt2Int { Key = request.Type };
                info.SwearHeroAddedOverAward.Add(over);
            }
            over.Value += times;
            s2c.SwearHeroInfo = ReplyInfo(info);
            host.Game.PushPlayerRes();
            return GameServer.Bytes(s => Msg.SacrificeAddedAwardS2C.Serialize(s, s2c));
        }

        /// <summary>The special box's row: type 4 of KamikiBoxType 9.</summary>
        private static int SpecialBoxRow(TableFile boxes)
        {
            int box = 0;
            foreach (int id in boxes.Ids)
            {
                if (boxes.GetInt(id, "type") == SpecialBox && boxes.GetInt(id, "KamikiBoxType") == 9)
                {
                    box = id;
                }
            }
            return box;
        }

        /// <summary>
        /// A grid box (KamikiBox_Sacrifice other than type 4) once its swearValue draws are counted as
        /// the screen's 累计祈愿 counts them (the draws the special box has not taken, and its
        /// swearValue for each it has): its giftbag reward, once.
        /// </summary>
        private static byte[] SacrificeBoxExchange(ServerHost host, Msg.SacrificeBoxExchange request)
        {
            PlayerState player = host.Player;
            TableFile boxes = TableFile.Load(host.DataDir, "KamikiBox_Sacrifice");
            Msg.SwearSacrificeInfo info = SwearInfo(player);
            int id = request.Id;
            int step = boxes.GetInt(SpecialBoxRow(boxes), "swearValue");
            int draws = 0;
            info.SwearHeroAddedAward.ForEach(p => draws += p.Value);
            info.SwearHeroAddedOverAward.ForEach(p => draws += p.Value * step);
            if (!boxes.Has(id) || boxes.GetInt(id, "type") == SpecialBox || draws < boxes.GetInt(id, "swearValue") || info.BoxInfos.Exists(b => b.PrimaryKeyId == id))
            {
                // The reply's handler reads no error code: a refused box fails as a command.
                return null;
            }
            Msg.SacrificeBoxExchangeS2C s2c = new Msg.SacrificeBoxExchangeS2C();
            s2c.BoxInfio = new Msg.KamikiBoxInfo { PrimaryKeyId = id };
            info.BoxInfos.Add(s2c.BoxInfio);
            s2c.Reward = Commands.AddReward(host, boxes.GetInt(id, "giftbag"));
            s2c.CurMoney = player.Info.PlayerRes.Money;
            s2c.Luck = info.KamikiLuck;
            host.Game.PushPlayerRes();
            return GameServer.Bytes(s => Msg.SacrificeBoxExchangeS2C.Serialize(s, s2c));
        }

        /// <summary>
        /// Starts a round of the card guess: the day's GuessCardTimes-th price of default_value 230
        /// (value4) in gold, while rounds are left; the cards (one pair of each GuessCard row, kept in
        /// GuessDeck) lie face down, with Flops misses allowed.
        /// </summary>
        private static byte[] GuessCardBuyTimes(ServerHost host)
        {
            PlayerState player = host.Player;
            TableFile values = TableFile.Load(host.DataDir, "default_value");
            Msg.GuessCard card = player.Info.Anniversary.GuessCard;
            List<int> prices = values.GetIntList(230, "value4");
            Msg.GuessCardBuyTimesS2C s2c = new Msg.GuessCardBuyTimesS2C();
            if (card.IsBrand || card.GuessCardTimes >= prices.Count || player.Info.PlayerRes.Money < prices[card.GuessCardTimes])
            {
                s2c.ErrCode = GameServer.CannotDo;
                return GameServer.Bytes(s => Msg.GuessCardBuyTimesS2C.Serialize(s, s2c));
            }
            int price = prices[card.GuessCardTimes];
            player.Info.PlayerRes.Money -= price;
            card.GuessCardTimes++;
            card.IsBrand = true;
            card.CardIndex = 0;
            card.FlopNum = Flops;
            card.GuessCardItemIds = new List<int>();
            card.CanGuessCardItemIds = new List<int>();
            player.GuessDeck = new List<int>();
            // Shuffled by the day's round number, so that a script replays the same deal.
            Random deal = new Random(card.GuessCardTimes);
            foreach (int id in TableFile.Load(host.DataDir, "GuessCard").Ids)
            {
                card.GuessCardItemIds.Add(0);
                card.GuessCardItemIds.Add(0);
                card.CanGuessCardItemIds.Add(id);
                player.GuessDeck.Insert(deal.Next(player.GuessDeck.Count + 1), id);
                player.GuessDeck.Insert(deal.Next(player.GuessDeck.Count + 1), id);
            }
            s2c.GuessCard = card;
            s2c.Cost = new Msg.Cost { Money = price, Materials = new List<Msg.Material>() };
            return GameServer.Bytes(s => Msg.GuessCardBuyTimesS2C.Serialize(s, s2c));
        }

        /// <summary>
        /// Turns a face-down card of the round dealt. The first of a pair stays up, kept in CardIndex;
        /// the second settles the pair: a match pays the row's item and both stay up, a miss shows
        /// both in the reply, turns them down again and uses a flip. The round ends when every pair
        /// is won or no flip is left, with all cards shown.
        /// </summary>
        private static byte[] GuessCardOpen(ServerHost host, Msg.GuessCardOpen request)
        {
            PlayerState player = host.Player;
            Msg.GuessCard card = player.Info.Anniversary.GuessCard;
            List<int> faces = card.GuessCardItemIds;
            int index = request.Index;
            int first = card.CardIndex;
            Msg.GuessCardOpenS2C s2c = new Msg.GuessCardOpenS2C();
            if (!card.IsBrand || index < 0 || index >= faces.Count || faces[index] != 0)
            {
                s2c.ErrCode = GameServer.CannotDo;
                return GameServer.Bytes(s => Msg.GuessCardOpenS2C.Serialize(s, s2c));
            }
            // The card at CardIndex waits for its pair while it is up and its twin is down.
            s2c.IsSettlement = faces[first] != 0 && faces.FindAll(id => id == faces[first]).Count == 1;
            faces[index] = player.GuessDeck[index];
            bool missed = s2c.IsSettlement && faces[first] != faces[index];
            if (!s2c.IsSettlement)
            {
                card.CardIndex = index;
            }
            else if (!missed)
            {
                TableFile rows = TableFile.Load(host.DataDir, "GuessCard");
                Commands.ItemReward(player, rows.GetInt(faces[index], "ItemId"), rows.GetInt(faces[index], "ItemNum"));
                card.IsBrand = faces.Contains(0);
            }
            else if (--card.FlopNum <= 0)
            {
                card.IsBrand = false;
                card.GuessCardItemIds = new List<int>(player.GuessDeck);
            }
            s2c.GuessCard = card;
            byte[] reply = GameServer.Bytes(s => Msg.GuessCardOpenS2C.Serialize(s, s2c));
            if (missed && card.IsBrand)
            {
                faces[first] = 0;
                faces[index] = 0;
            }
            return reply;
        }

        /// <summary>
        /// One jade draw for default_value 231's value4 (item id, count): a DrawLottery row not yet
        /// won, each equally likely; its item is added.
        /// </summary>
        private static byte[] JadeLuckDraw(ServerHost host)
        {
            PlayerState player = host.Player;
            TableFile lottery = TableFile.Load(host.DataDir, "DrawLottery");
            List<int> cost = TableFile.Load(host.DataDir, "default_value").GetIntList(231, "value4");
            List<int> won = player.Info.Anniversary.ItemId;
            List<int> left = new List<int>(lottery.Ids).FindAll(id => !won.Contains(id));
            Msg.Material jade = player.Info.Materials.Find(m => m.Id == cost[0]);
            Msg.AnniversaryJadeLuckDrawS2C s2c = new Msg.AnniversaryJadeLuckDrawS2C();
            if (left.Count == 0 || jade == null || jade.Num < cost[1])
            {
                s2c.ErrCode = GameServer.CannotDo;
                return GameServer.Bytes(s => Msg.AnniversaryJadeLuckDrawS2C.Serialize(s, s2c));
            }
            jade.Num -= cost[1];
            s2c.ItemIndex = left[s_random.Next(left.Count)];
            won.Add(s2c.ItemIndex);
            s2c.Cost = new Msg.Cost { Money = 0, Materials = new List<Msg.Material> { new Msg.Material { Id = cost[0], Num = cost[1] } } };
            s2c.Reward = Commands.ItemReward(host.Player, lottery.GetInt(s2c.ItemIndex, "Item_ID"), lottery.GetInt(s2c.ItemIndex, "Item_num"));
            host.Game.PushPlayerRes();
            return GameServer.Bytes(s => Msg.AnniversaryJadeLuckDrawS2C.Serialize(s, s2c));
        }
    }
}
