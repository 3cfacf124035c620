/*
 * Drives the festival screens of a booted game world through clicks and direct messages, then
 * checks both what the UI shows and the player state held by m_world.Stand, which is always read
 * or written under Stand.Sync. Each test opens a screen from the main city, acts on it, asserts,
 * and closes what it opened. The class shares one world, so that close keeps the next test
 * starting from the city. Money and SetJade write the same value into the Stand player and into
 * the client's data pool, so both copies hold one amount whichever side reads it. Tests that
 * change shared data-pool lists or fields put them back in a finally block, so a failed assertion
 * does not leave the change behind.
 */
using System.Collections.Generic;
using System.IO;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// xunit builds one instance of this fixture and hands it to every test in FestivalScreenTests,
    /// so world state, money and screen state carry over from one test to the next.
    /// </summary>
    public class FestivalWorld : BootWorld
    {
        public FestivalWorld() : base(18200)
        {
        }
    }

    /// <summary>The festival screens from the main city, and the costs and limits their commands rest on.</summary>
    [Collection("world")]
    public class FestivalScreenTests : IClassFixture<FestivalWorld>
    {
        const string Four = "UIRoot/FourSacrifices";
        const string Hero = "UIRoot/ChineseNewYearUIManager/HeroSacrificeUIManager";
        const string Ann = "UIRoot/AnniversaryActivityUI";
        /// <summary>
        /// Cards is a prefix: Flip and the tests append a card index, giving card0, card1 and so
        /// on.
        /// </summary>
        const string Cards = Ann + "/Tab1Info/Grid/card";

        /// <summary>
        /// The shared world; its Stand holds the player record that the tests read and change under
        /// Stand.Sync.
        /// </summary>
        readonly FestivalWorld m_world;

        /// <summary>
        /// xunit makes a new instance of the test class for each test, so EnsureCity and
        /// ClearPrompts run before every test, not once for the class.
        /// </summary>
        public FestivalScreenTests(FestivalWorld world)
        {
            m_world = world;
            m_world.EnsureCity();
            ClearPrompts();
        }

        /// <summary>Prompts left by the boot or an earlier step would read as this one's.</summary>
        static void ClearPrompts()
        {
            // Every child of UIRoot named PopPrompt is destroyed; Object.Destroy is deferred by
            // Unity, so removing children while enumerating them does not disturb the loop.
            foreach (Transform child in Program.Find("UIRoot").transform)
            {
                if (child.name == "PopPrompt")
                {
                    Object.Destroy(child.gameObject);
                }
            }
            // One frame lets the deferred destruction take effect, so a later Prompted check
            // cannot see a prompt destroyed here.
            Host.RunFrame();
        }

        static bool Shows(string path)
        {
            // Polls with a limit of 600 and returns whether the path appeared, which is why
            // callers wrap it in Assert.True.
            return BootWorld.RunUntil(() => Program.Find(path) != null, 600);
        }

        /// <summary>True once a prompt starting with the text shows under UIRoot.</summary>
        static void Close(string path)
        {
            // Clicks the path and waits, with a limit of 30, for that object to be gone; the
            // wait's result is not checked, so Close itself never fails when the object stays.
            BootWorld.Click(path);
            BootWorld.RunUntil(() => Program.Find(path) == null, 30);
        }

        int Money
        {
            get
            {
                // Reads the Stand player's money, not the data pool's copy.
                lock (m_world.Stand.Sync)
                {
                    return m_world.Stand.Player.Info.PlayerRes.Money;
                }
            }
            set
            {
                lock (m_world.Stand.Sync)
                {
                    m_world.Stand.Player.Info.PlayerRes.Money = value;
                }
                // The data pool is written outside the lock; both copies get the same value, so
                // the screen and the Stand start from one amount.
                SingletonMgr.GetDataPool().PlayerRes.Money = value;
            }
        }

        /// <summary>Opening the festival takes today's login day; a shop goods is bought for its FestivalMall price.</summary>
        [Fact]
        public void FestivalTakesTheDayAndBuysInTheShop()
        {
            // 680 leaves room for the 30 the shop item costs.
            Money = 680;
            BootWorld.Click("UIRoot/BuildMainUI/LeftTopGrid/FourSacrifices");
            Assert.True(Shows(Four + "/DayGrid/DayItem/Geted"));
            lock (m_world.Stand.Sync)
            {
                // A single entry shows that opening the screen took exactly one login day.
                Assert.Single(m_world.Stand.Player.Info.FourSacrifices.LoginList);
            }
            Assert.True(Shows(Four + "/ShopContainer/ShopGrid/CenteShopItem"));
            // Money is read again after the screen opened, so anything opening changed is already
            // counted; from 680 untouched the expected result would be 650.
            int money = Money;
            BootWorld.Click(Four + "/ShopContainer/ShopGrid/CenteShopItem/BuyBtn");
            Assert.True(Shows(Four + "/ShopContainer/ShopGrid/CenteShopItem/Sold"));
            Assert.Equal(money - 30, Money);
            // The top bar's number must match the new amount as a string, so the UI was refreshed
            // and not only the data.
            Assert.Equal((money - 30).ToString(), BootWorld.Text("UIRoot/BuildMainUI/TopPos/moneyPos/money/num"));
            // Buying or opening may stack several award pops; each is closed in turn until none
            // remains before leaving the screen.
            while (Program.Find("UIRoot/PopGetAwards") != null)
            {
                Close("UIRoot/PopGetAwards/okBtn");
            }
            Close(Four + "/BackBtn");
        }

        /// <summary>Opened when the festival has closed, the screen builds no day and closes itself.</summary>
        [Fact]
        public void AClosedFestivalsScreenClosesItself()
        {
            // This is the live list, not a copy, so removing the festival's module makes
            // GetOpenActive's activity look closed to the screen.
            List<Msg.ServerActivityTimeModule> modules = SingletonMgr.GetDataPool().m_ServerActivityTimeModule;
            Msg.ServerActivityTimeModule festival = SingletonMgr.GetDataPool().GetOpenActive(ServerActivityIDEnum.FourSacrifices);
            modules.Remove(festival);
            try
            {
                // The screen is opened through JumpTo rather than the city button.
                SingletonMgr.GetJumpTo().ActivateUI(EUIType.enFourSacrifices, null);
                // With the festival closed, the object that shows up is FourSacrifices_Summe, not
                // the FourSacrifices path the other tests use.
                Assert.True(Shows("UIRoot/FourSacrifices_Summe"));
                Assert.Null(Program.Find("UIRoot/FourSacrifices_Summe/DayGrid/DayItem"));
                // Passing only if the screen goes away within 120 without any click proves it
                // closed itself.
                Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/FourSacrifices_Summe") == null, 120));
            }
            finally
            {
                // Adding the module back restores the festival for later tests even when an
                // assertion above failed.
                modules.Add(festival);
            }
        }

        /// <summary>A login day not yet reached (the festival's second, on its first) is refused through the boxes' command.</summary>
        [Fact]
        public void DayNotYetReachedIsRefused()
        {
            // The request is built and sent by hand with message id 10312, skipping any check the
            // screen would make, so the refusal checked below comes from whatever answers that
            // message.
            Msg.FourSacrificesAuxiliaryAward take = new Msg.FourSacrificesAuxiliaryAward();
            take.Type = 1;
            take.ActivityId = 102;
            MemoryStream body = new MemoryStream();
            Msg.FourSacrificesAuxiliaryAward.Serialize(body, take);
            SingletonMgr.GetHttpClient().SendMessage(10312, body);
            Assert.True(BootWorld.Prompted("服务器逻辑错误"));
            lock (m_world.Stand.Sync)
            {
                // Day 2 must still be missing from the login list, so the refusal changed nothing.
                Assert.DoesNotContain(2, m_world.Stand.Player.Info.FourSacrifices.LoginList);
            }
        }

        /// <summary>The stand-in refuses a goods the player can't pay for: it stays unsold and the gold stays.</summary>
        [Fact]
        public void ShopRefusesGoodsThePlayerCannotPayFor()
        {
            // The screen is opened before money drops to 10, so only the purchase meets the low
            // amount.
            BootWorld.Click("UIRoot/BuildMainUI/LeftTopGrid/FourSacrifices");
            Assert.True(Shows(Four + "/ShopContainer/ShopGrid/CenteShopItem"));
            Money = 10;
            // The third item of the shop grid (child index 2) is the one tried.
            GameObject jade = Program.Find(Four + "/ShopContainer/ShopGrid").transform.GetChild(2).gameObject;
            // GameObject.SendMessage calls OnClick on the button's components directly, the same
            // path a click takes.
            GUtil.FindGameObjectInChildren("BuyBtn", jade.transform).SendMessage("OnClick");
            Assert.True(BootWorld.Prompted("服务器逻辑错误"));
            // The item's Sold marker must stay inactive after the refusal.
            Assert.False(GUtil.FindGameObjectInChildren("Sold", jade.transform).activeSelf);
            Assert.Equal(10, Money);
            Close(Four + "/BackBtn");
        }

        /// <summary>A summon costs its gold, shows the cards drawn and counts toward the special box, which then opens.</summary>
        [Fact]
        public void SummonDrawsCardsAndTheBoxOpens()
        {
            // From 680, a summon costing 100 leaves the 580 checked below.
            Money = 680;
            BootWorld.Click("UIRoot/BuildMainUI/RightTop/ChineseNewYearButton");
            Assert.True(Shows(Hero + "/btn_Once"));
            BootWorld.Click(Hero + "/btn_Once");
            // The summon asks for confirmation in a PopWindow before anything is sent.
            BootWorld.Click("UIRoot/PopWindow/yesBtn");
            Assert.True(Shows(Hero + "/SupplicationCardUI/Grid/card0"));
            Assert.Equal(580, Money);
            // After one summon the special box shows one claim available.
            Assert.Equal("可领1次", BootWorld.Text(Hero + "/SpecialBox/SpecialProgress"));

            BootWorld.Click(Hero + "/SpecialBox/SpecialBoxGetBtn");
            // Claiming the box turns the count in the progress text from 1 to 0.
            Assert.True(BootWorld.RunUntil(() => BootWorld.Text(Hero + "/SpecialBox/SpecialProgress") == "可领0次"));
            Assert.True(Shows("UIRoot/PopGetAwards/Grid/award0"));
            Close("UIRoot/PopGetAwards/okBtn");
            Close(Hero + "/BackBtn");
        }

        /// <summary>A reached box opens for its giftbag and shows Geted; the box again, or one not reached, is refused.</summary>
        [Fact]
        public void ReachedBoxOpensOnceAndOneNotReachedIsRefused()
        {
            // Box state is reset on the Stand: no box taken yet, one added-award entry (key 0,
            // value 1) and no over-award, so the first box counts as reached and has not been
            // opened.
            lock (m_world.Stand.Sync)
            {
                Msg.SwearSacrificeInfo info = m_world.Stand.Player.Info.SwearSacrificeInfo;
                info.BoxInfos = new List<Msg.KamikiBoxInfo>();
                info.SwearHeroAddedAward = new List<Msg.ProtoHashInt2Int> { new Msg.ProtoHashInt2Int { Key = 0, Value = 1 } };
                info.SwearHeroAddedOverAward = new List<Msg.ProtoHashInt2Int>();
            }
            // The data pool gets the same reset so the screen draws the boxes from the same state
            // the Stand checks against.
            SingletonMgr.GetDataPool().mHeroKamikiBoxInfo = new List<Msg.KamikiBoxInfo>();
            SingletonMgr.GetDataPool().SwearHeroAddedAward2 = new List<Msg.ProtoHashInt2Int> { new Msg.ProtoHashInt2Int { Key = 0, Value = 1 } };
            SingletonMgr.GetDataPool().SwearHeroAddedOverAward2 = new List<Msg.ProtoHashInt2Int>();
            // The coin count is taken before any box opens; the end check expects exactly one
            // payout on top of it.
            int coin = m_world.Stand.Player.Info.PlayerRes.Coin;
            BootWorld.Click("UIRoot/BuildMainUI/RightTop/ChineseNewYearButton");
            BootWorld.Click(Hero + "/Grid/BoxItem");
            Assert.True(Shows(Hero + "/Grid/BoxItem/Geted"));
            Assert.True(Shows("UIRoot/PopGetAwards/Grid/award0"));
            Close("UIRoot/PopGetAwards/okBtn");
            // Each id is sent straight through GetClient with message id 10320.
            foreach (int box in new[] { 1, 2 })
            {
                // Prompts are cleared first so the prompt checked is this request's and not the
                // previous pass's.
                ClearPrompts();
                MemoryStream body = new MemoryStream();
                Msg.SacrificeBoxExchange.Serialize(body, new Msg.SacrificeBoxExchange { Id = box });
                SingletonMgr.GetClient().SendMessage(10320, body);
                Assert.True(BootWorld.Prompted("服务器逻辑错误"));
            }
            lock (m_world.Stand.Sync)
            {
                // A single recorded box and exactly 1000 more coin show that only the click paid
                // out and both direct requests were refused.
                Assert.Single(m_world.Stand.Player.Info.SwearSacrificeInfo.BoxInfos);
                Assert.Equal(coin + 1000, m_world.Stand.Player.Info.PlayerRes.Coin);
            }
            Close(Hero + "/BackBtn");
        }

        /// <summary>Without the gold of a summon the screen asks to recharge instead, and nothing is sent.</summary>
        [Fact]
        public void SummonWithoutTheCostIsRefused()
        {
            // 50 is below the 100 a summon costs.
            Money = 50;
            BootWorld.Click("UIRoot/BuildMainUI/RightTop/ChineseNewYearButton");
            Assert.True(Shows(Hero + "/btn_Once"));
            BootWorld.Click(Hero + "/btn_Once");
            Assert.Equal("当前判金不足，是否前往充值？", BootWorld.Pop("PopWindow", "noBtn"));
            // Money unchanged at 50 shows no summon was charged.
            Assert.Equal(50, Money);
            Close(Hero + "/BackBtn");
        }

        /// <summary>The first round of the day is free: the cards lie face down and the round runs.</summary>
        [Fact]
        public void CardGuessStartsARound()
        {
            // StartRound resets the day's rounds to zero, so this round is the free first one.
            StartRound();
            Assert.Equal("游戏进行中，点击手札进行翻牌~", BootWorld.Text(Ann + "/Tab1Info/warring"));
            lock (m_world.Stand.Sync)
            {
                // IsBrand true marks a running round, and GuessCardTimes moving from 0 to 1 counts
                // the round just started.
                Assert.True(m_world.Stand.Player.Info.Anniversary.GuessCard.IsBrand);
                Assert.Equal(1, m_world.Stand.Player.Info.Anniversary.GuessCard.GuessCardTimes);
            }
            Close(Ann + "/BackBtn");
        }

        /// <summary>A miss uses a flip and turns the pair down again, a match pays its row's item, and a miss with no flip left ends the round.</summary>
        [Fact]
        public void CardFlipsPayAMatchAndEndTheRoundOnTheLastMiss()
        {
            // The round's start pop is closed before any card is turned.
            StartRound();
            Close(Ann + "/AnniversaryActivityPop/mask");
            List<int> deck = m_world.Stand.Player.GuessDeck;
            // The indices pick pairs from the deck: twin is the other card with card 0's id, other
            // is the first card with a different id, and last is the last card matching neither.
            // For deck [5,7,5,9,7,9], twin=2, other=1 and last=5, so 0/1 misses, 0/2 matches and
            // 1/5 misses.
            int twin = deck.LastIndexOf(deck[0]);
            int other = deck.FindIndex(id => id != deck[0]);
            int last = deck.FindLastIndex(id => id != deck[0] && id != deck[other]);
            // The GuessCard row for card 0's id gives the item a match pays and its amount.
            TDStruct.GuessCard row = Tuner.Data.TDRoot.getTable("GuessCard").GetStruct<TDStruct.GuessCard>(deck[0]);
            Msg.Material item;
            lock (m_world.Stand.Sync)
            {
                item = m_world.Stand.Player.GetMaterial(row.ItemId);
            }
            // The item count before any flip; the end check expects it to grow by exactly
            // row.ItemNum.
            int had = item.Num;

            Assert.Contains("游戏继续（消耗一次天启次数）", Flip(0, other));
            // After the first miss, the Life sprite shows life01.
            Assert.Equal("life01", Program.Find(Ann + "/Tab1Info/Life").GetComponent<UISprite>().spriteName);
            Close(Ann + "/AnniversaryActivityPop/mask");
            // The missed card's Icon is gone, so the pair was turned face down again.
            Assert.Null(Program.Find(Cards + other + "/Icon"));
            Assert.Contains("领取奖励后", Flip(0, twin));
            Close(Ann + "/AnniversaryActivityPop/mask");
            // This miss uses the last flip, so the round ends instead of going on.
            Assert.Contains("本轮游戏结束", Flip(other, last));
            Close(Ann + "/AnniversaryActivityPop/mask");
            Assert.True(Shows(Ann + "/Tab1Info/Startbtn"));
            lock (m_world.Stand.Sync)
            {
                // The round is over: IsBrand is false and no flips remain.
                Assert.False(m_world.Stand.Player.Info.Anniversary.GuessCard.IsBrand);
                Assert.Equal(0, m_world.Stand.Player.Info.Anniversary.GuessCard.FlopNum);
                Assert.Equal(had + row.ItemNum, item.Num);
            }
            Close(Ann + "/BackBtn");
        }

        /// <summary>Turns two cards and returns the pop's text.</summary>
        static string Flip(int first, int second)
        {
            // The first card's Icon appearing shows it is face up before the second is clicked;
            // the caller must close the pop this leaves open.
            BootWorld.Click(Cards + first);
            Assert.True(Shows(Cards + first + "/Icon"));
            BootWorld.Click(Cards + second);
            Assert.True(Shows(Ann + "/AnniversaryActivityPop/Des"));
            return BootWorld.Text(Ann + "/AnniversaryActivityPop/Des");
        }

        void StartRound()
        {
            lock (m_world.Stand.Sync)
            {
                // IsBrand false and GuessCardTimes 0 make the next start the day's free first
                // round; both the Stand and the data pool are reset so they agree.
                m_world.Stand.Player.Info.Anniversary.GuessCard.IsBrand = false;
                m_world.Stand.Player.Info.Anniversary.GuessCard.GuessCardTimes = 0;
            }
            SingletonMgr.GetDataPool().mGuessCardList.IsBrand = false;
            SingletonMgr.GetDataPool().mGuessCardList.GuessCardTimes = 0;
            BootWorld.Click("UIRoot/BuildMainUI/Top/OneYearActivity");
            Assert.True(Shows(Ann + "/Tab1Info/Startbtn"));
            BootWorld.Click(Ann + "/Tab1Info/Startbtn");
            // Returns with the start pop still open; callers close it or leave the screen through
            // BackBtn.
            Assert.True(Shows(Ann + "/AnniversaryActivityPop/Des"));
        }

        /// <summary>Before any card list has come, the guess tab opens with no cards and the screen goes on to show its time.</summary>
        [Fact]
        public void TheGuessTabOpensWithoutACardList()
        {
            Msg.GuessCard cards = SingletonMgr.GetDataPool().mGuessCardList;
            // The card list is kept and set to null to stand for no list having arrived yet, then
            // put back in finally.
            SingletonMgr.GetDataPool().mGuessCardList = null;
            try
            {
                BootWorld.Click("UIRoot/BuildMainUI/Top/OneYearActivity");
                Assert.True(Shows(Ann + "/Tab1Info"));
                // Without a list, no card0 is built.
                Assert.Null(Program.Find(Cards + "0"));
                // A non-empty Time label shows the screen went on past the missing list.
                Assert.NotEmpty(BootWorld.Text(Ann + "/Time"));
            }
            finally
            {
                SingletonMgr.GetDataPool().mGuessCardList = cards;
            }
            Close(Ann + "/BackBtn");
        }

        /// <summary>A paid round the player can't afford is refused before it is asked for.</summary>
        [Fact]
        public void CardGuessWithoutTheCostIsRefused()
        {
            // GuessCardTimes 1 means the free round is used, so the next round costs money; only
            // the data pool is changed here because the refusal is expected before any request.
            SingletonMgr.GetDataPool().mGuessCardList.IsBrand = false;
            SingletonMgr.GetDataPool().mGuessCardList.GuessCardTimes = 1;
            Money = 10;
            BootWorld.Click("UIRoot/BuildMainUI/Top/OneYearActivity");
            Assert.True(Shows(Ann + "/Tab1Info/Startbtn/startlbl"));
            BootWorld.Click(Ann + "/Tab1Info/Startbtn");
            Assert.True(BootWorld.Prompted("判金不足"));
            // No AnniversaryActivityPop appearing shows the round never started.
            Assert.Null(Program.Find(Ann + "/AnniversaryActivityPop"));
            Close(Ann + "/BackBtn");
        }

        /// <summary>A jade draw spends one jade, wins a prize not yet won, and the record lists it.</summary>
        [Fact]
        public void JadeDrawWinsAPrizeAndRecordsIt()
        {
            // Three jade, so after one draw the count shown is 2.
            SetJade(3);
            BootWorld.Click("UIRoot/BuildMainUI/Top/OneYearActivity");
            Assert.True(Shows(Ann + "/TabGrid/TabItem2"));
            BootWorld.Click(Ann + "/TabGrid/TabItem2");
            // The number of prizes won so far; the new prize is expected at this index.
            int won = SingletonMgr.GetDataPool().mDrawlotteryList.Count;
            BootWorld.Click(Ann + "/Tab3Info/PlayBtn");
            BootWorld.Click("UIRoot/PopWindow/yesBtn");
            Assert.True(BootWorld.RunUntil(() => SingletonMgr.GetDataPool().mDrawlotteryList.Count == won + 1));
            Assert.Equal("2", BootWorld.Text(Ann + "/Tab3Info/Money"));
            BootWorld.Click(Ann + "/Tab3Info/CJJLbtn");
            // The record row's name ends with the id of the prize just won.
            Assert.True(Shows(Ann + "/Tab3Info/LotteryRecord/Grid/record" + SingletonMgr.GetDataPool().mDrawlotteryList[won]));
            Close(Ann + "/BackBtn");
        }

        /// <summary>Without a jade the draw is refused before it is asked for.</summary>
        [Fact]
        public void JadeDrawWithoutTheCostIsRefused()
        {
            SetJade(0);
            BootWorld.Click("UIRoot/BuildMainUI/Top/OneYearActivity");
            Assert.True(Shows(Ann + "/TabGrid/TabItem2"));
            BootWorld.Click(Ann + "/TabGrid/TabItem2");
            BootWorld.Click(Ann + "/Tab3Info/PlayBtn");
            Assert.True(BootWorld.Prompted("所需道具数量不足。"));
            // No confirmation PopWindow shows the draw stopped before asking.
            Assert.Null(Program.Find("UIRoot/PopWindow"));
            Close(Ann + "/BackBtn");
        }

        void SetJade(int num)
        {
            lock (m_world.Stand.Sync)
            {
                // Material 4101 is set on the Stand player and in the data pool to the same count.
                m_world.Stand.Player.GetMaterial(4101).Num = num;
            }
            SingletonMgr.GetDataPool().PlayerRes.SetMaterial(new Msg.Material { Id = 4101, Num = num });
        }
    }
}
