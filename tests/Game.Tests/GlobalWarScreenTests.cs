/*
 * Exercises the global war map, the league member list and the friend search by clicking screen
 * paths. It then checks the client's data and the server state held by the fixture, reading that
 * state under Stand.Sync. OpenMap and OpenFriends start from the main city and wait until their
 * screen objects exist before any test clicks further. Tests that need a particular state, such as
 * the fort's own cell or a lower league title, set it before acting; the title is restored in
 * finally. Type fills an input through Program.Execute.
 */
using System.IO;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class GlobalWarWorld : BootWorld
    {
        public GlobalWarWorld() : base(18210)
        {
        }
    }

    /// <summary>The global war map, the league's members and the friends' search, through the screens and the stand-in.</summary>
    [Collection("world")]
    public class GlobalWarScreenTests : IClassFixture<GlobalWarWorld>
    {
        const string MainUI = "UIRoot/GlobalWarMainUI/";
        const string World = "GlobalWarScene/GlobalWarCellWorld/";
        const string Friends = "UIRoot/FriendsUIManager/AddFriendsUI/";
        readonly GlobalWarWorld m_world;

        public GlobalWarScreenTests(GlobalWarWorld world)
        {
            m_world = world;
        }

        static void Type(string path, string text)
        {
            int wait = 0;
            // Execute writes a frame count back into wait, and Type ignores it.
            Program.Execute("type " + path + " " + text, ref wait);
        }

        /// <summary>From the main city, through its campaign button, to the map the stand-in sends.</summary>
        void OpenMap()
        {
            m_world.EnsureCity();
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild, null);
            Assert.True(BootWorld.RunUntil(() => Program.Find(BootWorld.Coin) != null));
            BootWorld.Click("UIRoot/BuildMainUI/Bottom/CampaignButton");
            // The existence of army3 is taken as the sign that the map sent by the server has been
            // built.
            Assert.True(BootWorld.RunUntil(() => Program.Find(World + "army3") != null));
        }

        Msg.GetCountryWarPlayerInfoS2C Map()
        {
            // This is the server's live map state; every caller here reads or changes it inside
            // Stand.Sync.
            return m_world.Stand.State.globalWar.Info;
        }

        [Fact]
        public void AnArrivedTeamFightsForItsCellAndHoldsIt()
        {
            OpenMap();
            Assert.NotNull(Program.Find(World + "city10001_10010"));
            Assert.NotNull(Program.Find(World + "worldCity/cheng"));
            BootWorld.Click(World + "army1/army");
            Assert.True(BootWorld.RunUntil(() => Program.Find(MainUI + "SelfMoveTeamRightPanel/battleButton") != null));
            BootWorld.Click(MainUI + "SelfMoveTeamRightPanel/battleButton");
            // The fight is over once map point 10012 belongs to uid 10001. Team 1 is then expected
            // in state 2, with 10012 as its defended object.
            Assert.True(BootWorld.RunUntil(() => { lock (m_world.Stand.Sync) { return Map().MapPoints.Find(p => p.Id == 10012).Uid == 10001; } }));
            lock (m_world.Stand.Sync)
            {
                Msg.CountryWarSimpleFormation team = Map().CountryWarPlayer.Formations.Find(f => f.FormationId == 1);
                Assert.Equal(2, team.State);
                Assert.Equal(10012, team.DefendObjId);
            }
        }

        [Fact]
        public void ATeamOnTheRoadTurnsHome()
        {
            OpenMap();
            BootWorld.Click(World + "army2/army");
            BootWorld.Click(MainUI + "SelfMoveTeamRightPanel/backButton");
            // Turning home shows as team 2 reaching state 4, with 10010 as its end point.
            Assert.True(BootWorld.RunUntil(() => { lock (m_world.Stand.Sync) { return Map().CountryWarPlayer.Formations.Find(f => f.FormationId == 2).State == 4; } }));
            lock (m_world.Stand.Sync)
            {
                Assert.Equal(10010, Map().CountryWarPlayer.Formations.Find(f => f.FormationId == 2).EndPointId);
            }
        }

        [Fact]
        public void AFortIsBuiltOnAnOwnCellUnderANameTheCheckLetsThrough()
        {
            lock (m_world.Stand.Sync)
            {
                // Point 8012 is replaced by a tile of uid 10001 before OpenMap, so the map the
                // client loads already holds it as an own cell when cell12_8 is clicked.
                Map().MapPoints.RemoveAll(p => p.Id == 8012);
                Map().MapPoints.Add(new Msg.CountryWarMapPoint { Id = 8012, ObjType = Msg.CountryWarObjTypeEnum.tile, Uid = 10001, State = 1 });
            }
            OpenMap();
            BootWorld.Click(World + "cell12_8");
            BootWorld.Click(MainUI + "SelfCommonAndRes/fortBtn");
            BootWorld.Click(MainUI + "FortificationUI/fortress");
            BootWorld.Click(MainUI + "FortificationUI/FortifcationInfor/okBtn");
            // The first name fails the client's name check and only raises a prompt. The server
            // must end up with no city whose name contains badword.
            Type(MainUI + "FortificationName/point", "badword gate");
            BootWorld.Click(MainUI + "FortificationName/okBtn");
            Assert.Equal("名字中含有屏蔽字", BootWorld.Text("UIRoot/PopPrompt/content"));
            Type(MainUI + "FortificationName/point", "North Gate");
            BootWorld.Click(MainUI + "FortificationName/okBtn");
            // Success shows as point 8012 turning into a player city, with exactly one fort named
            // North Gate among the first group player's cities.
            Assert.True(BootWorld.RunUntil(() => { lock (m_world.Stand.Sync) { return Map().MapPoints.Find(p => p.Id == 8012).ObjType == Msg.CountryWarObjTypeEnum.playerCity; } }));
            lock (m_world.Stand.Sync)
            {
                Assert.Single(Map().GroupPlayers[0].OwnerCitys.FindAll(c => c.CityName == "North Gate" && c.CityType == Msg.CountryWarCityTypeEnum.fort));
                Assert.Empty(Map().GroupPlayers[0].OwnerCitys.FindAll(c => c.CityName.Contains("badword")));
            }
        }

        [Fact]
        public void ACellWithNoOwnCellNearIsOutOfReach()
        {
            OpenMap();
            // cell15_15 has no own cell near it, so pressing attack gives a prompt and the attack
            // screen never opens.
            BootWorld.Click(World + "cell15_15");
            BootWorld.Click(MainUI + "NeutralCanAttack/atkBtn");
            Assert.Equal("附近没有己方地块", BootWorld.Text("UIRoot/PopPrompt/content"));
            Assert.Null(Program.Find(MainUI + "GlobalWarAttackUI"));
        }

        [Fact]
        public void TheLocationListHoldsARowForEachOwnCityAndEachMarkedPoint()
        {
            OpenMap();
            BootWorld.Click(MainUI + "right/locationBtn");
            GameObject grid = Program.Find(MainUI + "locationtitle/Grid");
            lock (m_world.Stand.Sync)
            {
                // There is one LocationMyCollect row for each city owned by uid 10001, and one
                // LocationItem row for each of the player's collect points.
                Assert.Equal(Map().GroupPlayers.Find(p => p.Uid == 10001).OwnerCitys.Count, grid.GetComponentsInChildren<LocationMyCollect>().Length);
                Assert.Equal(Map().CountryWarPlayer.CollectPoints.Count, grid.GetComponentsInChildren<LocationItem>().Length);
            }
        }

        [Fact]
        public void TheOwnerKicksAMemberFromTheLeagueList()
        {
            OpenMap();
            BootWorld.Click(MainUI + "bottomLeft/League");
            Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/LeagueMemberUIManager/CountryGrid/member20004/btn_Check") != null));
            // The name is read from the member's Grid row, while the check button sits in its
            // CountryGrid row.
            Assert.Equal("Cid", BootWorld.Text("UIRoot/LeagueMemberUIManager/Grid/member20004/lbl_Name"));
            BootWorld.Click("UIRoot/LeagueMemberUIManager/CountryGrid/member20004/btn_Check");
            BootWorld.Click("UIRoot/LeagueMemberUIManager/LeagueMemberOperation/btn_GetOut");
            // The kick waits for confirmation in a PopWindow. After yes, member 20004 must leave
            // both the client's league data and the server's member list.
            BootWorld.Pop("PopWindow", "yesBtn");
            Assert.True(BootWorld.RunUntil(() => !SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.Members.Exists(m => m.SimplePlayer.UId == 20004)));
            lock (m_world.Stand.Sync)
            {
                Assert.DoesNotContain(m_world.Stand.Player.Info.LeagueInfo.Members, m => m.SimplePlayer.UId == 20004);
            }
        }

        [Fact]
        public void AMemberWithoutTheOwnersPostCannotKick()
        {
            OpenMap();
            Msg.PlayerLeagueInfo mine = SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo;
            // Title 2 is set on the client's copy and on the server's copy. The finally block
            // restores owner on both, so later tests keep the owner's rights.
            mine.LeagueTitle = (Msg.LeagueTitleEnum)2;
            lock (m_world.Stand.Sync)
            {
                m_world.Stand.Player.Info.PlayerleagueInfo.LeagueTitle = (Msg.LeagueTitleEnum)2;
            }
            try
            {
                BootWorld.Click(MainUI + "bottomLeft/League");
                Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/LeagueMemberUIManager/CountryGrid/member20003/btn_Check") != null));
                BootWorld.Click("UIRoot/LeagueMemberUIManager/CountryGrid/member20003/btn_Check");
                // Without the owner's title, the client offers no kick button.
                Assert.Null(Program.Find("UIRoot/LeagueMemberUIManager/LeagueMemberOperation/btn_GetOut"));
                MemoryStream stream = new MemoryStream();
                Msg.KickLeaguePlayer.Serialize(stream, new Msg.KickLeaguePlayer { Uid = 20003 });
                // The kick is then sent directly as message 10177, to check that the server
                // refuses it too and not only the screen.
                SingletonMgr.GetClient().SendMessage(10177, stream);
                // The condition never holds, so this waits out the whole limit of 300 before the
                // server state is read.
                BootWorld.RunUntil(() => false, 300);
                lock (m_world.Stand.Sync)
                {
                    Assert.Contains(m_world.Stand.Player.Info.LeagueInfo.Members, m => m.SimplePlayer.UId == 20003);
                }
            }
            finally
            {
                mine.LeagueTitle = Msg.LeagueTitleEnum.owner;
                lock (m_world.Stand.Sync)
                {
                    m_world.Stand.Player.Info.PlayerleagueInfo.LeagueTitle = Msg.LeagueTitleEnum.owner;
                }
            }
        }

        void OpenFriends()
        {
            m_world.EnsureCity();
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enBuild, null);
            Assert.True(BootWorld.RunUntil(() => Program.Find(BootWorld.Coin) != null));
            BootWorld.Click("UIRoot/BuildMainUI/rightbottom/Right/FriendsButton");
            Assert.True(BootWorld.RunUntil(() => Program.Find(Friends + "Table2/SearchItem") != null));
        }

        [Fact]
        public void AFriendIsFoundByName()
        {
            OpenFriends();
            Type(Friends + "NameInput", "Dan");
            BootWorld.Click(Friends + "btn_Search");
            Assert.True(BootWorld.RunUntil(() => BootWorld.Text(Friends + "Table2/SearchItem/lbl_Name") == "Dan"));
            // Exactly one row must come back for the name.
            Assert.Single(Program.Find(Friends + "Table2").GetComponent<UITable>().GetChildList());
        }

        [Fact]
        public void AnEmptySearchIsRefused()
        {
            OpenFriends();
            // Clicking the input without typing leaves the name empty.
            BootWorld.Click(Friends + "NameInput");
            BootWorld.Click(Friends + "btn_Search");
            Assert.Equal("名字不能为空", BootWorld.Text("UIRoot/PopPrompt/content"));
        }
    }
}
