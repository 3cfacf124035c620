/*
 * Tests the leader list's order, the fragment tab with combining and its access popup, and the god
 * soul strengthen screen with its lock, all reached from the main city's leader button. OpenList
 * and OpenGodSoul wait for each screen's objects before clicking further. Rows are addressed by
 * their child names, which Children collects from a transform. Results are checked on screen, in
 * DataPool and, under Stand.Sync, in the server's player state. The combining and strengthening
 * tests change that shared state by consuming fragments and souls.
 */
using System.Collections.Generic;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class HeroWorld : BootWorld
    {
        public HeroWorld() : base(18180)
        {
        }
    }

    /// <summary>The hero list, its fragments and combining, and the god soul screen it opens, from the main city's button.</summary>
    [Collection("world")]
    public class HeroScreenTests : IClassFixture<HeroWorld>
    {
        const string List = "UIRoot/leaderListUI/";
        const string Debris = List + "leaderDebrisList/ScrollView/Table/";
        const string Soul = "UIRoot/GodSoulUIManager/";
        readonly HeroWorld m_world;

        public HeroScreenTests(HeroWorld world)
        {
            m_world = world;
        }

        static List<Transform> Children(string path)
        {
            List<Transform> children = new List<Transform>();
            // A Transform is walked with foreach to list its children, so the tests can use LINQ
            // on them.
            foreach (Transform child in Program.Find(path).transform)
            {
                children.Add(child);
            }
            return children;
        }

        /// <summary>The main city's leader button; the fragments tab when asked.</summary>
        void OpenList(bool debris)
        {
            m_world.EnsureCity();
            BootWorld.Click("UIRoot/BuildMainUI/Bottom/LeaderButton");
            Assert.True(BootWorld.RunUntil(() => Program.Find(List + "leaderList/Grid") != null));
            if (debris)
            {
                BootWorld.Click(List + "leaderDebrisTab");
                Assert.True(BootWorld.RunUntil(() => Program.Find(Debris) != null));
            }
        }

        /// <summary>The god soul screen from the leader list, with the soul of this id selected.</summary>
        void OpenGodSoul(int id)
        {
            OpenList(false);
            BootWorld.Click(List + "godSoulButton");
            Assert.True(BootWorld.RunUntil(() => Program.Find(Soul + "strengthPanel") != null));
            string table = Soul + "RightPanel/ShowPanel/ShowPanelTable/";
            // The row is found by the id its GodSoulItem reports and is clicked through its name,
            // since Click takes a path.
            BootWorld.Click(table + Children(table).First(t => t.GetComponent<GodSoulItem>().GetGodSoulId() == id).name);
        }

        [Fact]
        public void ListSortsByPowerAndCombiningEnoughFragmentsAddsTheLeader()
        {
            OpenList(false);
            // The expected order puts the level 5 leader before the level 10 one, so the list is
            // not ordered by level.
            Assert.Equal(new[] { "Chidori Lv5", "Akane Lv10" }, Children(List + "leaderList/Grid").Select(t => t.Find("nameLabel").GetComponent<UILabel>().text));

            BootWorld.Click(List + "leaderDebrisTab");
            Assert.True(BootWorld.RunUntil(() => Program.Find(Debris) != null));
            // Rows are named by weight: fragments and no leader first.
            Assert.Equal("45/40", BootWorld.Text(Debris + "9099551002/Having/debrisLabel"));
            // Rows show owned over needed fragments: 45 of 40 can combine, and 10 of 40 cannot.
            Assert.Equal("10/40", BootWorld.Text(Debris + "9099901801/Having/debrisLabel"));
            BootWorld.Click(Debris + "9099551002/hechengButton");
            // Once the leader is owned, the row comes back under a new name and no longer has a
            // combine button.
            Assert.True(BootWorld.RunUntil(() => Program.Find(Debris + "9199951002/Had") != null), "row not owned");
            Assert.NotNull(Program.Find("UIRoot/Card"));
            Assert.Null(Program.Find(Debris + "9199951002/hechengButton"));
            // Combining takes 40 of the 45 fragments, so 45 - 40 = 5 are left, both in DataPool
            // and on the server.
            Assert.Equal(5, SingletonMgr.GetDataPool().PlayerRes.GetDebrisNum(2002));
            lock (m_world.Stand.Sync)
            {
                Assert.Equal(5, m_world.Stand.Player.GetPart(2002).Num);
            }

            BootWorld.Click(List + "leaderTab");
            Assert.True(BootWorld.RunUntil(() => Program.Find(List + "leaderList/Grid") != null));
            // The new leader is added at level 1 and sorts to the end of the list.
            Assert.Equal("Botan Lv1", Children(List + "leaderList/Grid").Last().Find("nameLabel").GetComponent<UILabel>().text);
        }

        [Fact]
        public void TooFewFragmentsShowWhereToGetThemAndSendNothing()
        {
            OpenList(true);
            // With too few fragments, the button is labelled for getting them instead of
            // combining, and clicking it opens the access popup.
            Assert.Equal(MultiLanguageUtil.ConvertLanguage("获取"), BootWorld.Text(Debris + "9099901801/hechengButton/hechengLabel"));
            BootWorld.Click(Debris + "9099901801/hechengButton");
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/PopAccess") != null));
            Assert.Equal("Hinata Fragment", BootWorld.Text("UIRoot/PopAccess/name"));
            // Waiting out the limit gives any request the click might have sent time to reach the
            // server. Only then is it checked that leader 1801 is absent and part 2801 is still
            // 10.
            BootWorld.RunUntil(() => false, 30);
            lock (m_world.Stand.Sync)
            {
                Assert.DoesNotContain(m_world.Stand.Player.Info.Leaders, l => l.Id == 1801);
                Assert.Equal(10, m_world.Stand.Player.GetPart(2801).Num);
            }
            BootWorld.Click("UIRoot/PopAccess/closeBtn");
        }

        [Fact]
        public void GodSoulEatsTheFreeSoulsOfItsSlotAndLocks()
        {
            OpenGodSoul(1);
            BootWorld.Click(Soul + "strengthPanel/Btn_Auto");
            // Souls 2 and 4; soul 5 is locked.
            Assert.Equal("2/25", BootWorld.Text(Soul + "strengthPanel/AddNum"));
            Assert.Equal("1000", BootWorld.Text(Soul + "strengthPanel/Btn_Intensify/lbl_Cost"));
            BootWorld.Click(Soul + "strengthPanel/Btn_Intensify");
            // Done once soul 1 reaches level 2 and the grid has a single child left. The server
            // then keeps souls 1, 3 and 5, so souls 2 and 4 were eaten.
            Assert.True(BootWorld.RunUntil(() => SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(1).Level == 2 && Program.Find(Soul + "strengthPanel/Grid").transform.childCount == 1));
            Assert.Equal("20", BootWorld.Text(Soul + "strengthPanel/lbl_CurrentExp"));
            Assert.Equal("sh_lv", Program.Find(Soul + "strengthPanel/levelGrid/2").GetComponent<UISprite>().spriteName);
            lock (m_world.Stand.Sync)
            {
                Assert.Equal(new[] { 1, 3, 5 }, m_world.Stand.Player.Info.SoulCaliburInfos.Select(s => s.Id).OrderBy(i => i));
            }

            // Clicking Lockbg toggles protection: the lock sprite changes and the server marks
            // soul 1 protected.
            BootWorld.Click(Soul + "strengthPanel/Lockbg");
            Assert.True(BootWorld.RunUntil(() => Program.Find(Soul + "strengthPanel/Lockbg/Lock").GetComponent<UISprite>().spriteName == "baohusuo01"));
            lock (m_world.Stand.Sync)
            {
                Assert.True(m_world.Stand.Player.Info.SoulCaliburInfos.Find(s => s.Id == 1).IsProtect);
            }
        }

        [Fact]
        public void LockedSoulsAreNotOfferedAndNothingToEatIsRefused()
        {
            OpenGodSoul(1);
            BootWorld.Click(Soul + "strengthPanel/Grid/0zAddBtn");
            Assert.True(BootWorld.RunUntil(() => Program.Find(Soul + "SelectEatGodSoulPanel/listGrid") != null));
            // Soul 5 is protected, so the select panel must not list it.
            Assert.DoesNotContain(Children(Soul + "SelectEatGodSoulPanel/listGrid"), t => t.GetComponent<SelectEatGodSoulListItem>().m_godSoulId == 5);
            Assert.True(SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(5).IsProtect);
            BootWorld.Click(Soul + "SelectEatGodSoulPanel/mask");

            // Soul 3 is the only one of its slot.
            var coin = SingletonMgr.GetDataPool().PlayerRes.Coin;
            OpenGodSoul(3);
            BootWorld.Click(Soul + "strengthPanel/Btn_Auto");
            Assert.Equal("0/25", BootWorld.Text(Soul + "strengthPanel/AddNum"));
            BootWorld.Click(Soul + "strengthPanel/Btn_Intensify");
            string refused = MultiLanguageUtil.ConvertLanguage("没有材料添加");
            // Every PopPrompt under UIRoot is checked, so an older prompt still present does not
            // hide the refusal.
            Assert.Contains(Children("UIRoot"), t => t.name == "PopPrompt" && t.Find("content").GetComponent<UILabel>().text == refused);
            // Waiting out the limit lets any reply arrive before checking that soul 3 is still at
            // level 1.
            BootWorld.RunUntil(() => false, 30);
            Assert.Equal(1, SingletonMgr.GetDataPool().m_godSoulDataMgr.GetGodSoul(3).Level);
            Assert.Equal(coin, SingletonMgr.GetDataPool().PlayerRes.Coin);
        }
    }
}
