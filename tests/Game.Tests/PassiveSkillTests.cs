/*
 * Checks passive talent skills in battle. One test runs a full net PvP battle from the city and
 * searches the captured console output for passive-skill lines. The others build a bare battle
 * with the BattleTests helpers, attach a talent made by Talent, drive it through Hit, SetHp and
 * PassiveSkillMgr.OnUpdate, and assert on the unit's calculated stats. Talent writes its condition
 * and effect rows into the loaded tables under the given id, so each test uses its own id and may
 * edit the rows through EffectRow before AddPassiveSkill reads them. EndBattle sits in finally, so
 * it runs even when an assertion throws.
 */
using System;
using System.IO;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// xunit shares one instance of this fixture across all the tests in PassiveSkillTests.
    /// </summary>
    public class PassiveWorld : BootWorld { public PassiveWorld() : base(18230) { } }

    /// <summary>Passive skills firing in the net PvP battle, and the condition and effect rules they rest on.</summary>
    [Collection("world")]
    public class PassiveSkillTests : IClassFixture<PassiveWorld>
    {
        const string NetPvp = "UIRoot/BuildMainUI/PlayerInfoUI/netPvpButton";
        /// <summary>
        /// BeCommonAtk and BloodBlow are written into Condition_Type, and the other codes into
        /// Effect_Type, by Talent.
        /// </summary>
        const int BeCommonAtk = 7;
        const int BloodBlow = 9;
        const int AddAtk = 201;
        const int AddDef = 202;
        const int AddSpell = 203;
        const int HurtAndCure = 839;
        const int AddHurtByDebuffCount = 840;
        const int AddHurtAndAddCure = 857;
        readonly PassiveWorld m_world;

        public PassiveSkillTests(PassiveWorld world)
        {
            m_world = world;
        }

        [Fact]
        public void TheLeadersTalentSkillFiresInTheNetPvpBattle()
        {
            m_world.EnsureCity();
            int wait = 0;
            // Console output is redirected into log so the battle's passive-skill lines can be
            // searched; the original writer is restored in finally so later tests write to the
            // console again.
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                // The net PvP button is made active before it is clicked.
                Program.Execute("active " + NetPvp, ref wait);
                Program.Execute("click " + NetPvp, ref wait);
                ModuleAstarBattle battle = SingletonMgr.GetModuleMgr().GetModuleBattle();
                // The battle must end within the limit of 3000 for the log to be complete.
                Assert.True(BootWorld.RunUntil(() => battle.IsEnd(), 3000));
            }
            finally
            {
                Console.SetOut(console);
            }
            string text = log.ToString();
            Assert.Contains("passive IronWall on ", text);
            Assert.Contains("passive Rally on ", text);
            // This line shows one passive's condition firing its effect, not only the passive
            // being attached.
            Assert.Contains("passive Rally: BloodBlow -> AddAtk on ", text);
        }

        [Fact]
        public void AConditionOfProbabilityZeroNeverFires()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = BattleTests.NewBattle();
            try
            {
                AstarTeam attacker = BattleTests.AddUnit(battle, SideIdType.Side1, 10, 0f);
                AstarTeam defender = BattleTests.AddUnit(battle, SideIdType.Side2, 10, 0f);
                // Probability 0 with a 10 s AddDef effect: none of the 20 hits may raise the
                // defender's defense.
                battle.GetPassiveSkillMgr().AddPassiveSkill(defender.UnitId, Talent(9101, BeCommonAtk, 0, 0f, 0f, AddDef, 10f));
                for (int i = 0; i < 20; i++)
                {
                    Hit(battle, attacker, defender);
                }
                // 500 is the defense unchanged; any firing would have made it 650.
                Assert.Equal(500f, defender.GetUnitBattleCalculateInfo().Def, 2);
            }
            finally
            {
                BattleTests.EndBattle(battle);
            }
        }

        [Fact]
        public void ACoolDownHoldsTheConditionBackUntilItEnds()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = BattleTests.NewBattle();
            try
            {
                AstarTeam attacker = BattleTests.AddUnit(battle, SideIdType.Side1, 10, 0f);
                AstarTeam defender = BattleTests.AddUnit(battle, SideIdType.Side2, 10, 0f);
                UnitBattleCalculateInfo info = defender.GetUnitBattleCalculateInfo();
                // A 4 s cool-down on a 10 s, 30% AddDef effect. First hit: 500 × 1.3 = 650. At 3 s
                // the cool-down still holds, so a hit leaves 650. At 4.5 s it has ended, and the
                // next hit adds 30% again: 500 × 1.6 = 800, since the first effect still runs.
                battle.GetPassiveSkillMgr().AddPassiveSkill(defender.UnitId, Talent(9102, BeCommonAtk, 0, 1f, 4f, AddDef, 10f));
                Hit(battle, attacker, defender);
                Assert.Equal(500 * 1.3f, info.Def, 2);
                battle.GetPassiveSkillMgr().OnUpdate(3f);
                Hit(battle, attacker, defender);
                Assert.Equal(500 * 1.3f, info.Def, 2);
                battle.GetPassiveSkillMgr().OnUpdate(1.5f);
                Hit(battle, attacker, defender);
                Assert.Equal(500 * 1.6f, info.Def, 2);
            }
            finally
            {
                BattleTests.EndBattle(battle);
            }
        }

        [Fact]
        public void AnHpThresholdConditionFiresBelowItAndNotAbove()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = BattleTests.NewBattle();
            try
            {
                AstarTeam unit = BattleTests.AddUnit(battle, SideIdType.Side1, 10, 0f);
                BattleTests.AddUnit(battle, SideIdType.Side2, 10, 0f);
                UnitBattleCalculateInfo info = unit.GetUnitBattleCalculateInfo();
                // BloodBlow with Par_1 50 and effect time -1, so the 30% AddAtk holds only while
                // the condition does.
                battle.GetPassiveSkillMgr().AddPassiveSkill(unit.UnitId, Talent(9103, BloodBlow, 50, 1f, 0f, AddAtk, -1f));
                info.SetHp(0, 600, new HpChangeReson(EHpChangeReason.InitAddHp), "test");
                battle.GetPassiveSkillMgr().OnUpdate(0.1f);
                // At 600 hp the condition does not hold, and attack stays 200.
                Assert.Equal(200f, info.Atk, 2);
                info.SetHp(0, 300, new HpChangeReson(EHpChangeReason.InitAddHp), "test");
                battle.GetPassiveSkillMgr().OnUpdate(0.1f);
                // At 300 hp it holds: 200 × 1.3 = 260.
                Assert.Equal(200 * 1.3f, info.Atk, 2);
            }
            finally
            {
                BattleTests.EndBattle(battle);
            }
        }

        [Fact]
        public void AStatEffectEndsWhenItsTimeEnds()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = BattleTests.NewBattle();
            try
            {
                AstarTeam attacker = BattleTests.AddUnit(battle, SideIdType.Side1, 10, 0f);
                AstarTeam defender = BattleTests.AddUnit(battle, SideIdType.Side2, 10, 0f);
                UnitBattleCalculateInfo info = defender.GetUnitBattleCalculateInfo();
                // A 2 s AddAtk effect started by a hit: 260 after the hit, still 260 at 1.5 s,
                // back to 200 at 2.1 s.
                battle.GetPassiveSkillMgr().AddPassiveSkill(defender.UnitId, Talent(9104, BeCommonAtk, 0, 1f, 0f, AddAtk, 2f));
                Hit(battle, attacker, defender);
                Assert.Equal(200 * 1.3f, info.Atk, 2);
                battle.GetPassiveSkillMgr().OnUpdate(1.5f);
                Assert.Equal(200 * 1.3f, info.Atk, 2);
                battle.GetPassiveSkillMgr().OnUpdate(0.6f);
                Assert.Equal(200f, info.Atk, 2);
            }
            finally
            {
                BattleTests.EndBattle(battle);
            }
        }

        /// <summary>With one enFengchen unit on its side, each time the effect comes back it adds 0.3 again, not more.</summary>
        [Fact]
        public void AFamilyCountEffectGivesTheSameBonusEachTimeItComesBack()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = BattleTests.NewBattle();
            try
            {
                AstarTeam unit = BattleTests.AddUnit(battle, SideIdType.Side1, 10, 0f);
                BattleTests.AddUnit(battle, SideIdType.Side2, 10, 0f);
                // The unit's leader family is set to enFengchen so the effect has one such unit to
                // count on its side.
                unit.m_battleUnitInfo.leaderFType = LeaderFamily.enFengchen;
                UnitBattleCalculateInfo info = unit.GetUnitBattleCalculateInfo();
                battle.GetPassiveSkillMgr().AddPassiveSkill(unit.UnitId, Talent(9105, BloodBlow, 50, 1f, 0f, AddHurtAndAddCure, -1f));
                // 300, 600, 300 make the condition hold, lapse and hold again, so the effect is
                // applied twice; a total of 0.3 and not 0.6 shows the second application did not
                // add to the first.
                foreach (int hp in new[] { 300, 600, 300 })
                {
                    info.SetHp(0, hp, new HpChangeReson(EHpChangeReason.InitAddHp), "test");
                    battle.GetPassiveSkillMgr().OnUpdate(0.1f);
                }
                Assert.Equal(0.3f, info.AtkSideCommonHurtAddPercent, 2);
            }
            finally
            {
                BattleTests.EndBattle(battle);
            }
        }

        /// <summary>A spell power cut on a unit immune to it is not applied, and its icon does not stay.</summary>
        [Fact]
        public void ACutTheUnitIsImmuneToLeavesNoIcon()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = BattleTests.NewBattle();
            try
            {
                AstarTeam unit = BattleTests.AddUnit(battle, SideIdType.Side1, 10, 0f);
                BattleTests.AddUnit(battle, SideIdType.Side2, 10, 0f);
                UnitBattleCalculateInfo info = unit.GetUnitBattleCalculateInfo();
                // The unit is made immune to spell attack cuts before the talent is attached.
                info.AddImmuneSpellAtkDown();
                TDStruct.talent_skill talent = Talent(9106, BloodBlow, 50, 1f, 0f, AddSpell, -1f);
                // Value1 of -0.3 turns the talent's 30% spell effect into a cut, and the Icon
                // gives it a buff icon that could stay.
                EffectRow(9106).Value1 = -0.3f;
                EffectRow(9106).Icon = "spell_down";
                battle.GetPassiveSkillMgr().AddPassiveSkill(unit.UnitId, talent);
                info.SetHp(0, 300, new HpChangeReson(EHpChangeReason.InitAddHp), "test");
                battle.GetPassiveSkillMgr().OnUpdate(0.1f);

                // Spell attack stays 300, so the cut was not applied.
                Assert.Equal(300f, info.SpellAtk, 2);
                // m_buffIcons is private to BattleIconMgr and is read by reflection: icons per
                // unit id, each an inner dictionary. The indexer throws KeyNotFoundException when
                // the unit has no entry, so the test also needs the entry to exist and be empty.
                var icons = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, string>>)typeof(BattleIconMgr)
                    .GetField("m_buffIcons", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(battle.GetBattleUIMgr().GetBattleIconMgr());
                Assert.Empty(icons[unit.UnitId]);
            }
            finally
            {
                BattleTests.EndBattle(battle);
            }
        }

        /// <summary>
        /// Struck, the owner takes 30% of the striker's 900 hp from it (270) and heals by that times
        /// its own cure bonus of 50% (405); the striker's bonus of 100% counts for nothing.
        /// </summary>
        [Fact]
        public void HurtAndCureHealsTheOwnerByItsOwnCureBonus()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = BattleTests.NewBattle();
            try
            {
                AstarTeam attacker = BattleTests.AddUnit(battle, SideIdType.Side1, 10, 0f);
                AstarTeam owner = BattleTests.AddUnit(battle, SideIdType.Side2, 10, 0f);
                // The striker gets a cure bonus of 100% and the owner 50%; only the owner's may
                // count.
                attacker.GetUnitBattleCalculateInfo().AddCureEffectPercent(new UnitPropertyChange(0, BufferType.CureEffectUp, 1f, "test"));
                owner.GetUnitBattleCalculateInfo().AddCureEffectPercent(new UnitPropertyChange(0, BufferType.CureEffectUp, 0.5f, "test"));
                // The owner starts at 300 hp so the heal has room.
                owner.GetUnitBattleCalculateInfo().SetHp(0, 300, new HpChangeReson(EHpChangeReason.InitAddHp), "test");
                TDStruct.talent_skill talent = Talent(9107, BeCommonAtk, 0, 1f, 0f, HurtAndCure, 2f);
                // The effect's Target is set so its damage lands on the unit that struck.
                EffectRow(9107).Target = (int)PassiveConditionTarget.Target;
                battle.GetPassiveSkillMgr().AddPassiveSkill(owner.UnitId, talent);
                Hit(battle, attacker, owner);

                Assert.Equal(900f - 270, attacker.GetUnitBattleCalculateInfo().Hp);
                // 10 is the damage Hit deals; 405 is 270 × 1.5 from the owner's own 50% cure
                // bonus.
                Assert.Equal(300f - 10 + 405, owner.GetUnitBattleCalculateInfo().Hp);
            }
            finally
            {
                BattleTests.EndBattle(battle);
            }
        }

        /// <summary>With a cap of one harmful effect, a harmful buff and a harmful passive effect give 30% once, not twice.</summary>
        [Fact]
        public void TheHarmfulEffectCountStopsAtItsCap()
        {
            m_world.EnsureCity();
            ModuleAstarBattle battle = BattleTests.NewBattle();
            try
            {
                AstarTeam unit = BattleTests.AddUnit(battle, SideIdType.Side1, 10, 0f);
                AstarTeam enemy = BattleTests.AddUnit(battle, SideIdType.Side2, 10, 0f);
                UnitBattleCalculateInfo info = unit.GetUnitBattleCalculateInfo();
                // A 5 s attack-down buff from the enemy is one harmful effect on the unit.
                battle.GetBufferMgr().AddBuff(enemy.UnitId, unit.UnitId, BufferType.AtkDownDuringPercent, new BufferParam { m_skillId = 1, m_skillName = "test", m_param2 = -0.2f }, Vector3.zero, 5f);
                TDStruct.talent_skill harmful = Talent(9108, BloodBlow, 50, 1f, 0f, AddAtk, -1f);
                // Marking 9108's effect as bad makes the passive AddAtk effect count as a second
                // harmful one.
                Tuner.Data.TDRoot.getTable("talent_skill_effect").GetStruct<TDStruct.talent_skill_effect>(9108).IsBad = 1;
                battle.GetPassiveSkillMgr().AddPassiveSkill(unit.UnitId, harmful);
                TDStruct.talent_skill byCount = Talent(9109, BloodBlow, 50, 1f, 0f, AddHurtByDebuffCount, -1f);
                // Value2 of 1 is the cap on harmful effects counted.
                EffectRow(9109).Value2 = 1f;
                battle.GetPassiveSkillMgr().AddPassiveSkill(unit.UnitId, byCount);
                info.SetHp(0, 300, new HpChangeReson(EHpChangeReason.InitAddHp), "test");
                battle.GetPassiveSkillMgr().OnUpdate(0.1f);

                // Two harmful effects with a cap of one give 1 × 0.3 = 0.3.
                Assert.Equal(0.3f, info.DefSideCommonHurtReducePercent, 2);
            }
            finally
            {
                BattleTests.EndBattle(battle);
            }
        }

        /// <summary>
        /// Returns the row object held by the table. Assigning a field of a returned struct would
        /// not compile, so these rows are class instances, and edits through EffectRow change the
        /// loaded row itself.
        /// </summary>
        static TDStruct.talent_skill_effect_instance EffectRow(int id)
        {
            return Tuner.Data.TDRoot.getTable("talent_skill_effect_instance").GetStruct<TDStruct.talent_skill_effect_instance>(id);
        }

        /// <summary>
        /// A talent skill whose condition (of the given type, Par_1, chance and cool-down) starts one
        /// effect of 30% on its owner for effectTime seconds (-1: while the condition holds). Its rows
        /// are put into the loaded tables under id.
        /// </summary>
        static TDStruct.talent_skill Talent(int id, int conditionType, int par1, float probability, float cd, int effectType, float effectTime)
        {
            // All four rows use the same id: the condition, the condition instance that lists the
            // effect, the effect and the effect instance.
            Tuner.Data.TDRoot.getTable("talent_skill_condition").AddStruct(id, new TDStruct.talent_skill_condition { ID = id, Condition_Type = conditionType, Par_1 = par1 });
            TDStruct.talent_skill_condition_instance condition = new TDStruct.talent_skill_condition_instance { ID = id, ConditionId = id, Probability = probability, HitEffect = "null", CD = cd };
            condition.Effects.Add(id);
            Tuner.Data.TDRoot.getTable("talent_skill_condition_instance").AddStruct(id, condition);
            Tuner.Data.TDRoot.getTable("talent_skill_effect").AddStruct(id, new TDStruct.talent_skill_effect { ID = id, Effect_Type = effectType, IsGood = 1, CanClear = 1 });
            Tuner.Data.TDRoot.getTable("talent_skill_effect_instance").AddStruct(id, new TDStruct.talent_skill_effect_instance { ID = id, EffectId = id, NumType1 = (int)EffectNumType.Percent, Value1 = 0.3f, EffectTime = effectTime, Icon = "null" });
            // giftId and level split the id: 9105 gives giftId 91 and level 5. The condition field
            // links to the condition instance added above.
            return new TDStruct.talent_skill { Id = id, giftId = id / 100, level = id % 100, name = "test" + id, condition = id };
        }

        /// <summary>One common attack of 10 damage as a team makes it, then a passive frame.</summary>
        static void Hit(ModuleAstarBattle battle, AstarTeam attacker, AstarTeam defender)
        {
            bool isBackAttack = false;
            bool isCritical = false;
            // The common-attack calculation runs first, as in a real attack, and only its flags
            // come back through the refs.
            battle.GetAtkCalculator().CalculateCommonAttackMaybeChangeData(attacker, defender, ref isBackAttack, ref isCritical, "test");
            // 10 damage is dealt from attacker to defender.
            battle.GetAtkCalculator().AttackAndShow(attacker.UnitId, defender.UnitId, false, 10, false, false, "test");
            // A zero-length passive frame lets conditions set off by the hit fire without moving
            // cool-downs or effect timers forward.
            battle.GetPassiveSkillMgr().OnUpdate(0f);
        }
    }
}
