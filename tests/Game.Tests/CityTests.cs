using System;
using System.IO;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CityWorld : BootWorld
    {
        public CityWorld() : base(18240)
        {
        }
    }

    /// <summary>
    /// Shares the "world" collection with BootTests, so xUnit never runs the two classes at the
    /// same time over the one static client.
    /// </summary>
    [Collection("world")]
    public class CityTests : IClassFixture<CityWorld>
    {
        const string City = "UIRoot/BuildMainUI";
        const string Rename = "UIRoot/ChangePlayerName";
        readonly CityWorld m_world;

        public CityTests(CityWorld world)
        {
            m_world = world;
        }

        /// <summary>
        /// Ignores the wait count that Execute reports; callers that need a reply to arrive poll
        /// with RunUntil instead.
        /// </summary>
        static void Run(string line)
        {
            int wait = 0;
            Program.Execute(line, ref wait);
        }

        /// <summary>The overview, opened from the city's player info, then its rename window.</summary>
        void OpenRename()
        {
            m_world.EnsureCity();
            // No frame runs between these clicks, so the assertion expects both windows to exist
            // as soon as Execute returns.
            Run("click " + City + "/PlayerInfoUI");
            Run("click " + City + "/MainPandectUI/Changename");
            Assert.NotNull(Program.Find(Rename));
        }

        /// <summary>The newest prompt's text.</summary>
        static string LastPrompt()
        {
            // Walks the children from the last one back, so the newest PopPrompt wins. For
            // example, with [BuildMainUI, PopPrompt a, PopPrompt b] it returns b's text, and with
            // no PopPrompt it returns null.
            Transform root = Program.Find("UIRoot").transform;
            for (int i = root.childCount - 1; i >= 0; i--)
            {
                if (root.GetChild(i).name == "PopPrompt")
                {
                    return root.GetChild(i).Find("content").GetComponent<UILabel>().text;
                }
            }
            return null;
        }

        Msg.PlayerLoginGetInfoS2C Player
        {
            get { return m_world.Stand.Player.Info; }
        }

        [Fact]
        public void OverviewShowsThePlayerAndARenameCostsGoldAndShowsTheNewName()
        {
            OpenRename();
            int money;
            lock (m_world.Stand.Sync)
            {
                money = Player.PlayerRes.Money;
                Assert.Equal(Player.PlayerInfo.UName, BootWorld.Text(City + "/MainPandectUI/name"));
                // The troops label is Strength over a fixed 120; a Strength of 85 must show
                // "85/120".
                Assert.Equal(Player.PlayerRes.Strength + "/120", BootWorld.Text(City + "/MainPandectUI/troops/Label"));
            }
            Assert.Equal("100", BootWorld.Text(Rename + "/cost"));
            Run("type " + Rename + "/nameInput Renamed");
            Run("click " + Rename + "/sureBtn");
            // Both the new name and the money drop arrive with the server's reply, so they are
            // polled rather than read at once.
            Assert.True(BootWorld.RunUntil(() => BootWorld.Text(City + "/MainPandectUI/name") == "Renamed"));
            Assert.Null(Program.Find(Rename));
            Assert.True(BootWorld.RunUntil(() => SingletonMgr.GetDataPool().PlayerRes.Money == money - 100));
            lock (m_world.Stand.Sync)
            {
                Assert.Equal("Renamed", Player.PlayerInfo.UName);
                Assert.Equal(money - 100, Player.PlayerRes.Money);
            }
            Run("click " + City + "/MainPandectUI/mask");
            // Gives the overview up to five frames to close and ignores the result; the assertion
            // below decides.
            BootWorld.RunUntil(() => Program.Find(City + "/MainPandectUI") == null, 5);
            Assert.Null(Program.Find(City + "/MainPandectUI"));
        }

        [Fact]
        public void AnEmptyNameOrTooLittleGoldIsRefusedAndNothingIsSent()
        {
            OpenRename();
            string name;
            lock (m_world.Stand.Sync)
            {
                name = Player.PlayerInfo.UName;
            }
            // Nothing has been typed yet, so this click checks the empty-name refusal, which shows
            // at once without a frame.
            Run("click " + Rename + "/sureBtn");
            Assert.Equal("名字不能为空".ConvertLanguage(), LastPrompt());

            int money = SingletonMgr.GetDataPool().PlayerRes.Money;
            // 99 is one below the 100 cost and is set only in the client's DataPool, so this
            // refusal must come from the client's own check. It is put back before any frame runs.
            SingletonMgr.GetDataPool().PlayerRes.Money = 99;
            Run("type " + Rename + "/nameInput Poor");
            Run("click " + Rename + "/sureBtn");
            Assert.Equal("元宝不足".ConvertLanguage(), LastPrompt());
            SingletonMgr.GetDataPool().PlayerRes.Money = money;
            BootWorld.RunUntil(() => false, 30);
            Assert.NotNull(Program.Find(Rename));
            lock (m_world.Stand.Sync)
            {
                Assert.Equal(name, Player.PlayerInfo.UName);
            }
            // Closes the rename window and then the overview, leaving the bare city for the next
            // test.
            Run("click " + Rename + "/closeBtn");
            Run("click " + City + "/MainPandectUI/mask");
            Host.RunFrame();
        }

        [Fact]
        public void AScreenOutsideThisPartOpensAsItsRootAndTheWayBackClosesIt()
        {
            m_world.EnsureCity();
            Run("click " + City + "/rightbottom/Right/Arena");
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/ArenaUIManager") != null));
            // The arena is reached from the city, and the jump manager now reports it as the
            // current screen.
            Assert.Equal(EUIType.enArena, SingletonMgr.GetJumpTo().GetCurUIType());
            // Another screen covers it: the arena's CallWhenJump closes it.
            Run("click " + City + "/rightbottom/Right/MailButton");
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/MailUIManager") != null));
            Assert.Null(Program.Find("UIRoot/ArenaUIManager"));
            // Back: the mail closes and the arena opens again; back once more reaches the city.
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild);
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/MailUIManager") == null, 5));
            Assert.NotNull(Program.Find("UIRoot/ArenaUIManager"));
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild);
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/ArenaUIManager") == null, 5));
            Assert.Equal(EUIType.enBuild, SingletonMgr.GetJumpTo().GetCurUIType());
        }

        [Fact]
        public void TheNewServerActivitiesCloseWhenAnotherScreenCoversThem()
        {
            m_world.EnsureCity();
            // Switches the entry on before clicking it, so the click does not depend on whether
            // the city shows the entry.
            Run("active " + City + "/Top/NewServerActivities");
            Run("click " + City + "/Top/NewServerActivities");
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/NewServerActivitiesUIMgr") != null));
            Run("click " + City + "/rightbottom/Right/MailButton");
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/MailUIManager") != null));
            Assert.Null(Program.Find("UIRoot/NewServerActivitiesUIMgr"));
            // Back: the mail closes and the activities open again; back once more closes them.
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild);
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/NewServerActivitiesUIMgr") != null && Program.Find("UIRoot/MailUIManager") == null, 5));
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild);
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/NewServerActivitiesUIMgr") == null, 5));
            // The city built again opens the operating events once a run; back closes them too.
            if (BootWorld.RunUntil(() => SingletonMgr.GetJumpTo().GetCurUIType() == EUIType.enOperatingActivity, 5))
            {
                // Back is sent only when the operating events opened within five frames, so either
                // way the test ends with the city current.
                SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild);
            }
        }

        [Fact]
        public void DebugCommandsShowTheirPanelsAndAnEmptyOneOpensNothing()
        {
            m_world.EnsureCity();
            // An empty command returns false and must not create the cmdShow panel.
            Assert.False(CmdUiMgr.ProcessSecretCmd(string.Empty));
            Assert.Null(Program.Find("UIRoot/cmdShow"));

            Assert.True(CmdUiMgr.ProcessSecretCmd("showrechargetable"));
            string ids;
            lock (m_world.Stand.Sync)
            {
                // The expected text is each recharge item's platProductId followed by a newline,
                // e.g. ids A and B give "A\nB\n".
                ids = string.Concat(m_world.Stand.State.rechargeItems.Select(r => r.platProductId + "\n"));
            }
            Assert.Equal(ids, BootWorld.Text("UIRoot/cmdShow/Des"));
            Run("click UIRoot/cmdShow/Close");
            Host.RunFrame();
            Assert.Null(Program.Find("UIRoot/cmdShow"));

            Assert.True(CmdUiMgr.ProcessSecretCmd("lingqutili"));
            Assert.Contains("zhongwu  True      wanshang  False", BootWorld.Text("UIRoot/cmdShow/Des"));
            string uid = SingletonMgr.GetDataPool().PlayerInfo.Uid.ToString();
            Assert.True(BootWorld.RunUntil(() => ClientLogged(uid + "       12  True      18  False")));
            Run("click UIRoot/cmdShow/Close");

            Assert.True(CmdUiMgr.ProcessSecretCmd("syslog"));
            Assert.Contains("ActivateUI1 end enBuild", BootWorld.Text("UIRoot/logPanel/log"));
            Run("click UIRoot/logPanel/Close");
        }

        static bool ClientLogged(string start)
        {
            // The static log list is locked on itself, not on Stand.Sync, so Any does not
            // enumerate it while an entry is being added.
            lock (Servers.CityCommands.ClientLogs)
            {
                return Servers.CityCommands.ClientLogs.Any(l => l.StartsWith(start));
            }
        }

        [Fact]
        public void CityBundlesLoadBlankAndTheDevScenesShowWhatTheyCompute()
        {
            m_world.EnsureCity();
            // The scene's two bundles, day or night, stand as blank objects named after them.
            Assert.NotNull(Program.Find("BuildScene/zhuchengSceneData") ?? Program.Find("BuildScene/zhucheng_01SceneData"));

            Host.LoadScene("FPS");
            Assert.True(BootWorld.RunUntil(() => Host.GuiDrawn.Count > 0 && Host.GuiDrawn[0] != "label \"\""));
            // The FPS figure is the text between the first pair of quotes, up to its first line
            // break; `label "59.8\n..."` gives "59.8".
            string fps = Host.GuiDrawn[0].Split('"')[1].Split('\n')[0];
            Assert.True(float.Parse(fps, System.Globalization.CultureInfo.InvariantCulture) > 0);

            Host.LoadScene("EffectABShow");
            Assert.True(BootWorld.RunUntil(() => Host.GuiDrawn.Any(d => d.StartsWith("button")), 100));
            // One expected button per file in the shipped effect folder. Both lists are sorted
            // before comparing, so draw order does not matter but any extra or missing button
            // fails.
            string[] shipped = Directory.GetFiles(Path.Combine(Host.ResourcesRoot, "StreamingAssets/assets/effect")).Select(f => "button \"" + Path.GetFileName(f) + "\"").ToArray();
            Assert.Equal(shipped.OrderBy(s => s), Host.GuiDrawn.Where(d => d.StartsWith("button")).OrderBy(s => s));
        }

        [Fact]
        public void ANewPlayerGetsTheFirstGuide()
        {
            m_world.NewRun(m_world.NewDataDir());
            lock (m_world.Stand.Sync)
            {
                // Set after NewRun, because NewRun calls Restore and would undo it. Login's result
                // is not asserted; the guide's appearance is checked instead.
                m_world.Stand.State.servers[0].loginResult = 1;
            }
            m_world.Login("new-player");
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/FirstNewGuide") != null));
            Assert.NotNull(Program.Find("UIRoot/FirstNewGuide").GetComponent<NewGuide>());
            Host.RunFrame();
            // One more frame is needed before the login screen is gone.
            Assert.Null(Program.Find("UIRoot/LoginUIManager"));
            // Puts back loginResult so later logins take the usual path.
            m_world.Restore();
        }

        [Fact]
        public void ChannelsSendTheSupportLinkAndTheLoginAnalyticsOut()
        {
            try
            {
                // The finally block removes this option and boots again even if an assertion
                // fails, so no later test runs under a channel.
                Program.Options["sdk"] = "en6WaveAndroid";
                m_world.NewRun(m_world.NewDataDir());
                Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/LoginUIManager/BottomGrid/ConnectService") != null));
                Run("click UIRoot/LoginUIManager/BottomGrid/ConnectService");
                CmdUiMgr.ProcessSecretCmd("syslog");
                // The syslog panel records Application.OpenURL calls; the link must carry the
                // server id and the player's unique id.
                Assert.Contains("Application.OpenURL http://127.0.0.1/support?g=game&w=" + DataPool.s_ServerID + "&c=" + RestApi.GetPlayerUniId() + "&o=", BootWorld.Text("UIRoot/logPanel/log"));

                Program.Options["sdk"] = "tianji";
                m_world.NewRun(m_world.NewDataDir());
                Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/LoginUIManager/StartGame") != null));
                // The channel's login has no stand-in answer; the account is the one it would give.
                CommonUseConfig.playAccount = "tj-player";
                BootWorld.RunUntil(() => Program.Find("UIRoot/AnnounceUIManager/closeBtn") != null, 10);
                Run("click UIRoot/AnnounceUIManager/closeBtn");
                Run("click UIRoot/LoginUIManager/StartGame");
                // Only a non-null coin label is needed here, not Login's non-empty check.
                Assert.True(BootWorld.RunUntil(() => BootWorld.Text(BootWorld.Coin) != null));
                CmdUiMgr.ProcessSecretCmd("syslog");
                Assert.Contains("AndroidJavaObject com.unity3d.player.UnityPlayer.currentActivity.logIn(" + GameConfig.getDeviceId() + ", "
                    + SingletonMgr.GetDataPool().PlayerInfo.Uid + ", " + DataPool.s_ServerID + ", ", BootWorld.Text("UIRoot/logPanel/log"));
            }
            finally
            {
                Program.Options.Remove("sdk");
                // Leaves a fresh login screen without a channel; the next EnsureCity finds no coin
                // label and boots the city again.
                m_world.NewRun(m_world.NewDataDir());
            }
        }
    }
}
