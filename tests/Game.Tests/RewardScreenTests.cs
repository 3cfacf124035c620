/*
 * Tests of the reward screens opened from the main city's buttons: tasks, sign-in, the growth
 * fund, ruins digging and recharge. Each test records a resource from the client's data pool and
 * acts by clicks or raw messages. It then checks the screen, the client value and the player Info
 * on the world's Stand, read under Stand.Sync. Back returns to the city between tests and
 * dismisses any events screen that appears. The growth fund test writes GrowthThingId on both
 * sides first. The recharge test switches CommonUseConfig.m_sdkType and restores it in a finally
 * block.
 */
using System.Collections.Generic;
using System.IO;
using Program = Player.Program;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Fixture world for this class; it only passes 18190 to the BootWorld constructor.
    /// </summary>
    public class RewardWorld : BootWorld
    {
        public RewardWorld() : base(18190)
        {
        }
    }

    /// <summary>Tasks and sign-in, operating events, ruins and recharge from the main city's buttons.</summary>
    [Collection("world")]
    public class RewardScreenTests : IClassFixture<RewardWorld>
    {
        const string Reward = "UIRoot/RewardUIManager";
        const string Notice = "UIRoot/NoticeUIManager";
        readonly RewardWorld m_world;

        public RewardScreenTests(RewardWorld world)
        {
            m_world = world;
            // Runs before every test, since each test gets a new instance over the shared fixture.
            m_world.EnsureCity();
        }

        /// <summary>
        /// Leaves the screen for the main city, as its back button does; the events screen that the
        /// city opens by itself on the first return is closed too.
        /// </summary>
        static void Back(string screen)
        {
            // Switches to the city through JumpTo's ActivateUI with EUIType.enBuild instead of
            // clicking a screen-specific button, so one helper serves every screen.
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild, null);
            Assert.True(BootWorld.RunUntil(() => Program.Find(screen) == null));
            // Uses a short limit of 10 and does not assert the result, since the events screen may
            // not appear; only when it does is its closing asserted.
            if (BootWorld.RunUntil(() => Program.Find(Notice) != null, 10))
            {
                BootWorld.Click(Notice + "/Close");
                Assert.True(BootWorld.RunUntil(() => Program.Find(Notice) == null));
            }
        }

        Msg.PlayerLoginGetInfoS2C Info
        {
            get { return m_world.Stand.Player.Info; }
        }

        [Fact]
        public void TakingATaskRewardPaysItAndTheNextTaskOfTheChainShows()
        {
            // The payout is checked on the coin label (BootWorld.Coin) as 800 more than this
            // starting value.
            int coin = SingletonMgr.GetDataPool().PlayerRes.Coin;
            BootWorld.Click("UIRoot/BuildMainUI/RightTop/Reward");
            BootWorld.Click(Reward + "/TaskUI/TaskTable/TaskItem/GetBtn");

            Assert.True(BootWorld.RunUntil(() => BootWorld.Text(BootWorld.Coin) == (coin + 800).ToString()));
            lock (m_world.Stand.Sync)
            {
                Assert.Contains(1, Info.PassedTargetTask);
            }
            // Task 1 must be recorded both in the server's PassedTargetTask and in the client's
            // CompletedTargetTask.
            Assert.Contains(1, SingletonMgr.GetDataPool().m_taskDataMgr.CompletedTargetTask);
            // Task 3 follows task 1 and is not done yet: no row can be taken now.
            List<string> rows = new List<string>();
            // Collects the Progress label of every child row of TaskTable in child order. Exactly
            // two rows are expected, reading 12/20 and 1/3.
            foreach (Transform row in Program.Find(Reward + "/TaskUI/TaskTable").transform)
            {
                rows.Add(row.Find("Progress").GetComponent<UILabel>().text);
            }
            Assert.Equal(new[] { "12/20", "1/3" }, rows);
            Assert.Null(Program.Find(Reward + "/TaskUI/TaskTable/TaskItem/GetBtn"));
            Back(Reward);
        }

        [Fact]
        public void AnUnfinishedTaskIsRefusedAndPaysNothing()
        {
            int coin = SingletonMgr.GetDataPool().PlayerRes.Coin;
            MemoryStream stream = new MemoryStream();
            // CommitTask for task 2 is sent raw, bypassing the task screen.
            Msg.CommitTask.Serialize(stream, new Msg.CommitTask { TaskId = 2 });
            SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.CommitTask, stream);

            Assert.True(BootWorld.Prompted(string.Format(MultiLanguageUtil.ConvertLanguage("服务器逻辑错误{0}"), (Msg.ErrorEnum)GameServer.CannotDo)));
            // A refused commit must leave both the client's coin and the server's PassedTargetTask
            // unchanged.
            Assert.Equal(coin, SingletonMgr.GetDataPool().PlayerRes.Coin);
            lock (m_world.Stand.Sync)
            {
                Assert.DoesNotContain(2, Info.PassedTargetTask);
            }
        }

        [Fact]
        public void SignInPaysTheMonthsFirstDayAndASecondClaimTheSameDayIsRefused()
        {
            int coin = SingletonMgr.GetDataPool().PlayerRes.Coin;
            BootWorld.Click("UIRoot/BuildMainUI/RightTop/Reward");
            BootWorld.Click(Reward + "/SignInTab");
            BootWorld.Click(Reward + "/SignInUI/SignInGrid/SignInItem/GetBtn");
            // The Got marker appearing is the sign that the claim was accepted; the coin label
            // must then read 300 more.
            Assert.True(BootWorld.RunUntil(() => Program.Find(Reward + "/SignInUI/SignInGrid/SignInItem/Got") != null));
            Assert.Equal((coin + 300).ToString(), BootWorld.Text(BootWorld.Coin));

            // The reopened tab knows no count and offers the day again; the stand-in refuses it.
            Back(Reward);
            BootWorld.Click("UIRoot/BuildMainUI/RightTop/Reward");
            BootWorld.Click(Reward + "/SignInTab");
            BootWorld.Click(Reward + "/SignInUI/SignInGrid/SignInItem/GetBtn");
            Assert.True(BootWorld.Prompted(string.Format(MultiLanguageUtil.ConvertLanguage("服务器逻辑错误{0}"), (Msg.ErrorEnum)GameServer.CannotDo)));
            // After the refused second claim the coin stays at the first payout of 300, and the
            // reopened row shows no Got marker.
            Assert.Equal((coin + 300).ToString(), BootWorld.Text(BootWorld.Coin));
            Assert.Null(Program.Find(Reward + "/SignInUI/SignInGrid/SignInItem/Got"));
            Back(Reward);
        }

        [Fact]
        public void GrowthFundPaysItsLevelOnceAndTheRowTurnsTaken()
        {
            // The fund is bought by a recharge, which the stand-ins never pay: this test's own call holds it.
            lock (m_world.Stand.Sync)
            {
                // Server and client both get GrowthThingId 140001 before the screen opens. The
                // server needs it to accept the claim, and the client needs it to show the fund
                // rows.
                Info.PlayerInfo.GrowthThingId = 140001;
            }
            SingletonMgr.GetDataPool().PlayerInfo.m_GrowthThingId = 140001;
            int money = SingletonMgr.GetDataPool().PlayerRes.Money;
            // The fund row is expected to pay 10 money and add level 10 to TakedGrowthRewardLevel.
            string row = Notice + "/TypeFinanceUI/ScrollView/ConditionTabel/ConditionActivityItem/GetBtn";
            BootWorld.Click("UIRoot/BuildMainUI/RightTop/NewActivityButton");
            BootWorld.Click(Notice + "/TabTable/TabItem88889");
            BootWorld.Click(row);

            Assert.True(BootWorld.RunUntil(() => BootWorld.Text(row + "/Label") == MultiLanguageUtil.ConvertLanguage("已领取")));
            Assert.False(Program.Find(row).GetComponent<UIButton>().isEnabled);
            Assert.Equal(money + 10, SingletonMgr.GetDataPool().PlayerRes.Money);
            lock (m_world.Stand.Sync)
            {
                Assert.Contains(10, Info.PlayerInfo.TakedGrowthRewardLevel);
            }
            // The fund lives on the events screen, so Back waits for NoticeUIManager to close.
            Back(Notice);
        }

        [Fact]
        public void DiggingARuinsSlotShowsItsItemAndTheDugSlotIgnoresClicks()
        {
            int wait = 0;
            string slot = "UIRoot/Ruins/MineGrid/RuinsMineItem1";
            // Runs Program.Execute's active command on the HuanShop button path before clicking
            // it; wait is passed by reference as the call requires.
            Program.Execute("active UIRoot/BuildMainUI/LeftTopGrid/HuanShop", ref wait);
            BootWorld.Click("UIRoot/BuildMainUI/LeftTopGrid/HuanShop");
            BootWorld.Click(slot);
            // A dug slot shows its reward item with Num 1 and has no Icon child left.
            Assert.True(BootWorld.RunUntil(() => BootWorld.Text(slot + "/ReWardItem/Num") == "1"));
            Assert.Null(Program.Find(slot + "/Icon"));
            int dug;
            lock (m_world.Stand.Sync)
            {
                // Records the RewardMap size and checks that slot key 1 is in it, so the second
                // click can be shown to add nothing.
                dug = Info.MineInfo.RewardMap.Count;
                Assert.Contains(Info.MineInfo.RewardMap, r => r.Key == 1);
            }

            BootWorld.Click(slot);
            // A predicate that is always false makes RunUntil a fixed pause of 30, giving any
            // reply to the second click time to arrive before the count is compared.
            BootWorld.RunUntil(() => false, 30);
            lock (m_world.Stand.Sync)
            {
                Assert.Equal(dug, Info.MineInfo.RewardMap.Count);
            }
            Back("UIRoot/Ruins");
        }

        [Fact]
        public void OrderingARechargeItemEndsCancelledAndGrantsNothing()
        {
            int money = SingletonMgr.GetDataPool().PlayerRes.Money;
            // The store runs on the iOS channel; the player's account panel is the development one's.
            CommonUseConfig.m_sdkType = ESdkType.enIOS;
            // The finally block restores enDevelopment even when a click or assertion throws,
            // because the static setting would otherwise carry into later tests.
            try
            {
                BootWorld.Click("UIRoot/BuildMainUI/Top/FirstRechage");
                BootWorld.Click("UIRoot/FirstRecharge/Btn");
                BootWorld.Click("UIRoot/VIPUIManager/RechargeGrid/RechargeItem");
                BootWorld.Click("UIRoot/PopWindow/yesBtn");
                // The purchase is expected to end in the localized cancelled prompt.
                Assert.True(BootWorld.Prompted(MultiLanguageUtil.ConvertLanguage("订单已取消")));
            }
            finally
            {
                CommonUseConfig.m_sdkType = ESdkType.enDevelopment;
            }
            // A fixed pause, then Money must be unchanged in both the client pool and the server's
            // PlayerRes.
            BootWorld.RunUntil(() => false, 30);
            Assert.Equal(money, SingletonMgr.GetDataPool().PlayerRes.Money);
            lock (m_world.Stand.Sync)
            {
                Assert.Equal(money, Info.PlayerRes.Money);
            }
            // Back waits for VIPUIManager, the screen the recharge flow ended on, to close.
            Back("UIRoot/VIPUIManager");
        }
    }
}
