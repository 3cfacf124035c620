/*
 * Runs the client's HttpClient against a ServerHost on a fixed port. It covers login, pushes
 * delivered ahead of a reply, DataPool updates from replies, error reminders, and resending while
 * the server is down. Boot resets the host, loads a one-panel scene, puts a new EventMgr into
 * SingletonMgr's static field, starts the server and points the client at it. End stops and resets
 * all of it, and each test calls it in finally. Send serializes a body and hands it to HttpClient;
 * RunUntil runs frames so replies come back as EventMgr events, which the tests catch with their
 * own listeners.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Program = Player.Program;
using Servers;
using Tuner.Event;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>HttpClient's requests and replies against the servers' stand-in, and a reply handler into DataPool.</summary>
    [Collection("world")]
    public class NetTests
    {
        const int Port = 18094;

        [Fact]
        public void SignedRequestGetsItsReplyAfterItsPushesInOrderZippedOrNot()
        {
            ServerHost server = Boot();
            List<string> logs = new List<string>();
            // Log lines are collected to see whether the client took its unzip path for a reply.
            Application.RegisterLogCallback((text, trace, type) => logs.Add(text));
            try
            {
                List<KeyValuePair<int, byte[]>> got = new List<KeyValuePair<int, byte[]>>();
                EventCallBack record = (id, value) => got.Add(new KeyValuePair<int, byte[]>(id, value as byte[]));
                EventMgr events = SingletonMgr.GetEventMgr();
                // One recorder serves all three ids, so got keeps the order in which the events
                // arrived.
                events.addEventCallBack((int)Msg.CmdEnum.PlayerLogin, record);
                events.addEventCallBack((int)ServerResponseMsgType.MSG_ServerResponsePlayerRes, record);
                events.addEventCallBack((int)Msg.CmdEnum.PlayerLoginGetInfoNoPush, record);

                Msg.PlayerLogin login = new Msg.PlayerLogin { PlatformUserId = "net-test", ServerId = 1, AppSign = StartUp.m_haha };
                Send((int)Msg.CmdEnum.PlayerLogin, s => Msg.PlayerLogin.Serialize(s, login));
                Assert.True(RunUntil(() => got.Count == 1), "no login reply");
                // The event value is the raw reply body, parsed here as PlayerLoginS2C, whose
                // result must be 0.
                Msg.PlayerLoginS2C loginS2c = Msg.PlayerLoginS2C.Deserialize(got[0].Value);
                Assert.Equal(0, loginS2c.Result);
                Assert.Equal(server.Player.Uid, loginS2c.Uid);
                // The login reply must not go through unzip, but the get-info reply later must.
                Assert.DoesNotContain("HandleResult unzip", logs);

                // As LoginLogic keeps them: later requests are signed with this uid and token.
                SingletonMgr.GetDataPool().PlayerInfo.Uid = loginS2c.Uid;
                SingletonMgr.GetDataPool().m_token = loginS2c.Token;
                got.Clear();
                lock (server.Sync)
                {
                    // Both pushes are queued under the server lock before the request is sent, and
                    // the expected order has them arrive ahead of its reply.
                    server.Game.Push((int)ServerResponseMsgType.MSG_ServerResponsePlayerRes, GameServer.Bytes(s => Msg.PlayerRes.Serialize(s, new Msg.PlayerRes { Coin = 111 })));
                    server.Game.Push((int)ServerResponseMsgType.MSG_ServerResponsePlayerRes, GameServer.Bytes(s => Msg.PlayerRes.Serialize(s, new Msg.PlayerRes { Coin = 222, Food = 7 })));
                }
                Send((int)Msg.CmdEnum.PlayerLoginGetInfoNoPush, s => { });
                Assert.True(RunUntil(() => got.Count == 3), "got " + got.Count + " of 3 messages");

                Assert.Equal(new[] { (int)ServerResponseMsgType.MSG_ServerResponsePlayerRes, (int)ServerResponseMsgType.MSG_ServerResponsePlayerRes, (int)Msg.CmdEnum.PlayerLoginGetInfoNoPush }, got.ConvertAll(p => p.Key));
                Assert.Equal(111, Msg.PlayerRes.Deserialize(got[0].Value).Coin);
                // OnPlayerResCallback ran for both pushes, the last one last.
                Assert.Equal(222, SingletonMgr.GetDataPool().PlayerRes.Coin);
                Assert.Equal(7, SingletonMgr.GetDataPool().PlayerRes.Food);
                // The third event is the get-info reply, and it carries the server player's name.
                Assert.Equal(server.Player.Info.PlayerInfo.UName, Msg.PlayerLoginGetInfoS2C.Deserialize(got[2].Value).PlayerInfo.UName);
                Assert.Contains("HandleResult unzip", logs);
            }
            finally
            {
                End(server);
            }
        }

        [Fact]
        public void ServerAppliesCommandsAndTheRepliesUpdateDataPool()
        {
            ServerHost server = Boot();
            try
            {
                Msg.PlayerLoginS2C login = null;
                Msg.PlayerLoginGetInfoS2C info = null;
                EventMgr events = SingletonMgr.GetEventMgr();
                events.addEventCallBack((int)Msg.CmdEnum.PlayerLogin, (id, value) => login = Msg.PlayerLoginS2C.Deserialize(value as byte[]));
                events.addEventCallBack((int)Msg.CmdEnum.PlayerLoginGetInfoNoPush, (id, value) => info = Msg.PlayerLoginGetInfoS2C.Deserialize(value as byte[]));
                Send((int)Msg.CmdEnum.PlayerLogin, s => Msg.PlayerLogin.Serialize(s, new Msg.PlayerLogin { PlatformUserId = "net-test", ServerId = 1 }));
                Assert.True(RunUntil(() => login != null), "no login reply");
                DataPool pool = SingletonMgr.GetDataPool();
                pool.PlayerInfo.Uid = login.Uid;
                pool.m_token = login.Token;
                Send((int)Msg.CmdEnum.PlayerLoginGetInfoNoPush, s => { });
                Assert.True(RunUntil(() => info != null), "no get-info reply");
                // Both table caches are cleared so LoadTables reads every table again, and this is
                // done before pool.Init is given the get-info reply.
                XlsTableMgr.m_tableCacheList.Clear();
                XlsTableMgr.m_tableCacheDic.Clear();
                StartUp.LoadTables();
                pool.Init(info);

                // 40 of the 45 fragments 2002 make leader 1002.
                Send((int)Msg.CmdEnum.CompositionLeader, s => Msg.CompositionLeader.Serialize(s, new Msg.CompositionLeader { LeaderTypeId = 1002 }));
                Assert.True(RunUntil(() => pool.m_leaderDataMgr.GetMsgLeaderInfo(1002).Id == 1002), "no leader 1002");
                Assert.Equal(5, pool.PlayerRes.GetDebrisNum(2002));

                // Soul 1 eats soul 2 for one level-1 card cost of coin and the blue soul's experience.
                int coin = pool.PlayerRes.Coin;
                // EatSoulCaliburIds lists the souls to be eaten; here it is only soul 2.
                Msg.UpgrageSoulCalibur upgrade = new Msg.UpgrageSoulCalibur { Id = 1, EatSoulCaliburIds = new List<int> { 2 } };
                Send((int)Msg.CmdEnum.UpgrageSoulCalibur, s => Msg.UpgrageSoulCalibur.Serialize(s, upgrade));
                // The wait needs both effects of the reply: soul 2 gone from DataPool and the coin
                // changed.
                Assert.True(RunUntil(() => pool.m_godSoulDataMgr.GetGodSoul(2) == null && pool.PlayerRes.Coin != coin), "soul 2 not eaten");
                Assert.Equal(60, pool.m_godSoulDataMgr.GetGodSoul(1).Exp);
                Assert.Equal(coin - 500, pool.PlayerRes.Coin);
            }
            finally
            {
                End(server);
            }
        }

        [Fact]
        public void ErrorRetsPopAReminderUnderUIRootThatQuitsOnConfirm()
        {
            ServerHost server = Boot();
            try
            {
                // Each Check starts from the seed state with one change: maintenance, then a
                // minimum version of 99, then a client server version one above the server's.
                Check(server, s => s.maintenance = true, "服务器正处于维护状态");
                Check(server, s => s.minVersion = 99, "客户端服务器版本不匹配");
                Check(server, s => DataPool.serverVersion = s.serverVersion + 1, "服务器版本改变");
            }
            finally
            {
                End(server);
            }
        }

        [Fact]
        public void UnreachableServerPromptsAndTheRequestIsResentUntilItAnswers()
        {
            ServerHost server = Boot();
            try
            {
                // The server is stopped before the login is sent, so the first attempt fails.
                server.Stop();
                List<byte[]> got = new List<byte[]>();
                SingletonMgr.GetEventMgr().addEventCallBack((int)Msg.CmdEnum.PlayerLogin, (id, value) => got.Add(value as byte[]));
                Msg.PlayerLogin login = new Msg.PlayerLogin { PlatformUserId = "net-test", ServerId = 1 };
                Send((int)Msg.CmdEnum.PlayerLogin, s => Msg.PlayerLogin.Serialize(s, login));
                // While the server is down, the client shows the network failure prompt under
                // UIRoot.
                Assert.True(RunUntil(() => Program.Find("UIRoot/PopPrompt") != null), "no prompt");
                Assert.Equal(MultiLanguageUtil.ConvertLanguage("网络连接失败，请检查网络！"), Program.Find("UIRoot/PopPrompt/content").GetComponent<UILabel>().text);

                // Starting again on the same Port lets the resent request through, and its reply
                // must carry the server player's uid.
                server.Start(Port);
                Assert.True(RunUntil(() => got.Count == 1), "the request was not resent");
                Assert.Equal(server.Player.Uid, Msg.PlayerLoginS2C.Deserialize(got[0]).Uid);
            }
            finally
            {
                End(server);
            }
        }

        /// <summary>Sends a request under the changed state and confirms the reminder it brings.</summary>
        static void Check(ServerHost server, Action<StandInState> change, string text)
        {
            // The seed is read from state.json beside the tests, so each Check resets maintenance,
            // minVersion and the client's server version before applying its own change.
            StandInState seed = StandInState.Load(Path.Combine(AppContext.BaseDirectory, "state.json"));
            lock (server.Sync)
            {
                server.State.maintenance = seed.maintenance;
                server.State.minVersion = seed.minVersion;
                DataPool.serverVersion = seed.serverVersion;
                change(server.State);
            }
            // The body is left empty; the reminder is expected from the changed state alone.
            Send((int)Msg.CmdEnum.PlayerLogin, s => { });
            Assert.True(RunUntil(() => Program.Find("UIRoot/PopReminder") != null), "no reminder for " + text);

            GameObject reminder = Program.Find("UIRoot/PopReminder");
            Assert.Equal(MultiLanguageUtil.ConvertLanguage(text), reminder.transform.Find("content").GetComponent<UILabel>().text);
            Assert.False(Host.QuitRequested);
            int waitFrames = 0;
            // Confirming the reminder is what requests the quit.
            Program.Execute("click UIRoot/PopReminder/yesBtn", ref waitFrames);
            Assert.True(Host.QuitRequested, text);

            // The quit flag is cleared and every UIRoot child is destroyed, then a frame runs, so
            // the next Check starts with no reminder left.
            Host.QuitRequested = false;
            foreach (Transform child in Program.Find("UIRoot").transform)
            {
                UnityEngine.Object.Destroy(child.gameObject);
            }
            Host.RunFrame();
        }

        /// <summary>
        /// A scene with UIRoot, the managers created as StartUp creates them, and the stand-in on
        /// Port, which the client reaches as the login screen would point it.
        /// </summary>
        static ServerHost Boot()
        {
            Host.Reset();
            // The scene is registered before Setup and loaded only after the data folder exists.
            Program.Scenes["NetTest"] = new[] { "UIRoot: UIRoot, UIPanel" };
            Program.Setup();
            // Each boot writes to its own new temporary data folder, which End deletes.
            Host.DataPath = Path.Combine(Path.GetTempPath(), "net-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Host.DataPath);
            Host.LoadScene("NetTest");
            // The event manager is static: listeners of earlier tests' objects would answer too.
            typeof(SingletonMgr).GetField("m_eventMgr", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new EventMgr());
            new GameObject("SingletonMgr").AddComponent<SingletonMgr>();
            ServerCallbackDataMgr.Init();

            ServerHost server = ServerHost.FromDefaults();
            server.Start(Port);
            CommonUseConfig.m_serverHttp = server.BaseUrl + "/AppInterface";
            // The client's server version and zip switch are taken from the server's state, so
            // requests match it unless a test changes them. Any nonzero canCompress turns zipping
            // on.
            DataPool.serverVersion = server.State.serverVersion;
            DataPool.s_useMessageZip = server.State.canCompress != 0;
            return server;
        }

        static void End(ServerHost server)
        {
            server.Stop();
            Host.Reset();
            // The server URL is emptied so that later tests do not keep using it.
            CommonUseConfig.m_serverHttp = string.Empty;
            try
            {
                // An IOException while deleting the folder is ignored, so cleanup cannot fail the
                // test.
                Directory.Delete(Host.DataPath, true);
            }
            catch (IOException)
            {
            }
        }

        static void Send(int cmd, Action<Stream> serialize)
        {
            MemoryStream body = new MemoryStream();
            serialize(body);
            SingletonMgr.GetHttpClient().SendMessage(cmd, body);
        }

        /// <summary>Runs frames (HttpClient.OnUpdate among them) until done holds, for at most about 5 s.</summary>
        static bool RunUntil(Func<bool> done)
        {
            // Each loop runs a frame and sleeps 5 ms, up to 1000 times. done is tested once more
            // at the end, so a condition met on the last frame still counts.
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Host.RunFrame();
                Thread.Sleep(5);
            }
            return done();
        }
    }
}
