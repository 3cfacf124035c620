/*
 * Runs the engine host on a scene declared as path-and-component lines, and checks protocol
 * message round trips. The scene test sets a depth hook before Setup and clears it after twenty
 * frames. It then checks the panel depth, the dumped tree and a private field of FPS. The protocol
 * test pins the exact bytes of one message and the field values of two messages read back.
 */
using System.IO;
using System.Reflection;
using Msg;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The start's scenes, frames, clicks and dump under the Unity and NGUI stand-ins.</summary>
    [Collection("world")]
    public class HostTests
    {
        [Fact]
        public void SceneRunsAwakeStartUpdateAndDumpShowsTree()
        {
            Host.Reset();
            Program.Scenes["TestScene"] = new[] { "UIRoot: UIRoot, UIPanel, UIDepthManager", "UIRoot/okButton: UIButton, ButtonClickAni", "fps: FPS" };
            // The hook answers 3 for every layer. It is cleared after the frames so that other
            // tests do not inherit it.
            UIDepthManager.m_strToDepth = layer => 3;
            Program.Setup();
            Host.LoadScene("TestScene");
            for (int i = 0; i < 20; i++)
            {
                Host.RunFrame();
            }
            UIDepthManager.m_strToDepth = null;

            Assert.Equal(300, Program.Find("UIRoot").GetComponent<UIPanel>().depth);
            StringWriter dump = new StringWriter();
            Program.Dump(dump);
            // Carriage returns are stripped so the tree compares under either line ending. The
            // Animation on okButton is not in the scene line, so it was added during loading or
            // frames.
            Assert.Contains("UIRoot: UIRoot, UIPanel, UIDepthManager\n  okButton: UIButton, ButtonClickAni, Animation\nfps: FPS", dump.ToString().Replace("\r", ""));
            FPS fps = Program.Find("fps").GetComponent<FPS>();
            // The private fps field is read by reflection and must have been filled during the
            // frames.
            Assert.NotEqual(string.Empty, typeof(FPS).GetField("fps", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fps));
        }

        [Fact]
        public void MessagesRoundTripThroughProtocolParser()
        {
            AttackCommand command = new AttackCommand { SrcTeamId = 300, DesTeamId = 1 };
            MemoryStream stream = new MemoryStream();
            AttackCommand.Serialize(stream, command);
            Assert.Equal(new byte[] { 0x08, 0xAC, 0x02, 0x10, 0x01 }, stream.ToArray());
            // Without the rewind, Deserialize would start reading at the end of the stream.
            stream.Position = 0;
            AttackCommand back = AttackCommand.Deserialize(stream);
            Assert.Equal(300, back.SrcTeamId);
            Assert.Equal(1, back.DesTeamId);

            PlayerLogin login = new PlayerLogin { PlatformUserId = "dev-account", ServerId = 70000, AppSign = "haha" };
            stream = new MemoryStream();
            PlayerLogin.Serialize(stream, login);
            stream.Position = 0;
            PlayerLogin loginBack = PlayerLogin.Deserialize(stream);
            Assert.Equal("dev-account", loginBack.PlatformUserId);
            Assert.Equal(70000, loginBack.ServerId);
            Assert.Equal("haha", loginBack.AppSign);
        }
    }
}
