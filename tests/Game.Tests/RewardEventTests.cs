/*
 * Tests that claim rewards from the events screen's rows and from the hero recall screen. Each
 * test reads a resource from the client's data pool and then acts, either by clicking UI paths or
 * by sending raw requests through Send. It waits with RunUntil and then checks three things: the
 * row's label and button, the client's resource value, and the player Info on the world's Stand,
 * which is read under Stand.Sync. One RewardEventWorld serves every test in the class, while xUnit
 * builds a new test instance per test, so the constructor calls EnsureCity before each one.
 */
using System.IO;
using Program = Player.Program;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Fixture world for this class; it only passes 18260 to the BootWorld constructor.
    /// </summary>
    public class RewardEventWorld : BootWorld
    {
        public RewardEventWorld() : base(18260)
        {
        }
    }

    /// <summary>The events screen's claim rows (10093) and the hero recall screen.</summary>
    [Collection("world")]
    public class RewardEventTests : IClassFixture<RewardEventWorld>
    {
        const string Notice = "UIRoot/NoticeUIManager";
        const string Recall = "UIRoot/HeroRecallUI";
        readonly RewardEventWorld m_world;

        public RewardEventTests(RewardEventWorld world)
        {
            m_world = world;
            // Runs before every test, because xUnit creates a new RewardEventTests for each test
            // while sharing one m_world.
            m_world.EnsureCity();
        }

        /// <summary>Closes the events screen, and the one the city opens by itself on its first return.</summary>
        static void CloseNotice()
        {
            // Loops rather than closing once, because dismissing one events screen can be followed
            // by another. The loop ends on the first RunUntil call that returns false within its
            // limit of 30.
            while (BootWorld.RunUntil(() => Program.Find(Notice) != null, 30))
            {
                BootWorld.Click(Notice + "/Close");
                // Waits for the screen to go before checking again; without it, the next pass
                // could find and click the same closing screen.
                BootWorld.RunUntil(() => Program.Find(Notice) == null, 30);
            }
        }

        static void Send(int cmd, System.Action<Stream> serialize)
        {
            // The callback writes the message body into a fresh stream, which goes to the client
            // with cmd. This lets a test send requests that the screen's own buttons would not
            // allow.
            MemoryStream stream = new MemoryStream();
            serialize(stream);
            SingletonMgr.GetClient().SendMessage(cmd, stream);
        }

        /// <summary>
        /// The player's record held by the world's Stand; every read of it in these tests holds
        /// Stand.Sync.
        /// </summary>
        Msg.PlayerLoginGetInfoS2C Info
        {
            get { return m_world.Stand.Player.Info; }
        }

        [Fact]
        public void AnEventRowPaysItsRewardAndTurnsTaken()
        {
            // Coin is taken before any click, so row 9101's payout can be checked as exactly 500
            // more.
            int coin = SingletonMgr.GetDataPool().PlayerRes.Coin;
            string row = Notice + "/Type1UI1/ConditionTabel/ConditionActivityItem9101/GetBtn";
            // Clears any events screen first, so the click on NewActivityButton opens it fresh
            // from the city.
            CloseNotice();
            BootWorld.Click("UIRoot/BuildMainUI/RightTop/NewActivityButton");
            BootWorld.Click(Notice + "/TabTable/TabItem00003");
            BootWorld.Click(row);

            // A taken row shows the localized taken text, and its button is checked below as
            // disabled so it cannot be claimed twice from the UI.
            Assert.True(BootWorld.RunUntil(() => BootWorld.Text(row + "/Label") == MultiLanguageUtil.ConvertLanguage("已领取")));
            Assert.False(Program.Find(row).GetComponent<UIButton>().isEnabled);
            Assert.Equal(coin + 500, SingletonMgr.GetDataPool().PlayerRes.Coin);
            lock (m_world.Stand.Sync)
            {
                Assert.Contains(9101, Info.PlayerActivity.TakenId);
            }
            // Leaves the city without the events screen for the next test.
            CloseNotice();
        }

        [Fact]
        public void AnEventRowTakenBeforeIsRefused()
        {
            // The first claim of 9102 is sent directly. The wait until the client's progress lists
            // 9102 makes sure the second send below is a duplicate rather than a race with the
            // first.
            Send((int)Msg.CmdEnum.TakeActivityReward, s => Msg.TakeActivityReward.Serialize(s, new Msg.TakeActivityReward { ActivityId = 9102 }));
            Assert.True(BootWorld.RunUntil(() => SingletonMgr.GetDataPool().m_activityDataMgr.m_ActivityProgressData.TakenId.Contains(9102)));
            int food = SingletonMgr.GetDataPool().PlayerRes.Food;

            Send((int)Msg.CmdEnum.TakeActivityReward, s => Msg.TakeActivityReward.Serialize(s, new Msg.TakeActivityReward { ActivityId = 9102 }));
            // The refusal is recognised by the prompt text carrying GameServer.CannotDo as a
            // Msg.ErrorEnum; food is captured before this second claim and must not move.
            Assert.True(BootWorld.Prompted(string.Format(MultiLanguageUtil.ConvertLanguage("服务器逻辑错误{0}"), (Msg.ErrorEnum)GameServer.CannotDo)));
            Assert.Equal(food, SingletonMgr.GetDataPool().PlayerRes.Food);
        }

        [Fact]
        public void AHeroRecallRowPaysItsRewardAndTheScreenCloses()
        {
            int food = SingletonMgr.GetDataPool().PlayerRes.Food;
            // Row Type1Item3 is expected to pay 200 food and add 3 to DayRewardList.
            string row = Recall + "/ItemGrid/Type1Item3/GetBtn";
            BootWorld.Click("UIRoot/BuildMainUI/LeftTopGrid/HeroReCall");
            BootWorld.Click(row);

            Assert.True(BootWorld.RunUntil(() => BootWorld.Text(row + "/Label") == MultiLanguageUtil.ConvertLanguage("已领取")));
            Assert.Equal(food + 200, SingletonMgr.GetDataPool().PlayerRes.Food);
            lock (m_world.Stand.Sync)
            {
                Assert.Contains(3, Info.RegressionActivityInfo.DayRewardList);
            }
            BootWorld.Click(Recall + "/Close");
            Assert.True(BootWorld.RunUntil(() => Program.Find(Recall) == null));
        }

        [Fact]
        public void AHeroRecallRowShortOfPointsIsRefused()
        {
            BootWorld.Click("UIRoot/BuildMainUI/LeftTopGrid/HeroReCall");
            // Row 2 shows 30 of 50 points with its button disabled, so the claim below has to be
            // sent raw.
            Assert.Equal("30/50", BootWorld.Text(Recall + "/ItemGrid/Type1Item2/Condition"));
            Assert.False(Program.Find(Recall + "/ItemGrid/Type1Item2/GetBtn").GetComponent<UIButton>().isEnabled);

            // Sends a RegressionActivityAward for Id 2 under the command
            // MSG_ResponseRecallInfoS2C. It must be refused, and 2 must stay out of
            // IntegralRewardList.
            Send((int)ServerResponseMsgType.MSG_ResponseRecallInfoS2C, s => Msg.RegressionActivityAward.Serialize(s, new Msg.RegressionActivityAward { Id = 2 }));
            Assert.True(BootWorld.Prompted(string.Format(MultiLanguageUtil.ConvertLanguage("服务器逻辑错误{0}"), (Msg.ErrorEnum)GameServer.CannotDo)));
            lock (m_world.Stand.Sync)
            {
                Assert.DoesNotContain(2, Info.RegressionActivityInfo.IntegralRewardList);
            }
            BootWorld.Click(Recall + "/Close");
            Assert.True(BootWorld.RunUntil(() => Program.Find(Recall) == null));
        }
    }
}
