/*
 * Tests the battle module in two ways. The first two tests start whole battles through UI
 * commands: one from the city's net PvP button, one from the login screen's NetGame entry. They
 * check the winner, the scene the game returns to, and the log lines the battle writes. The other
 * tests build a paused battle inside the booted city with NewBattle, add fixed-stat teams with
 * AddUnit, and call the attack calculator or BufferMgr directly, with Tick moving buffs on by
 * hand. Every such test calls EnsureCity before NewBattle and calls EndBattle in finally, so the
 * next test finds no battle module set.
 */
using System;
using System.IO;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BattleWorld : BootWorld { public BattleWorld() : base(18220) { } }

    /// <summary>The battle from the net PvP button, and the damage, buff and death rules it rests on.</summary>
    [Collection("world")]
    public class BattleTests : IClassFixture<BattleWorld>
    {
        /// <summary>
        /// The first test sends "active" on this path before it sends "click".
        /// </summary>
        const string NetPvp = "UIRoot/BuildMainUI/PlayerInfoUI/netPvpButton";
        readonly BattleWorld m_world;

        public BattleTests(BattleWorld world)
        {
            m_world = world;
        }

        /// <summary>
        /// Console.Out is redirected for the whole battle because the "[battle]" lines checked at
        /// the end are read from it. The finally block puts the console back even when an assertion
        /// fails.
        /// </summary>
        [Fact]
        public void TheNetPvpButtonRunsABattleToItsWinnerAndBackToTheCity()
        {
            m_world.EnsureCity();
            int wait = 0;
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                Program.Execute("active " + NetPvp, ref wait);
                Program.Execute("click " + NetPvp, ref wait);
                ModuleAstarBattle battle = SingletonMgr.GetModuleMgr().GetModuleBattle();
                Assert.Equal(ProcedureType.Battle, SingletonMgr.GetProcedureMgr().GetCurProcedureType());
                // Checks that six units are in the battle just after the click.
                Assert.Equal(6, battle.GetUnitMgr().GetUnitList().Count);
                // Allows up to 3000 frames for the battle to end, then up to 600 more frames for
                // the Build procedure to return with a coin label present.
                Assert.True(BootWorld.RunUntil(() => battle.IsEnd(), 3000));
                Assert.True(BootWorld.RunUntil(() => SingletonMgr.GetProcedureMgr().GetCurProcedureType() == ProcedureType.Build && BootWorld.Text(BootWorld.Coin) != null, 600));

                BattleResultData result = battle.GetResultData();
                // The loser is whichever side did not win.
                SideIdType loser = result.m_winSide == SideIdType.Side1 ? SideIdType.Side2 : SideIdType.Side1;
                Assert.False(battle.GetUnitMgr().HasLivingUnit(loser));
                Assert.True(result.m_side1Hurt > 0 && result.m_side2Hurt > 0);
                // Once the city is back, the module manager holds no battle.
                Assert.Null(SingletonMgr.GetModuleMgr().GetModuleBattle());
            }
            finally
            {
                Console.SetOut(console);
            }
            string text = log.ToString();
            // Needs at least one log line of a unit leaving 900 hp, the hp that every team here
            // starts with.
            Assert.Matches(@"\[battle\] \d+\(Side\d\) \w+ hp 900 -> \d+", text);
            Assert.Contains("[battle] buff add DefUpDuringPercent", text);
            Assert.Contains("[battle] buff end DefUpDuringPercent", text);
            Assert.Contains("[battle] spirit beast", text);
            Assert.Matches(@"\[battle\] winner: Side\d", text);
        }

        /// <summary>The login screen's offline test entry fights the ai_leader rows and goes back to the login.</summary>
        [Fact]
        public void TheLoginScreensNetGameEntryRunsABattleToItsWinnerAndBackToTheLogin()
        {
            // Starts a fresh run on a new data directory, so it stops at the login screen rather
            // than in the city.
            m_world.NewRun(m_world.NewDataDir());
            Assert.True(BootWorld.RunUntil(() => Program.Find(BootWorld.Account) != null));
            GameObject login = Program.Find("UIRoot/LoginUIManager");
            int wait = 0;
            TextWriter errors = Console.Error;
            StringWriter log = new StringWriter();
            // Console.Error is captured so the test can check below that no exception text was
            // written during the battle.
            Console.SetError(log);
            ModuleAstarBattle battle;
            try
            {
                Program.Execute("active UIRoot/LoginUIManager/NetGame", ref wait);
                Program.Execute("click UIRoot/LoginUIManager/NetGame", ref wait);
                battle = SingletonMgr.GetModuleMgr().GetModuleBattle();
                // Four teams whose leader ids alternate between 1001 and 1003.
                Assert.Equal(new[] { 1001, 1003, 1001, 1003 }, battle.GetUnitMgr().GetUnitList().Select(u => ((AstarTeam)u).LeaderId));
                Assert.True(BootWorld.RunUntil(() => battle.IsEnd(), 3000));
                // The login scene comes again: a new login screen, and no city.
                Assert.True(BootWorld.RunUntil(() => Program.Find("UIRoot/LoginUIManager") != login, 600));
                // Runs one more frame after the new login screen appears, before checking that the
                // battle scene and the city UI are gone.
                Host.RunFrame();
                Assert.Null(Program.Find("BattleScene"));
                Assert.Null(Program.Find("UIRoot/BuildMainUI"));
            }
            finally
            {
                Console.SetError(errors);
            }
            Assert.DoesNotContain("Exception", log.ToString());
            Assert.NotEqual(SideIdType.None, battle.GetResultData().m_winSide);
            // Leaves GameConfig.IsNetMode set to true when the test ends.
            GameConfig.IsNetMode = true;
        }

        /// <summary>
        /// Normal attack, attacker level 12 against level 10, Atk 200 against Def 500, always a
        /// critical: defExempt = 0.1 + 500 / (500 + 50 * 10 + 300) = 0.48462 (under the leader_coin
        /// row's 0.8), 200 * 0.51538 * (1 + 2 * 0.02) * 1.5 = 160.80, cut to 160. Spell, SpellAtk
        /// 300 times 1.5 against SpellDef 200 with a sure resist and no critical: defExempt = 200 /
        /// (200 + 500 + 100) = 0.25, 300 * 1.5 * 0.75 * 1.04 * 0.5 = 175.5.
        /// </summary>
        [Fact]
        public void DamageFollowsTheFormulaForCriticalDefenceAndSpellResist()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = NewBattle();
            try
            {
                // A crit of 1f makes every normal hit critical; 0f on the defender gives it no
                // crit.
                AstarTeam attacker = AddUnit(battle, SideIdType.Side1, 12, 1f);
                AstarTeam defender = AddUnit(battle, SideIdType.Side2, 10, 0f);
                bool isBackAttack = false;
                bool isCritical = false;
                float hurt = battle.GetAtkCalculator().CalculateCommonAttackMaybeChangeData(attacker, defender, ref isBackAttack, ref isCritical, "test");
                Assert.True(isCritical);
                Assert.False(isBackAttack);
                Assert.Equal(160f, hurt);

                // A spell resist rate of 1 makes the resist sure. A spell critical rate of -1 on
                // the attacker rules out a critical, which gives the 0.5 and missing 1.5 factors
                // in the summary.
                defender.GetUnitBattleCalculateInfo().AddSpellResistRate(new UnitPropertyChange(0, BufferType.SpellResistRateAdd, 1f, "test"));
                attacker.GetUnitBattleCalculateInfo().AddSpellCriticalHitRate(new UnitPropertyChange(0, BufferType.AddSpellCriticalHitRatePercent, -1f, "test"));
                bool isResist = false;
                float spellHurt = battle.GetAtkCalculator().CalculateSkillHurtMaybeChangeData(attacker, defender, 1.5f, ref isCritical, ref isResist);
                Assert.True(isResist);
                Assert.False(isCritical);
                // Compares to two decimal places, since 175.5 is not cut to a whole number the way
                // the normal hit is.
                Assert.Equal(175.5f, spellHurt, 2);
            }
            finally
            {
                EndBattle(battle);
            }
        }

        /// <summary>
        /// The defender's last armor charge turns the hit into a counter with the defender's Atk 200,
        /// not the attacker's doubled one, on the attacker: 200 * (1 - 0.48462) = 103.08, cut to 103.
        /// </summary>
        [Fact]
        public void TheLastArmorChargeCountersWithTheDefendersStatsOnTheAttacker()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = NewBattle();
            try
            {
                AstarTeam attacker = AddUnit(battle, SideIdType.Side1, 10, 0f);
                AstarTeam defender = AddUnit(battle, SideIdType.Side2, 10, 0f);
                // An AtkUpDuringPercent of 1 doubles the attacker's Atk to 400, so a counter that
                // used the attacker's stats would show a larger loss than 103.
                attacker.GetUnitBattleCalculateInfo().AddAtkBuffPercent(new UnitPropertyChange(0, BufferType.AtkUpDuringPercent, 1f, "test"));
                // One armor charge left on the defender.
                defender.GetUnitBattleCalculateInfo().ArmorBuffOne = 1;
                bool isBackAttack = false;
                bool isCritical = false;
                float hurt = battle.GetAtkCalculator().CalculateCommonAttackMaybeChangeData(attacker, defender, ref isBackAttack, ref isCritical, "test");
                // The hit itself returns 0, the defender stays at 900 and the attacker alone takes
                // the 103.
                Assert.Equal(0f, hurt);
                Assert.Equal(900f - 103, attacker.GetUnitBattleCalculateInfo().Hp);
                Assert.Equal(900f, defender.GetUnitBattleCalculateInfo().Hp);
            }
            finally
            {
                EndBattle(battle);
            }
        }

        /// <summary>
        /// Each buff is added twice. The results show DefUpDuringPercent stacking (500 * (1 + 0.3 +
        /// 0.3) = 800) while AtkDownDuringPercent counts once (200 * 0.8 = 160), which leaves 3
        /// entries in the list. Time then advances to 3 s, when the 3-second Atk buff is gone, and
        /// to 5 s, when Def is back to 500. The list is empty only after a further 0.1 s tick.
        /// </summary>
        [Fact]
        public void ABuffLastsItsTimeAndStacksOnlyWhenItsRowSaysSo()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = NewBattle();
            try
            {
                AstarTeam src = AddUnit(battle, SideIdType.Side1, 10, 0f);
                AstarTeam des = AddUnit(battle, SideIdType.Side2, 10, 0f);
                BufferMgr bufferMgr = battle.GetBufferMgr();
                UnitBattleCalculateInfo info = des.GetUnitBattleCalculateInfo();
                for (int i = 0; i < 2; i++)
                {
                    Assert.NotEqual(-1, bufferMgr.AddBuff(src.UnitId, des.UnitId, BufferType.DefUpDuringPercent, Param(0.3f), Vector3.zero, 5f));
                    Assert.NotEqual(-1, bufferMgr.AddBuff(src.UnitId, des.UnitId, BufferType.AtkDownDuringPercent, Param(-0.2f), Vector3.zero, 3f));
                }
                Tick(bufferMgr, 0.5f);
                Assert.Equal(500 * 1.6f, info.Def, 2);
                Assert.Equal(200 * 0.8f, info.Atk, 2);
                Assert.Equal(3, bufferMgr.GetBufferList().Count);

                Tick(bufferMgr, 2.5f);
                Assert.Equal(200f, info.Atk, 2);
                Assert.Equal(500 * 1.6f, info.Def, 2);
                Tick(bufferMgr, 2f);
                Assert.Equal(500f, info.Def, 2);
                Tick(bufferMgr, 0.1f);
                Assert.Empty(bufferMgr.GetBufferList());
            }
            finally
            {
                EndBattle(battle);
            }
        }

        /// <summary>
        /// Each attack deals 5000, more than the 900 hp of a team. The first death leaves the
        /// battle running because Side2 still has a living unit.
        /// </summary>
        [Fact]
        public void TheLastDeathOfASideEndsTheBattleAndClearsTheDeadUnitsBuffs()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = NewBattle();
            try
            {
                AstarTeam winner = AddUnit(battle, SideIdType.Side1, 10, 0f);
                AstarTeam first = AddUnit(battle, SideIdType.Side2, 10, 0f);
                AstarTeam last = AddUnit(battle, SideIdType.Side2, 10, 0f);
                battle.GetBufferMgr().AddBuff(winner.UnitId, last.UnitId, BufferType.DefUpDuringPercent, Param(0.3f), Vector3.zero, 5f);

                battle.GetAtkCalculator().AttackAndShow(winner.UnitId, first.UnitId, false, 5000, false, false, "test");
                Assert.True(first.IsDeath());
                Assert.False(battle.IsEnd());

                battle.GetAtkCalculator().AttackAndShow(winner.UnitId, last.UnitId, false, 5000, false, false, "test");
                Assert.True(last.IsDeath());
                Assert.True(battle.IsEnd());
                Assert.Equal(SideIdType.Side1, battle.GetResultData().m_winSide);
                // Side1's hurt is 1800, the two 900-hp teams killed, not 2 * 5000. The hurt
                // counted is the hp actually lost.
                Assert.Equal(1800, battle.GetResultData().m_side1Hurt);
                // The DefUpDuringPercent buff on the dead unit is cleared after one tick, although
                // its 5 seconds have not run out.
                Tick(battle.GetBufferMgr(), 0.1f);
                Assert.Empty(battle.GetBufferMgr().GetBufferList());
            }
            finally
            {
                EndBattle(battle);
            }
        }

        /// <summary>A control buff given to two targets in one call stays on both.</summary>
        [Fact]
        public void AControlBuffOnSeveralTargetsStaysOnEach()
        {
            // Adds a Stun row to the buff table as a bad control buff. One AddBuff call with a
            // list of two targets must leave one buff per target, in the order the list gives.
            m_world.EnsureCity();
            ModuleAstarBattle battle = NewBattle();
            try
            {
                AstarTeam src = AddUnit(battle, SideIdType.Side1, 10, 0f);
                AstarTeam first = AddUnit(battle, SideIdType.Side2, 10, 0f);
                AstarTeam second = AddUnit(battle, SideIdType.Side2, 10, 0f);
                Tuner.Data.TDRoot.getTable("buff").AddStruct((int)BufferType.Stun, new TDStruct.buff { Id = (int)BufferType.Stun, BuffResultType = (int)BuffResultType.Control, buffType = (int)BuffType.Bad });
                BufferMgr bufferMgr = battle.GetBufferMgr();
                bufferMgr.AddBuff(src.UnitId, new System.Collections.Generic.List<int> { first.UnitId, second.UnitId }, BufferType.Stun, Param(0f), Vector3.zero, 5f);
                Assert.Equal(new[] { first.UnitId, second.UnitId }, bufferMgr.GetBufferList().Select(b => b.DesTeamId));
            }
            finally
            {
                EndBattle(battle);
            }
        }

        /// <summary>A random hurt buff that finds no enemy army ends at once and gives the camera back.</summary>
        [Fact]
        public void ARandomHurtBuffWithNoEnemyGivesTheCameraBack()
        {
            // Adds only a Side1 unit, so the random hurt buff finds no enemy. The test adds a
            // good-type row for the buff and passes m_paramNew as the test sets it.
            m_world.EnsureCity();
            ModuleAstarBattle battle = NewBattle();
            try
            {
                AstarTeam src = AddUnit(battle, SideIdType.Side1, 10, 0f);
                Tuner.Data.TDRoot.getTable("buff").AddStruct((int)BufferType.Random_N_Hurt_Buff, new TDStruct.buff { Id = (int)BufferType.Random_N_Hurt_Buff, buffType = (int)BuffType.Good });
                BufferParam param = Param(0f);
                param.m_paramNew = "3,1,0.5,0.5";
                Assert.NotEqual(-1, battle.GetBufferMgr().AddBuff(src.UnitId, src.UnitId, BufferType.Random_N_Hurt_Buff, param, Vector3.zero, 5f));
                // m_isOutterControlEndCamera being false after AddBuff is what shows the camera
                // was handed back.
                Assert.False(battle.GetSkillMgr().m_isOutterControlEndCamera);
            }
            finally
            {
                EndBattle(battle);
            }
        }

        /// <summary>
        /// The battle is set as the module manager's battle before Init. After Init its time
        /// control is paused, and the tests move buffs forward through Tick themselves.
        /// </summary>
        internal static ModuleAstarBattle NewBattle()
        {
            ModuleAstarBattle battle = new ModuleAstarBattle();
            SingletonMgr.GetModuleMgr().SetModuleBattle(battle);
            battle.Init(new GameObject("TestBattle").transform, new BattleIntoParam());
            battle.GetTimeControl().SetPause();
            return battle;
        }

        /// <summary>
        /// Undoes NewBattle: uninitialises the passive skill manager, clears the module manager's
        /// battle and destroys the battle's callback check object.
        /// </summary>
        internal static void EndBattle(ModuleAstarBattle battle)
        {
            battle.GetPassiveSkillMgr().UnInit();
            SingletonMgr.GetModuleMgr().SetModuleBattle(null);
            UnityEngine.Object.Destroy(battle.GetCallbackCheckObj());
        }

        /// <summary>A team of 900 hp, Atk 200, Def 500, SpellAtk 300 and SpellDef 200, that never dodges.</summary>
        internal static AstarTeam AddUnit(ModuleAstarBattle battle, SideIdType sideId, int level, float crit)
        {
            // Every team gets these stats and the leader row 1001. Miss -1 keeps it from dodging.
            BattleUnitInfo info = new BattleUnitInfo { TotalHp = 900, ATK = 200, Defense = 500, Spell = 300, SpellDefense = 200, Crit = crit, Miss = -1, ATKSpeed = 1000 };
            TDStruct.leader leader = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(1001);
            // Side1 teams stand at x 0 and Side2 teams at x 40.
            Vector3 pos = new Vector3(sideId == SideIdType.Side1 ? 0 : 40, 0, 0);
            return battle.GetUnitMgr().AddTeam(info, leader, level, 1, sideId, pos, false, false);
        }

        static BufferParam Param(float value)
        {
            // m_param2 carries the buff's amount; for example, 0.3 with DefUpDuringPercent raises
            // Def by 30%.
            return new BufferParam { m_skillId = 1, m_skillName = "test", m_param2 = value };
        }

        static void Tick(BufferMgr bufferMgr, float seconds)
        {
            // Both of the buffer manager's update methods are given the same elapsed seconds.
            bufferMgr.OnUpdate(seconds);
            bufferMgr.OnRealTimeLogicUpdate(seconds);
        }
    }
}
