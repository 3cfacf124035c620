/*
 * Builds one passive-skill condition object from a row of the talent_skill_condition table. The
 * single static method reads the row by conditionId and fills a fresh PassiveSkillConditionParam.
 * The param takes the caller's gift, popup and cast settings together with the row's Par_1, Par_2
 * and Condition_Type. The method then switches on Condition_Type to choose the concrete condition
 * class. Only when a class is chosen does it call Init with the manager, team index and param, so
 * callers receive either an initialized condition or null. Each call yields a new instance, and
 * nothing is cached or shared between calls.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds no state of its own: the static method below is its whole surface, so it is used without
/// creating an instance.
/// </summary>
internal class PassiveSkillConditionFactory
{
	/// <summary>
	/// conditionTargetList is stored by reference in the param, not copied, so later changes to the
	/// caller's list are seen by the condition. probability is stored unchanged as
	/// m_conditionProbability with no range check here. hitEffect defaults to the literal text
	/// "null", which is a non-empty string and not a null reference.
	/// </summary>
	public static PassiveSkillConditionBase CreateSkillCondition(int giftId, int giftLevel, int conditionId, List<PassiveConditionTarget> conditionTargetList, int teamIndex, float probability, int isPopLabel, string skillName, int popCd, PassiveSkillMgr mgr, int isCast = 1, string hitEffect = "null", string otherParam = "")
	{
		// Everything type-specific below comes from this row, while the other arguments come from
		// the caller. Two rows that share a Condition_Type produce the same class but can differ
		// in Par_1 and Par_2.
		TDStruct.talent_skill_condition structByKeyId = Tuner.Data.TDRoot.getTable("talent_skill_condition").GetStruct<TDStruct.talent_skill_condition>(conditionId);
		PassiveSkillConditionBase passiveSkillConditionBase = null;
		// The param is filled in before the type is known, so it is built even when the switch
		// falls to default and no object is created.
		PassiveSkillConditionParam passiveSkillConditionParam = new PassiveSkillConditionParam();
		passiveSkillConditionParam.m_isCast = isCast;
		passiveSkillConditionParam.m_hitEffect = hitEffect;
		passiveSkillConditionParam.m_isPopLabel = isPopLabel;
		passiveSkillConditionParam.m_skillName = skillName;
		passiveSkillConditionParam.m_popCd = popCd;
		passiveSkillConditionParam.m_giftId = giftId;
		passiveSkillConditionParam.m_giftLevel = giftLevel;
		passiveSkillConditionParam.m_conditionProbability = probability;
		// Par_1 and Par_2 are passed through without interpretation; each concrete condition class
		// reads them in its own way.
		passiveSkillConditionParam.m_param1 = structByKeyId.Par_1;
		passiveSkillConditionParam.m_param2 = structByKeyId.Par_2;
		// The raw table integer is cast to the enum without validation. A value with no named
		// member still casts and is then caught by the default branch below.
		passiveSkillConditionParam.m_conditionType = (PassiveSkillConditionType)structByKeyId.Condition_Type;
		passiveSkillConditionParam.m_conditionTargetList = conditionTargetList;
		passiveSkillConditionParam.m_otherParam = otherParam;
		// Same cast as the one stored in the param, kept in a local so the switch and the warning
		// text both use it.
		PassiveSkillConditionType condition_Type = (PassiveSkillConditionType)structByKeyId.Condition_Type;
		// Each case constructs one concrete subclass of PassiveSkillConditionBase with its
		// parameterless constructor. A new condition type needs both an enum member and a case
		// here; without the case this method returns null for it. Several cases build classes
		// whose names differ from the enum member, so trace a type by its case rather than by its
		// name.
		switch (condition_Type)
		{
		// Cases do no per-type setup here; differences in behaviour live in the subclasses
		// themselves, reached through Init and later calls.
		case PassiveSkillConditionType.AllBattleDuring:
			passiveSkillConditionBase = new PassiveSkillConditionAllBattleDuring();
			break;
		case PassiveSkillConditionType.AllAtk:
			passiveSkillConditionBase = new PassiveSkillConditionAllAtk();
			break;
		case PassiveSkillConditionType.CommonAtk:
			passiveSkillConditionBase = new PassiveSkillConditionCommonAtk();
			break;
		case PassiveSkillConditionType.SkillAtk:
			passiveSkillConditionBase = new PassiveSkillConditionSkillAtk();
			break;
		// BeAllAttack builds the class spelled BeAllAtk.
		case PassiveSkillConditionType.BeAllAttack:
			passiveSkillConditionBase = new PassiveSkillConditionBeAllAtk();
			break;
		case PassiveSkillConditionType.BeCommonAtk:
			passiveSkillConditionBase = new PassiveSkillConditionBeCommonAtk();
			break;
		case PassiveSkillConditionType.BeSkillAtk:
			passiveSkillConditionBase = new PassiveSkillConditionBeSkillAtk();
			break;
		// BloodBlow builds the class named BloodBlowPercent.
		case PassiveSkillConditionType.BloodBlow:
			passiveSkillConditionBase = new PassiveSkillConditionBloodBlowPercent();
			break;
		// KillTarget is distinct from RealTargetDeath further down, which builds
		// PassiveSkillConditionRealKillTarget.
		case PassiveSkillConditionType.KillTarget:
			passiveSkillConditionBase = new PassiveSkillConditionKillTarget();
			break;
		case PassiveSkillConditionType.QiangbingFeature:
			passiveSkillConditionBase = new PassiveSkillConditionQiangbingFeature();
			break;
		case PassiveSkillConditionType.QibingFeature:
			passiveSkillConditionBase = new PassiveSkillConditionQibingFeature();
			break;
		case PassiveSkillConditionType.CommonAtkForceGreater:
			passiveSkillConditionBase = new PassiveSkillConditionCommonAtkForceGreater();
			break;
		// SkillAtkPolyGreater builds the class named SkillAtkSpellGreater.
		case PassiveSkillConditionType.SkillAtkPolyGreater:
			passiveSkillConditionBase = new PassiveSkillConditionSkillAtkSpellGreater();
			break;
		case PassiveSkillConditionType.AllAtkGuideGreater:
			passiveSkillConditionBase = new PassiveSkillConditionAllAtkGuideGreater();
			break;
		// BackAttack builds the class spelled BackAtk, which is separate from BackAtkState and
		// BeBackAtk.
		case PassiveSkillConditionType.BackAttack:
			passiveSkillConditionBase = new PassiveSkillConditionBackAtk();
			break;
		case PassiveSkillConditionType.DuringAtk:
			passiveSkillConditionBase = new PassiveSkillConditionDuringAtk();
			break;
		case PassiveSkillConditionType.DeathToOurSide:
			passiveSkillConditionBase = new PassiveSkillConditionDeathToOurSide();
			break;
		case PassiveSkillConditionType.BeBackAtk:
			passiveSkillConditionBase = new PassiveSkillConditionBeBackAtk();
			break;
		case PassiveSkillConditionType.AtkLvGreater:
			passiveSkillConditionBase = new PassiveSkillConditionAtkLvGreater();
			break;
		case PassiveSkillConditionType.NotInAtkState:
			passiveSkillConditionBase = new PassiveSkillConditionNotInAtkState();
			break;
		case PassiveSkillConditionType.BloodOverPercent:
			passiveSkillConditionBase = new PassiveSkillConditionBloodOverPercent();
			break;
		case PassiveSkillConditionType.NearestEnemyTarget:
			passiveSkillConditionBase = new PassiveSkillConditionNearestEnemyTarget();
			break;
		case PassiveSkillConditionType.EveryOurSideTeam:
			passiveSkillConditionBase = new PassiveSkillConditionEveryOurSideTeam();
			break;
		case PassiveSkillConditionType.EnterAtkXSecond:
			passiveSkillConditionBase = new PassiveSkillConditionEnterAtkXSecond();
			break;
		// BigHomeSameSide builds the class named BigHomeSelfSide. BigHomeSameSideAtk further down
		// keeps its own name.
		case PassiveSkillConditionType.BigHomeSameSide:
			passiveSkillConditionBase = new PassiveSkillConditionBigHomeSelfSide();
			break;
		case PassiveSkillConditionType.BeAllAtkMulti:
			passiveSkillConditionBase = new PassiveSkillConditionBeAllAtkMulti();
			break;
		case PassiveSkillConditionType.BeCommonAtkMulti:
			passiveSkillConditionBase = new PassiveSkillConditionBeCommonAtkMulti();
			break;
		case PassiveSkillConditionType.BeSkillAtkMulti:
			passiveSkillConditionBase = new PassiveSkillConditionBeSkillAtkMulti();
			break;
		case PassiveSkillConditionType.BeAllHurt:
			passiveSkillConditionBase = new PassiveSkillConditionBeAllHurt();
			break;
		case PassiveSkillConditionType.BeCommonHurt:
			passiveSkillConditionBase = new PassiveSkillConditionBeCommonHurt();
			break;
		case PassiveSkillConditionType.BeSkillHurt:
			passiveSkillConditionBase = new PassiveSkillConditionBeSkillHurt();
			break;
		case PassiveSkillConditionType.BeforeCastSpell:
			passiveSkillConditionBase = new PassiveSkillConditionBeforeCastSpell();
			break;
		case PassiveSkillConditionType.BeCommonAtkState:
			passiveSkillConditionBase = new PassiveSkillConditionBeCommonAtkState();
			break;
		case PassiveSkillConditionType.BackAtkState:
			passiveSkillConditionBase = new PassiveSkillConditionBackAtkState();
			break;
		case PassiveSkillConditionType.XSecondSelf:
			passiveSkillConditionBase = new PassiveSkillConditionXSecondSelf();
			break;
		case PassiveSkillConditionType.DuringMemberActionAndCalculateAtk:
			passiveSkillConditionBase = new PassiveSkillConditionDuringMemberActionAndCalculateAtk();
			break;
		case PassiveSkillConditionType.HaveThreeLeaf:
			passiveSkillConditionBase = new PassiveSkillConditionHaveThreeLeaf();
			break;
		case PassiveSkillConditionType.EveryHaveOneSun:
			passiveSkillConditionBase = new PassiveSkillConditionEveryHaveOneSun();
			break;
		case PassiveSkillConditionType.EachFlame:
			passiveSkillConditionBase = new PassiveSkillConditionEachFlame();
			break;
		case PassiveSkillConditionType.FlameAtk:
			passiveSkillConditionBase = new PassiveSkillConditionFlameAtk();
			break;
		case PassiveSkillConditionType.InConstruction:
			passiveSkillConditionBase = new PassiveSkillConditionInConstruction();
			break;
		case PassiveSkillConditionType.InConstructionAndHpBlow:
			passiveSkillConditionBase = new PassiveSkillConditionInConstructionAndHpBlow();
			break;
		case PassiveSkillConditionType.InConstructionAndAttact:
			passiveSkillConditionBase = new PassiveSkillConditionInConstructionAndAttact();
			break;
		case PassiveSkillConditionType.InConstructionAndBeAttacted:
			passiveSkillConditionBase = new PassiveSkillConditionInConstructionAndBeAttacted();
			break;
		case PassiveSkillConditionType.HaveOneLeaderGoDie:
			passiveSkillConditionBase = new PassiveSkillConditionHaveOneLeaderGoDie();
			break;
		case PassiveSkillConditionType.TargerHpLessThanAValue:
			passiveSkillConditionBase = new PassiveSkillConditionTargerHpLessThanAValue();
			break;
		case PassiveSkillConditionType.SelfHaveShield:
			passiveSkillConditionBase = new PassiveSkillConditionSelfHaveShield();
			break;
		case PassiveSkillConditionType.OtherSideCast:
			passiveSkillConditionBase = new PassiveSkillConditionOtherSideCast();
			break;
		case PassiveSkillConditionType.WhenOtherSideGoDieForZhiTian:
			passiveSkillConditionBase = new PassiveSkillConditionWhenOtherSideGoDieForZhiTian();
			break;
		case PassiveSkillConditionType.SummonMonsterStrengthen:
			passiveSkillConditionBase = new PassiveSkillConditionSummonMonsterStrengthen();
			break;
		case PassiveSkillConditionType.EveryHaveOneSkullHead:
			passiveSkillConditionBase = new PassiveSkillConditionEveryHaveOneSkullHead();
			break;
		case PassiveSkillConditionType.BigHomeSameSideAtk:
			passiveSkillConditionBase = new PassiveSkillConditionBigHomeSameSideAtk();
			break;
		case PassiveSkillConditionType.AfterThreeSecondsWhenAtk:
			passiveSkillConditionBase = new PassiveSkillConditionAfterThreeSecondsWhenAtk();
			break;
		case PassiveSkillConditionType.SkillAtkTarget:
			passiveSkillConditionBase = new PassiveSkillConditionSkillAtkTarget();
			break;
		case PassiveSkillConditionType.BeforeCastSpellHaveSun:
			passiveSkillConditionBase = new PassiveSkillConditionBeforeCastSpellHaveSun();
			break;
		case PassiveSkillConditionType.InBattleHaveEveryLeader:
			passiveSkillConditionBase = new PassiveSkillConditionInBattleHaveEveryLeader();
			break;
		case PassiveSkillConditionType.AfterCastSpell:
			passiveSkillConditionBase = new PassiveSkillConditionAfterCastSpell();
			break;
		case PassiveSkillConditionType.HaveALLTeamCount:
			passiveSkillConditionBase = new PassiveSkillConditionHaveALLTeamCount();
			break;
		case PassiveSkillConditionType.AfterOnceTimeWithSelf:
			passiveSkillConditionBase = new PassiveSkillConditionAfterOnceTimeWithSelf();
			break;
		case PassiveSkillConditionType.CangMoreThanRedEnergy:
			passiveSkillConditionBase = new PassiveSkillConditionCangMoreThanRedEnergy();
			break;
		case PassiveSkillConditionType.RedMoreThanCangEnergy:
			passiveSkillConditionBase = new PassiveSkillConditionRedMoreThanCangEnergy();
			break;
		case PassiveSkillConditionType.WhenSelfSelfLightningState:
			passiveSkillConditionBase = new PassiveSkillConditionWhenSelfSelfLightningState();
			break;
		case PassiveSkillConditionType.WhenSelfSelfLightningStateATK:
			passiveSkillConditionBase = new PassiveSkillConditionWhenSelfSelfLightningStateATK();
			break;
		case PassiveSkillConditionType.AfterCommonATK:
			passiveSkillConditionBase = new PassiveSkillConditionAfterCommonATK();
			break;
		case PassiveSkillConditionType.AfterAllAtk:
			passiveSkillConditionBase = new PassiveSkillConditionAfterAllAtk();
			break;
		case PassiveSkillConditionType.BeforCalcSpellHaveSun:
			passiveSkillConditionBase = new PassiveSkillConditionBeforCalcSpellHaveSun();
			break;
		case PassiveSkillConditionType.TeamMoveWhen:
			passiveSkillConditionBase = new PassiveSkillConditionTeamMoveWhen();
			break;
		case PassiveSkillConditionType.TeamIdleOrAtkWhen:
			passiveSkillConditionBase = new PassiveSkillConditionTeamIdleOrAtkWhen();
			break;
		case PassiveSkillConditionType.AfterTeamMove:
			passiveSkillConditionBase = new PassiveSkillConditionAfterTeamMove();
			break;
		case PassiveSkillConditionType.AfterTeamAtk:
			passiveSkillConditionBase = new PassiveSkillConditionAfterTeamAtk();
			break;
		// This case builds HpPercentageThanMineAtkMine, the one class here without the
		// PassiveSkillCondition prefix. It must still derive from PassiveSkillConditionBase for
		// this assignment to compile.
		case PassiveSkillConditionType.HpPercentageThanMineAtkMine:
			passiveSkillConditionBase = new HpPercentageThanMineAtkMine();
			break;
		case PassiveSkillConditionType.AfterCastSkillWithAtk:
			passiveSkillConditionBase = new PassiveSkillConditionAfterCastSkillWithAtk();
			break;
		case PassiveSkillConditionType.SkillDamageTargetWithRedPigment:
			passiveSkillConditionBase = new PassiveSkillConditionSkillDamageTargetWithRedPigment();
			break;
		case PassiveSkillConditionType.SkillDamageTargetWithBluePigment:
			passiveSkillConditionBase = new PassiveSkillConditionSkillDamageTargetWithBluePigment();
			break;
		case PassiveSkillConditionType.SkillDamageTargetWithYellowPigment:
			passiveSkillConditionBase = new PassiveSkillConditionSkillDamageTargetWithYellowPigment();
			break;
		case PassiveSkillConditionType.OnBattleEveryQiBingAddMine:
			passiveSkillConditionBase = new PassiveSkillConditionOnBattleEveryQiBingAddMine();
			break;
		// WhenMineWillDie builds the class named SkillWhenMineWillDie.
		case PassiveSkillConditionType.WhenMineWillDie:
			passiveSkillConditionBase = new PassiveSkillConditionSkillWhenMineWillDie();
			break;
		case PassiveSkillConditionType.CommonAtkWhenTargerHp:
			passiveSkillConditionBase = new PassiveSkillConditionCommonAtkWhenTargerHp();
			break;
		case PassiveSkillConditionType.AfterOtherSideCastSkill:
			passiveSkillConditionBase = new PassiveSkillConditionAfterOtherSideCastSkill();
			break;
		case PassiveSkillConditionType.BattleStart:
			passiveSkillConditionBase = new PassiveSkillConditionBattleStart();
			break;
		case PassiveSkillConditionType.SameSideMakeSkillHurt:
			passiveSkillConditionBase = new PassiveSkillConditionSameSideMakeSkillHurt();
			break;
		case PassiveSkillConditionType.SunChange:
			passiveSkillConditionBase = new PassiveSkillConditionSunChange();
			break;
		case PassiveSkillConditionType.InAtkStateEveryXSecond:
			passiveSkillConditionBase = new PassiveSkillConditionInAtkStateEveryXSecond();
			break;
		case PassiveSkillConditionType.SameSideSunReduce:
			passiveSkillConditionBase = new PassiveSkillConditionSameSideSunReduce();
			break;
		case PassiveSkillConditionType.AfterSameSideCastSkill:
			passiveSkillConditionBase = new PassiveSkillConditionAfterSameSideCastSkill();
			break;
		case PassiveSkillConditionType.SelfHurtHpPercent:
			passiveSkillConditionBase = new PassiveSkillConditionSelfHurtHpPercent();
			break;
		case PassiveSkillConditionType.HitDebuffUnit:
			passiveSkillConditionBase = new PassiveSkillConditionHitDebuffUnit();
			break;
		case PassiveSkillConditionType.WhenCriticalHurt:
			passiveSkillConditionBase = new PassiveSkillConditionWhenCriticalHurt();
			break;
		case PassiveSkillConditionType.TotalHurtPercent:
			passiveSkillConditionBase = new PassiveSkillConditionTotalHurtPercent();
			break;
		case PassiveSkillConditionType.AfterOtherGhostMonsterCastSkill:
			passiveSkillConditionBase = new PassiveSkillConditionAfterOtherGhostMonsterCastSkill();
			break;
		case PassiveSkillConditionType.AfterSelfGhostMonsterCastSkill:
			passiveSkillConditionBase = new PassiveSkillConditionAfterSelfGhostMonsterCastSkill();
			break;
		// The four MouShen types each map one-to-one to their own class; MouShen_All is a separate
		// class, not a combination of the other three.
		case PassiveSkillConditionType.MouShen_Sky:
			passiveSkillConditionBase = new PassiveSkillConditionMouShen_Sky();
			break;
		case PassiveSkillConditionType.MouShen_Earth:
			passiveSkillConditionBase = new PassiveSkillConditionMouShen_Earth();
			break;
		case PassiveSkillConditionType.MouShen_Human:
			passiveSkillConditionBase = new PassiveSkillConditionMouShen_Human();
			break;
		case PassiveSkillConditionType.MouShen_All:
			passiveSkillConditionBase = new PassiveSkillConditionMouShen_All();
			break;
		case PassiveSkillConditionType.SameSideConstruct:
			passiveSkillConditionBase = new PassiveSkillConditionSameSideConstruct();
			break;
		case PassiveSkillConditionType.FamilyCount:
			passiveSkillConditionBase = new PassiveSkillConditionFamilyCount();
			break;
		case PassiveSkillConditionType.GaoSiNiaoDeAiMing:
			passiveSkillConditionBase = new PassiveSkillConditionGaoSiNiaoDeAiMing();
			break;
		case PassiveSkillConditionType.SameSideTeamDie:
			passiveSkillConditionBase = new PassiveSkillConditionSameSideTeamDie();
			break;
		case PassiveSkillConditionType.AtkNum:
			passiveSkillConditionBase = new PassiveSkillConditionAtkNum();
			break;
		case PassiveSkillConditionType.HurtNum:
			passiveSkillConditionBase = new PassiveSkillConditionHurtNum();
			break;
		case PassiveSkillConditionType.AddAngry:
			passiveSkillConditionBase = new PassiveSkillConditionAddAngry();
			break;
		// AddCangEnergy builds PassiveSkillConditionCangEnergy, and AddRedEnergy below builds
		// PassiveSkillConditionRedEnergy; both drop the Add prefix. They are separate from
		// CangMoreThanRedEnergy and RedMoreThanCangEnergy above.
		case PassiveSkillConditionType.AddCangEnergy:
			passiveSkillConditionBase = new PassiveSkillConditionCangEnergy();
			break;
		case PassiveSkillConditionType.AddRedEnergy:
			passiveSkillConditionBase = new PassiveSkillConditionRedEnergy();
			break;
		case PassiveSkillConditionType.ThangLong:
			passiveSkillConditionBase = new PassiveSkillConditionThangLong();
			break;
		case PassiveSkillConditionType.AddEnergy:
			passiveSkillConditionBase = new PassiveSkillConditionAddEnergy();
			break;
		case PassiveSkillConditionType.BeSkillAtkByEnemy:
			passiveSkillConditionBase = new PassiveSkillConditionBeSkillAtkByEnemy();
			break;
		// AfterCastSkillCostAngryByEnemy builds the class named CastSkillCostAngryEnemy.
		case PassiveSkillConditionType.AfterCastSkillCostAngryByEnemy:
			passiveSkillConditionBase = new PassiveSkillConditionCastSkillCostAngryEnemy();
			break;
		case PassiveSkillConditionType.OnImprision:
			passiveSkillConditionBase = new PassiveSkillConditionOnImprision();
			break;
		// OnMoveSpeedDown builds the class named OnSpeedDown, which is separate from
		// OnAtkSpeedDown just below.
		case PassiveSkillConditionType.OnMoveSpeedDown:
			passiveSkillConditionBase = new PassiveSkillConditionOnSpeedDown();
			break;
		case PassiveSkillConditionType.OnAtkSpeedDown:
			passiveSkillConditionBase = new PassiveSkillConditionOnAtkSpeedDown();
			break;
		// AfterTime builds the class named FightStartXSecond.
		case PassiveSkillConditionType.AfterTime:
			passiveSkillConditionBase = new PassiveSkillConditionFightStartXSecond();
			break;
		case PassiveSkillConditionType.SpellCommonAtk:
			passiveSkillConditionBase = new PassiveSkillConditionSpellCommonAtk();
			break;
		case PassiveSkillConditionType.Immediately:
			passiveSkillConditionBase = new PassiveSkillConditionImmediately();
			break;
		case PassiveSkillConditionType.BufferOrPassiveHave:
			passiveSkillConditionBase = new PassiveSkillConditionBufferOrPassiveHave();
			break;
		// EnemyALiveTeamNum builds the class named EnemyAliveTeamCount.
		case PassiveSkillConditionType.EnemyALiveTeamNum:
			passiveSkillConditionBase = new PassiveSkillConditionEnemyAliveTeamCount();
			break;
		// RealTargetDeath builds PassiveSkillConditionRealKillTarget, which is a different class
		// from the KillTarget case.
		case PassiveSkillConditionType.RealTargetDeath:
			passiveSkillConditionBase = new PassiveSkillConditionRealKillTarget();
			break;
		// FamilyTeamAdd builds the class named AddTeamFamily, which is separate from FamilyCount.
		case PassiveSkillConditionType.FamilyTeamAdd:
			passiveSkillConditionBase = new PassiveSkillConditionAddTeamFamily();
			break;
		// Any type without a case leaves the result null. The warning is written only in the
		// editor, so outside it an unmapped type yields null with no message. The message shows
		// the enum value and the skill name; a cast value with no enum name prints as its number.
		default:
			if (FrameUtil.IsEditor())
			{
				Debug.LogWarning("CreateSkillCondition " + condition_Type + " " + skillName);
			}
			break;
		}
		// Skipping Init on null avoids a null dereference. Callers still have to check the
		// returned value themselves.
		if (passiveSkillConditionBase != null)
		{
			// Setup goes through Init after construction rather than through constructor
			// arguments, which keeps every subclass constructor parameterless.
			passiveSkillConditionBase.Init(mgr, teamIndex, passiveSkillConditionParam);
		}
		// Null comes back only through the default branch. Every named case returns an object that
		// has already passed through Init.
		return passiveSkillConditionBase;
	}
}
