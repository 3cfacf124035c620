using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Player;
using UnityEngine;
using Xunit;
using ServerHost = Servers.ServerHost;
using StandInState = Servers.StandInState;

namespace Game.Tests
{
    /// <summary>The servers' stand-in on this file's port and the player's main city, booted once and shared by the boot tests.</summary>
    public class BootWorld : IDisposable
    {
        public const int Port = 18095;
        public const string Coin = "UIRoot/BuildMainUI/TopPos/coinPos/coin/num";
        public const string Account = "UIRoot/LoginUIManager/ZhangHaoShuRu/accountInput";
        public readonly ServerHost Stand = ServerHost.FromDefaults();
        readonly StandInState m_seed = ServerHost.FromDefaults().State;
        readonly List<string> m_dirs = new List<string>();

        readonly int m_port;
        /// <summary>The world whose stand-in the running client talks to.</summary>
        static BootWorld s_booted;

        public BootWorld() : this(Port)
        {
        }

        /// <summary>A world on another port, for a fixture of its own.</summary>
        protected BootWorld(int port)
        {
            m_port = port;
            Stand.Start(port);
        }

        public string NewDataDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "boot-tests-" + Guid.NewGuid().ToString("N"));
            m_dirs.Add(dir);
            return dir;
        }

        /// <summary>Starts the first scene as a new process would: a cleared world and the managers' and settings' statics made anew.</summary>
        public void NewRun(string dataDir)
        {
            Restore();
            s_booted = this;
            Host.Reset();
            // The managers are statics: a run after another would keep its listeners and procedure.
            foreach (FieldInfo field in typeof(SingletonMgr).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (typeof(Component).IsAssignableFrom(field.FieldType) || field.Name == "m_clientAnnounce")
                {
                    field.SetValue(null, null);
                }
                else if (!field.IsInitOnly && field.FieldType.GetConstructor(Type.EmptyTypes) != null)
                {
                    field.SetValue(null, Activator.CreateInstance(field.FieldType));
                }
            }
            CommonUseConfig.playAccount = string.Empty;
            CommonUseConfig.m_playPlatform = string.Empty;
            XlsTableMgr.m_tableCacheList.Clear();
            XlsTableMgr.m_tableCacheDic.Clear();
            Program.Options["api-host"] = "127.0.0.1:" + m_port;
            Program.Options["data"] = dataDir;
            Program.Setup();
            Host.LoadScene("FirstScene");
        }

        /// <summary>From the login screen: types the account unless null, closes the announcement if shown and starts; true once the main city's head bars show.</summary>
        public bool Login(string account)
        {
            int wait = 0;
            if (!RunUntil(() => Program.Find(Account) != null))
            {
                return false;
            }
            if (account != null)
            {
                Program.Execute("type " + Account + " " + account, ref wait);
                Program.Execute("click UIRoot/LoginUIManager/ZhangHaoShuRu/sureBtn", ref wait);
            }
            if (RunUntil(() => Program.Find("UIRoot/AnnounceUIManager/closeBtn") != null, 10))
            {
                Program.Execute("click UIRoot/AnnounceUIManager/closeBtn", ref wait);
            }
            Program.Execute("click UIRoot/LoginUIManager/StartGame", ref wait);
            return RunUntil(() => Text(Coin) != null && Text(Coin) != string.Empty);
        }

        /// <summary>The shared main city; booted again when no test has booted it, a test left it or it talks to another world's stand-in.</summary>
        public void EnsureCity()
        {
            Restore();
            if (Program.Find(Coin) == null || s_booted != this)
            {
                NewRun(NewDataDir());
                Assert.True(Login("boot-tester"));
            }
        }

        /// <summary>Puts back the stand-in's settings that the tests change.</summary>
        public void Restore()
        {
            lock (Stand.Sync)
            {
                Stand.State.minVersion = m_seed.minVersion;
                Stand.State.dataVersion = m_seed.dataVersion;
                Stand.Player.Banned = m_seed.player.Banned;
                for (int i = 0; i < m_seed.servers.Count; i++)
                {
                    Stand.State.servers[i].loginResult = m_seed.servers[i].loginResult;
                }
            }
        }

        /// <summary>Runs frames until the condition holds, giving the HTTP threads time between them; false when it never does.</summary>
        public static bool RunUntil(Func<bool> done, int frames = 3000)
        {
            for (int i = 0; i < frames && !done(); i++)
            {
                Host.RunFrame();
                Thread.Sleep(2);
            }
            return done();
        }

        /// <summary>Clicks the object at the path once it shows.</summary>
        public static void Click(string path)
        {
            int wait = 0;
            Assert.True(RunUntil(() => Program.Find(path) != null), "no " + path);
            Program.Execute("click " + path, ref wait);
            Host.RunFrame();
        }

        /// <summary>True once a prompt whose text starts with this shows under UIRoot.</summary>
        public static bool Prompted(string text)
        {
            return RunUntil(() =>
            {
                foreach (Transform child in Program.Find("UIRoot").transform)
                {
                    if (child.name == "PopPrompt" && GUtil.FindGameObjectInChildren("content", child).GetComponent<UILabel>().text.StartsWith(text))
                    {
                        return true;
                    }
                }
                return false;
            }, 600);
        }

        public static string Text(string path)
        {
            GameObject go = Program.Find(path);
            return go == null ? null : go.GetComponent<UILabel>().text;
        }

        /// <summary>The message of the one popup view under UIRoot once it shows; then clicks its button, so Host.QuitRequested tells whether that quits.</summary>
        public static string Pop(string view, string button)
        {
            int wait = 0;
            Assert.True(RunUntil(() => Program.Find("UIRoot/" + view) != null));
            string text = Text("UIRoot/" + view + "/content");
            Host.QuitRequested = false;
            Program.Execute("click UIRoot/" + view + "/" + button, ref wait);
            Host.RunFrame();
            Assert.Null(Program.Find("UIRoot/" + view));
            return text;
        }

        public void Dispose()
        {
            Stand.Stop();
            Program.Options.Remove("api-host");
            Program.Options.Remove("data");
            Host.QuitRequested = false;
            foreach (string dir in m_dirs.Where(Directory.Exists))
            {
                Directory.Delete(dir, true);
            }
        }
    }

    /// <summary>From the first scene to the main city, and the version, download and login rules it rests on.</summary>
    [Collection("world")]
    public class BootTests : IClassFixture<BootWorld>
    {
        static readonly System.Net.Http.HttpClient s_http = new System.Net.Http.HttpClient();
        readonly BootWorld m_world;

        public BootTests(BootWorld world)
        {
            m_world = world;
        }

        [Fact]
        public void NewPlayerReachesTheMainCityAndASecondRunReusesTheZipAndTheAccount()
        {
            string first = m_world.NewDataDir();
            m_world.NewRun(first);
            Assert.True(m_world.Login("boot-tester"));
            StringWriter dump = new StringWriter();
            Program.Dump(dump);
            Msg.PlayerRes res = m_world.Stand.Player.Info.PlayerRes;
            string[] bars = { "coin", "food", "labor", "money", "Strength" };
            long[] values = { res.Coin, res.Food, res.Person, res.Money, res.Strength };
            for (int i = 0; i < bars.Length; i++)
            {
                Assert.Matches(bars[i] + ": [^\n]*\n +num: UILabel \"" + values[i] + "\"", dump.ToString().Replace("\r", ""));
            }
            int downloads;
            int devices;
            lock (m_world.Stand.Sync)
            {
                downloads = m_world.Stand.Web.ClientLogs.Count(l => l.StartsWith("beginDownloadAsset"));
                devices = m_world.Stand.Web.Devices.Count;
            }
            Assert.Equal(1, downloads);
            Assert.Equal(1, devices);

            string second = m_world.NewDataDir();
            foreach (string file in Directory.GetFiles(first, "*", SearchOption.AllDirectories))
            {
                string copy = second + file.Substring(first.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            m_world.NewRun(second);
            Assert.True(BootWorld.RunUntil(() => Program.Find(BootWorld.Account) != null));
            Assert.Equal("boot-tester", Program.Find(BootWorld.Account).GetComponent<UIInput>().value);
            Assert.True(m_world.Login(null));
            Assert.Equal("boot-tester", CommonUseConfig.playAccount);
            lock (m_world.Stand.Sync)
            {
                Assert.Equal(downloads, m_world.Stand.Web.ClientLogs.Count(l => l.StartsWith("beginDownloadAsset")));
                Assert.Equal(devices, m_world.Stand.Web.Devices.Count);
            }

            // A menu button, a UIButton, routes its screen through ActivateUI.
            int wait = 0;
            Program.Execute("click UIRoot/BuildMainUI/Bottom/LeaderButton", ref wait);
            Assert.True(BootWorld.RunUntil(() => SingletonMgr.GetJumpTo().GetNextUIType() == EUIType.enLeaderList));
        }

        [Fact]
        public async Task ServerDataForcesAnUpdateOnlyBelowMinVersionAndNeedsEveryPart()
        {
            m_world.EnsureCity();
            // The client's own version, a float, is not below the same version in the JSON.
            double version = Math.Round(CommonUseConfig.m_Version, 2);
            GetServerDataPojo same = await ServerData(version);
            Assert.True(CheckVersion.CheckServerDataPojo(same, "url"));
            CheckVersion.HandleServerDataPojo(same);
            Assert.False(CheckVersion.IsNeedUpdatePackage());

            CheckVersion.HandleServerDataPojo(await ServerData(version + 0.01));
            Assert.True(CheckVersion.IsNeedUpdatePackage());
            Assert.Contains(m_world.Stand.BaseUrl + "/package", BootWorld.Pop("PopWindow", "noBtn"));
            Assert.True(Host.QuitRequested);

            GetServerDataPojo noDict = await ServerData(version);
            noDict.clientDictInfo = null;
            Assert.False(CheckVersion.CheckServerDataPojo(noDict, "url"));
            Assert.Contains("clientDictInfo", BootWorld.Pop("PopReminder", "yesBtn"));
            Assert.True(Host.QuitRequested);
            m_world.Restore();
        }

        /// <summary>The server data JSON that the stand-in serves with this minVersion, read as DownloadAsset reads it.</summary>
        async Task<GetServerDataPojo> ServerData(double minVersion)
        {
            lock (m_world.Stand.Sync)
            {
                m_world.Stand.State.minVersion = minVersion;
            }
            string json = await s_http.GetStringAsync(m_world.Stand.BaseUrl + "/web/server/serverdata");
            FrameUtil.m_getServerDataPojo = LitJson.JsonMapper.ToObject<GetServerDataPojo>(json);
            return FrameUtil.m_getServerDataPojo;
        }

        [Fact]
        public async Task DownloadKeepsThePartialFileAndFetchesTheRest()
        {
            string dir = m_world.NewDataDir();
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "res.zip");
            string url = m_world.Stand.Web.ResUrl;
            byte[] zip = await s_http.GetByteArrayAsync(url);
            byte[] part = zip.Take(zip.Length / 2).ToArray();
            // Marked, so a download from the start would show.
            part[0] ^= 0xFF;
            File.WriteAllBytes(file, part);

            HttpDownLoad download = new HttpDownLoad();
            ManualResetEventSlim done = new ManualResetEventSlim();
            download.DownLoad(url, file, done.Set);
            Assert.True(done.Wait(5000));
            Assert.Equal(part.Concat(zip.Skip(part.Length)), File.ReadAllBytes(file));
            Assert.Equal(zip.Length, download.m_totalLength);

            // A whole file is done at once and left as it is.
            download = new HttpDownLoad();
            done.Reset();
            download.DownLoad(url, file, done.Set);
            Assert.True(done.Wait(5000));
            Assert.Equal(1f, download.m_progress);
            Assert.Equal(zip.Length, new FileInfo(file).Length);
        }

        /// <summary>With nobody answering, the length is asked for about once a second, and no more once the download is closed.</summary>
        [Fact]
        public void AnUnansweredDownloadAsksOnceASecondUntilClosed()
        {
            System.Net.Sockets.TcpListener closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            closed.Start();
            int port = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            string file = Path.Combine(m_world.NewDataDir(), "res.zip");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            HttpDownLoad download = new HttpDownLoad();
            bool done = false;
            download.DownLoad("http://127.0.0.1:" + port + "/res.zip", file, () => done = true);
            Thread.Sleep(2500);
            download.Close();
            Thread.Sleep(1500);
            int asked = download.m_exceptionQueue.Count;
            Thread.Sleep(1500);

            Assert.InRange(asked, 1, 4);
            Assert.Equal(asked, download.m_exceptionQueue.Count);
            Assert.False(done);
        }

        /// <summary>After UnInit, the next Connect listens again, so its login is answered through to the player's data.</summary>
        [Fact]
        public void ALoginAfterUnInitIsHandledAgain()
        {
            m_world.EnsureCity();
            int coin;
            lock (m_world.Stand.Sync)
            {
                coin = m_world.Stand.Player.Info.PlayerRes.Coin;
                m_world.Stand.Player.Info.PlayerRes.Coin = 4321;
            }
            SingletonMgr.GetLoginLogic().UnInit();
            SingletonMgr.GetLoginLogic().Connect();
            bool handled = BootWorld.RunUntil(() => SingletonMgr.GetDataPool().PlayerRes.Coin == 4321);
            lock (m_world.Stand.Sync)
            {
                m_world.Stand.Player.Info.PlayerRes.Coin = coin;
            }
            Assert.True(handled);
        }

        [Fact]
        public void LoginRepliesOtherThanOkStopWithTheirMessageAndQuit()
        {
            m_world.EnsureCity();
            Assert.Equal("服务器正处于维护状态".ConvertLanguage(), LoginReply(s => s.servers[0].loginResult = 2));
            Assert.Equal("您的账号遇到问题，清联系管理员".ConvertLanguage(), LoginReply(s => s.player.Banned = true));
            // Last: the server takes this login, so the session stays good for the next tests.
            string local = m_world.Stand.State.dataVersion;
            Assert.Equal("表格版本不一致 本地 ".ConvertLanguage() + local + " 服务器 ".ConvertLanguage() + "9", LoginReply(s => s.dataVersion = "9"));
        }

        /// <summary>The message that a login shows when the stand-in is changed so; Host.QuitRequested tells whether confirming it quits.</summary>
        string LoginReply(Action<StandInState> change)
        {
            m_world.Restore();
            lock (m_world.Stand.Sync)
            {
                change(m_world.Stand.State);
            }
            SingletonMgr.GetLoginLogic().ReLogin(true);
            string text = BootWorld.Pop("PopReminder", "yesBtn");
            Assert.True(Host.QuitRequested, text);
            m_world.Restore();
            return text;
        }

        [Fact]
        public void PushesHeldInTheBackgroundArriveWhenTheGameComesBack()
        {
            m_world.EnsureCity();
            bool wentOut = false;
            Tuner.Event.EventCallBack onOut = (id, value) => wentOut = true;
            SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.ClientGameOut, onOut);
            Host.SetFocus(false);
            Assert.True(BootWorld.RunUntil(() => wentOut), "no ClientGameOut reply");
            SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)Msg.CmdEnum.ClientGameOut, onOut);
            lock (m_world.Stand.Sync)
            {
                m_world.Stand.Game.Push((int)ServerResponseMsgType.MSG_ServerResponsePlayerRes, Servers.GameServer.Bytes(s => Msg.PlayerRes.Serialize(s, new Msg.PlayerRes { Coin = 777 })));
            }
            Host.SetFocus(true);
            // ClientGameIn's reply carries the held push; LoginLogic sends it on to its handler.
            Assert.True(BootWorld.RunUntil(() => SingletonMgr.GetDataPool().PlayerRes.Coin == 777), "held push not handled");
        }

        [Fact]
        public void ANewServerDayReloadsThePlayer()
        {
            m_world.EnsureCity();
            bool reloaded = false;
            Tuner.Event.EventCallBack onEnd = (id, value) => reloaded = true;
            SingletonMgr.GetEventMgr().addEventCallBack((int)EventID.EventAnotherDayEnd, onEnd);
            HeartBeatMgr clock = SingletonMgr.GetHeartBeatMgr();
            DateTime tomorrow = TimeUtil.ConvertTimeToDateTime(clock.GetServerTime()).Date.AddDays(1);
            clock.RefreshServerTime(TimeUtil.GetTimeZoneServerTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, 0, 0, 0) - 100);
            Assert.True(BootWorld.RunUntil(() => reloaded), "no reload at the day change");
            SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)EventID.EventAnotherDayEnd, onEnd);
        }

        [Fact]
        public void KickPushShowsTheLoginElsewhereAndQuits()
        {
            m_world.EnsureCity();
            lock (m_world.Stand.Sync)
            {
                m_world.Stand.Game.Kick();
            }
            // The push comes with the reply to the client's next request.
            SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.LoginPrepareGetInfo, new MemoryStream());
            Assert.Equal("您的账号在其他地方登陆".ConvertLanguage(), BootWorld.Pop("PopReminder", "yesBtn"));
            Assert.True(Host.QuitRequested);
        }
    }
}
