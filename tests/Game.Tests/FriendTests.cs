/*
 * Drives the friends screen's search and add buttons, then checks the results in the server player
 * state held by the fixture, which is always read or changed under Stand.Sync. Find opens the
 * screen from the main city, types the name and waits until the result row shows it trimmed. Each
 * test then works on that one row.
 */
using System.Collections.Generic;
using Player;
using Xunit;

namespace Game.Tests
{
    public class FriendWorld : BootWorld
    {
        public FriendWorld() : base(18270)
        {
        }
    }

    /// <summary>Applying to be a found player's friend, through the friends screen and the stand-in.</summary>
    [Collection("world")]
    public class FriendTests : IClassFixture<FriendWorld>
    {
        const string Friends = "UIRoot/FriendsUIManager/AddFriendsUI/";
        const string Row = Friends + "Table2/SearchItem/";
        readonly FriendWorld m_world;

        public FriendTests(FriendWorld world)
        {
            m_world = world;
        }

        /// <summary>Opens the friends screen from the main city and searches the name as typed.</summary>
        void Find(string name)
        {
            m_world.EnsureCity();
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild, null);
            Assert.True(BootWorld.RunUntil(() => Program.Find(BootWorld.Coin) != null));
            BootWorld.Click("UIRoot/BuildMainUI/rightbottom/Right/FriendsButton");
            Assert.True(BootWorld.RunUntil(() => Program.Find(Friends + "Table2/SearchItem") != null));
            Program.Find(Friends + "NameInput").GetComponent<UIInput>().value = name;
            BootWorld.Click(Friends + "btn_Search");
            // Comparing with name.Trim() makes the spaces test pass only when the search ignores
            // the spaces around the name.
            Assert.True(BootWorld.RunUntil(() => BootWorld.Text(Row + "lbl_Name") == name.Trim()));
        }

        List<int> Applied()
        {
            lock (m_world.Stand.Sync)
            {
                // The applicant list is copied while the lock is held, so the assertions run on a
                // snapshot that the server cannot change under them.
                return new List<int>(m_world.Stand.Player.Info.Applicant);
            }
        }

        [Fact]
        public void AddingAFoundPlayerAppliesAndTheRowShowsIt()
        {
            Find("Dan");
            BootWorld.Click(Row + "btn_Add");
            Assert.True(BootWorld.RunUntil(() => Program.Find(Row + "Applied") != null));
            // A successful add replaces the row's Add button with the Applied mark.
            Assert.Null(Program.Find(Row + "btn_Add"));
            Assert.Contains(30004, Applied());
        }

        [Fact]
        public void ANameTypedWithSpacesAroundIsSearchedWithout()
        {
            Find(" Dan ");
        }

        [Fact]
        public void AddingAPlayerTheServerNoLongerHasIsRefused()
        {
            Find("Cat");
            Msg.SimplePlayer cat;
            lock (m_world.Stand.Sync)
            {
                cat = m_world.Stand.State.globalWar.Players.Find(p => p.UId == 30003);
                // Player 30003 is removed after the search has found it, so the add asks for a
                // player the server no longer has. The finally block puts it back for later tests
                // on the shared fixture.
                m_world.Stand.State.globalWar.Players.Remove(cat);
            }
            try
            {
                BootWorld.Click(Row + "btn_Add");
                Assert.True(BootWorld.Prompted("服务器逻辑错误"));
                Assert.NotNull(Program.Find(Row + "btn_Add"));
                Assert.DoesNotContain(30003, Applied());
            }
            finally
            {
                lock (m_world.Stand.Sync)
                {
                    m_world.Stand.State.globalWar.Players.Add(cat);
                }
            }
        }
    }
}
