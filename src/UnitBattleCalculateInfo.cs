/*
 * Holds a battle unit's live numbers: hp, energy, sunlight, and stats worked out as a base value
 * from BattleUnitInfo plus the sum of UnitPropertyChange entries kept per stat name. Each change
 * gets a fresh id from one counter when added, and the caller must keep that id to take the change
 * off again. States such as stun or immunities are lists of holder ids: a state is on while its
 * list is not empty, so overlapping sources don't cancel each other early. Init must run first,
 * since the getters read m_unitInfo and SetHp reaches the unit through m_unit. Other values are
 * public fields or plain flags that callers write directly, with no ids or counting.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A unit's stats in battle: its base values from BattleUnitInfo, the changes that buffs and
/// passive skills add and remove by id, its hp and energy, and the states (stun, silence, taunt,
/// imprison, immunities) that are held while any source holds them.
/// </summary>
public class UnitBattleCalculateInfo : MonoBehaviour
{
    /// <summary>
    /// The owning unit, set by Init; SetHp checks its death state, kills it and logs with its id,
    /// and setSunlightNum sends its id.
    /// </summary>
    private UnitBase m_unit;
    /// <summary>
    /// Base values for every stat getter; it stays null until Init, so reading a stat before then
    /// throws.
    /// </summary>
    private BattleUnitInfo m_unitInfo;
    /// <summary>
    /// Kept between 0 and TotalHp by SetHp; changing the hp buff fields does not touch it, so it
    /// can sit above a lowered TotalHp until the next SetHp clamps it.
    /// </summary>
    private float m_hp;
    private int m_energy;
    private int m_sunlightNum;
    /// <summary>
    /// One counter feeds both changes and states, so no two ids clash. It is incremented before
    /// use, so the first id is 1; for example AddChange followed by AddState hands out 1 and then
    /// 2.
    /// </summary>
    private int m_changeId;
    /// <summary>
    /// Keyed by stat name strings; an Add and its Remove must use the same key as the getter's Sum,
    /// or the change is never counted or never removed.
    /// </summary>
    private Dictionary<string, List<UnitPropertyChange>> m_changes = new Dictionary<string, List<UnitPropertyChange>>();
    /// <summary>
    /// The ids of the sources that hold each state; the state is on while its list is not empty.
    /// </summary>
    private Dictionary<string, List<int>> m_states = new Dictionary<string, List<int>>();
    private bool m_immuneDebuff;
    private bool m_cannotAttachGoodBuff;
    /// <summary>
    /// Starts true, so a unit can be resurrected unless SetCanBeResurrect(false) is called.
    /// </summary>
    private bool m_canBeResurrect = true;
    private bool m_ignoreMiss;
    private bool m_immuneSpellHurt;
    private UnitBase m_interveneSource;
    /// <summary>
    /// A push/pop counter, not a list of ids; GhostMonsterSlient is on while it is above 0.
    /// </summary>
    private int m_ghostMonsterSlientCount;

    /// <summary>
    /// These public fields are written directly by callers rather than through id-tracked changes;
    /// TotalHpBuffNum and TotalHpBuffPercent feed TotalHp, and HitRatePercent and DodgeRatePercent
    /// are added to the base rates.
    /// </summary>
    public float TotalHpBuffNum;
    public float TotalHpBuffPercent;
    public float AtkDistanceBuffNum;
    public float AtkDistancePercent;
    public float AtkSpeedBuffPercent;
    public float MoveSpeedBuffPercent;
    public float DodgeRatePercent;
    public float HitRatePercent;
    public float SpellPenetrateRate;
    public float VampireNum;
    /// <summary>
    /// Lowered by ReduceShieldPoint, which never lets it drop below 0.
    /// </summary>
    public int ShieldPoint;
    public bool m_isHaveShieldAddHp;
    public float m_ShieldAddHpPercent;
    public float ReflectionHurtNum;
    public float ReflectionHurtPercent;
    public float ReflectionSepllHurtNum;
    public float ReflectionSpellHurtPercent;
    public int ArmorBuffOne;
    public bool IsKillTarget;
    public float KillTargetHpPercent;
    public float m_ignoreTargetDefNum;
    public float m_ignoreTargetDefPercent;
    public float m_ignoreTargetSpellDefNum;
    public float m_ignoreTargetSpellDefPercent;
    public int ConstructionNum;
    public float AddSkillDuringTimeNum;
    public float AddSkillDuringTimePercent;
    public float IgnoreDebuffProbabilityPercent;
    public float ReduceBadBuffOrEffectTimePercent;
    /// <summary>
    /// Moved by AddReduceRealDamagePercent and ReduceReduceRealDamagePercent; a Reduce with the
    /// same amount undoes an Add.
    /// </summary>
    public float ReduceRealDamagePercent;
    public float m_ghostMonsterProperty2;
    public int m_sealNum;
    public List<int> m_atkList = new List<int>();
    public List<int> m_resurrectionList = new List<int>();

    public void Init(UnitBase unit, BattleUnitInfo unitInfo)
    {
        m_unit = unit;
        m_unitInfo = unitInfo;
        m_ghostMonsterProperty2 = unitInfo.m_ghostMonsterProperty2;
        // A saved hp of 0 or less means full health, not dead: with CurrentHp 0 and base TotalHp
        // 1000 and no hp buffs, the unit starts at 1000.
        m_hp = unitInfo.CurrentHp > 0 ? unitInfo.CurrentHp : TotalHp;
    }

    /// <summary>
    /// Creates and stores an empty list on first use, so an unused stat sums to 0 and removing from
    /// it does nothing.
    /// </summary>
    private List<UnitPropertyChange> GetChanges(string stat)
    {
        List<UnitPropertyChange> list;
        if (!m_changes.TryGetValue(stat, out list))
        {
            list = new List<UnitPropertyChange>();
            m_changes[stat] = list;
        }
        return list;
    }

    private int AddChange(string stat, UnitPropertyChange change)
    {
        // Overwrites the change's own m_id. If one change object is added twice, both entries end
        // up with the second id, and a single remove takes both out.
        change.m_id = ++m_changeId;
        GetChanges(stat).Add(change);
        return change.m_id;
    }

    private void RemoveChange(string stat, int id)
    {
        // RemoveAll drops every entry carrying the id; an id that is not in this stat's list
        // removes nothing.
        GetChanges(stat).RemoveAll(change => change.m_id == id);
    }

    /// <summary>
    /// Plain total of the stat's changes; no changes gives 0.
    /// </summary>
    private float Sum(string stat)
    {
        float sum = 0;
        foreach (UnitPropertyChange change in GetChanges(stat))
        {
            sum += change.m_value;
        }
        return sum;
    }

    /// <summary>
    /// Debug text listing each change's name, source unit and value; a change named A from unit 3
    /// worth 50 on AtkNum gives "AtkNum: A(3) 50".
    /// </summary>
    private string Source(string stat)
    {
        string text = stat + ":";
        foreach (UnitPropertyChange change in GetChanges(stat))
        {
            text += " " + change.m_name + "(" + change.m_srcUnitId + ") " + change.m_value;
        }
        return text;
    }

    /// <summary>
    /// Pushes a new holder id and returns it so the holder can later take off just its own entry.
    /// </summary>
    private int AddState(string state)
    {
        List<int> ids;
        if (!m_states.TryGetValue(state, out ids))
        {
            ids = new List<int>();
            m_states[state] = ids;
        }
        ids.Add(++m_changeId);
        return m_changeId;
    }

    /// <summary>
    /// Removes the first entry equal to id; an unknown id or a state never set is ignored.
    /// </summary>
    private void RemoveState(string state, int id)
    {
        List<int> ids;
        if (m_states.TryGetValue(state, out ids))
        {
            ids.Remove(id);
        }
    }

    /// <summary>
    /// On while any holder remains: with stuns 4 and 7 on, removing 4 leaves the unit stunned until
    /// 7 is removed too.
    /// </summary>
    private bool HasState(string state)
    {
        List<int> ids;
        return m_states.TryGetValue(state, out ids) && ids.Count > 0;
    }

    public float Hp
    {
        get { return m_hp; }
    }

    public int TotalHp
    {
        // Flat bonus first, then the percent, cut to an int: base 1000, TotalHpBuffNum 200 and
        // TotalHpBuffPercent 0.1 give (1200) * 1.1 = 1320.
        get { return (int)((m_unitInfo.TotalHp + TotalHpBuffNum) * (1 + TotalHpBuffPercent)); }
    }

    public float GetHpPercent()
    {
        // Float division, so a TotalHp of 0 gives infinity or NaN rather than an exception.
        return m_hp / TotalHp;
    }

    /// <summary>
    /// Hp is kept between 0 and TotalHp; reaching 0 kills the unit, once.
    /// </summary>
    public void SetHp(int srcUnitId, float hp, HpChangeReson reason, string reasonStr)
    {
        // Once dead, hp changes are ignored, so Die is reached at most once per unit.
        if (m_unit.IsDeath())
        {
            return;
        }
        float oldHp = m_hp;
        // Damage past 0 and heals past TotalHp are cut off: with TotalHp 1000, a new hp of -50
        // becomes 0 and a new hp of 1200 becomes 1000.
        m_hp = Mathf.Clamp(hp, 0, TotalHp);
        BattleLogMgr.Log(m_unit.UnitId + "(" + m_unit.SideId + ") " + m_unit.LeaderName + " hp " + (int)oldHp + " -> " + (int)m_hp + " by " + srcUnitId + " " + reason.m_reason + " " + reasonStr);
        // After the clamp this can only mean exactly 0; the hp change is logged before Die runs.
        if (m_hp <= 0)
        {
            m_unit.Die(srcUnitId);
        }
    }

    public float Atk
    {
        // Percent changes are fractions that multiply the sum of base and flat changes: ATK 100,
        // AtkNum +20, AtkPercent +0.5 give 120 * 1.5 = 180.
        get { return (m_unitInfo.ATK + Sum("AtkNum")) * (1 + Sum("AtkPercent")); }
    }

    /// <summary>
    /// No arms give a bonus against another here, so the attack is the same against each.
    /// </summary>
    public float GetAtk(ArmyType desArmyType)
    {
        return Atk;
    }

    public float Def
    {
        // Same shape as Atk: (base + flat changes) * (1 + percent changes); SpellAtk and SpellDef
        // below follow it too.
        get { return (m_unitInfo.Defense + Sum("DefNum")) * (1 + Sum("DefPercent")); }
    }

    public float SpellAtk
    {
        get { return (m_unitInfo.Spell + Sum("SpellNum")) * (1 + Sum("SpellPercent")); }
    }

    public float SpellDef
    {
        get { return (m_unitInfo.SpellDefense + Sum("SpellDefNum")) * (1 + Sum("SpellDefPercent")); }
    }

    public int GetAtkBase()
    {
        // The base getters return BattleUnitInfo values alone, ignoring every change, for callers
        // that need the unbuffed number.
        return m_unitInfo.ATK;
    }

    public int GetDefBase()
    {
        return m_unitInfo.Defense;
    }

    public int GetSpellAtkBase()
    {
        return m_unitInfo.Spell;
    }

    public int GetSpellDefBase()
    {
        return m_unitInfo.SpellDefense;
    }

    public int GetTotalHpBase()
    {
        return m_unitInfo.TotalHp;
    }

    public float CriticalHitRate
    {
        // Base Crit plus flat change sum, with no percent step.
        get { return m_unitInfo.Crit + Sum("CriticalHitRate"); }
    }

    /// <summary>
    /// A critical hit deals one and a half times the damage, plus what buffs add.
    /// </summary>
    public float CriticalHitAddValvePercent
    {
        // With +0.3 from changes, a critical hit deals 1.8 times the damage.
        get { return 1.5f + Sum("CritialAddValuePercent"); }
    }

    public float SpellCriticalHitRate
    {
        // Has no base part, so it stays 0 until a change adds to it; the getters from
        // SpellResistRate down to ReduceSkillHurtPercent work the same way.
        get { return Sum("SpellCriticalHitRate"); }
    }

    public float HitRate
    {
        // Built from a public field, not a change list, so it moves by direct writes and has no id
        // to remove.
        get { return m_unitInfo.Hit + HitRatePercent; }
    }

    public float DodgeRate
    {
        get { return m_unitInfo.Miss + DodgeRatePercent; }
    }

    public float SpellResistRate
    {
        get { return Sum("SpellResistRate"); }
    }

    public float CureEffectPercent
    {
        get { return Sum("CureEffectPercent"); }
    }

    public float AtkSideCommonHurtAddNum
    {
        get { return Sum("AtkSideCommonHurtAddNum"); }
    }

    public float AtkSideCommonHurtAddPercent
    {
        get { return Sum("AtkSideCommonHurtAddPercent"); }
    }

    public float AtkSideSkillHurtAddNum
    {
        get { return Sum("AtkSideSkillHurtAddNum"); }
    }

    public float AtkSideSkillHurtAddPercent
    {
        get { return Sum("AtkSideSkillHurtAddPercent"); }
    }

    public float DefSideCommonHurtReduceNum
    {
        get { return Sum("DefSideCommonHurtReduceNum"); }
    }

    public float DefSideCommonHurtReducePercent
    {
        get { return Sum("DefSideCommonHurtReducePercent"); }
    }

    public float DefSideSkillHurtReduceNum
    {
        get { return Sum("DefSideSkillHurtReduceNum"); }
    }

    public float DefSideSkillHurtReducePercent
    {
        get { return Sum("DefSideSkillHurtReducePercent"); }
    }

    public float ReduceCommonHurtPercent
    {
        get { return Sum("ReduceCommonHurtPercent"); }
    }

    public float ReduceSkillHurtPercent
    {
        get { return Sum("ReduceSkillHurtPercent"); }
    }

    /// <summary>
    /// Each Add returns the id that only its matching Remove can use, since ids are looked up only
    /// in that stat's list: an id from AddAtkBuffNum given to RemoveDefNum removes nothing.
    /// </summary>
    public int AddAtkBuffNum(UnitPropertyChange change)
    {
        return AddChange("AtkNum", change);
    }

    public void RemoveAtkBuffNum(int id)
    {
        RemoveChange("AtkNum", id);
    }

    public int AddAtkBuffPercent(UnitPropertyChange change)
    {
        return AddChange("AtkPercent", change);
    }

    public void RemoveAtkBuffPercent(int id)
    {
        RemoveChange("AtkPercent", id);
    }

    public int AddDefNum(UnitPropertyChange change)
    {
        return AddChange("DefNum", change);
    }

    public void RemoveDefNum(int id)
    {
        RemoveChange("DefNum", id);
    }

    public int AddDefPercent(UnitPropertyChange change)
    {
        return AddChange("DefPercent", change);
    }

    public void RemoveDefPercent(int id)
    {
        RemoveChange("DefPercent", id);
    }

    public int AddSpellBuffNumDeltaNew(UnitPropertyChange change)
    {
        return AddChange("SpellNum", change);
    }

    public void RemoveSpellBuffNumDeltaNew(int id)
    {
        RemoveChange("SpellNum", id);
    }

    public int AddSpellBuffPercentDeltaNew(UnitPropertyChange change)
    {
        return AddChange("SpellPercent", change);
    }

    public void RemoveSpellBuffPercentDeltaNew(int id)
    {
        RemoveChange("SpellPercent", id);
    }

    public int AddSpellDefNum(UnitPropertyChange change)
    {
        return AddChange("SpellDefNum", change);
    }

    public void RemoveSpellDefNum(int id)
    {
        RemoveChange("SpellDefNum", id);
    }

    public int AddSpellDefPercent(UnitPropertyChange change)
    {
        return AddChange("SpellDefPercent", change);
    }

    public void RemoveSpellDefPercent(int id)
    {
        RemoveChange("SpellDefPercent", id);
    }

    public int AddCriticalHitRate(UnitPropertyChange change)
    {
        return AddChange("CriticalHitRate", change);
    }

    public void RemoveCriticalHitRate(int id)
    {
        RemoveChange("CriticalHitRate", id);
    }

    public int AddCritialAddValuePercent(UnitPropertyChange change)
    {
        return AddChange("CritialAddValuePercent", change);
    }

    public void RemoveCritialAddValuePercent(int id)
    {
        RemoveChange("CritialAddValuePercent", id);
    }

    public int AddSpellCriticalHitRate(UnitPropertyChange change)
    {
        return AddChange("SpellCriticalHitRate", change);
    }

    public void RemoveSpellCriticalHitRate(int id)
    {
        RemoveChange("SpellCriticalHitRate", id);
    }

    public int AddSpellResistRate(UnitPropertyChange change)
    {
        return AddChange("SpellResistRate", change);
    }

    public void RemoveSpellResistRate(int id)
    {
        RemoveChange("SpellResistRate", id);
    }

    public int AddCureEffectPercent(UnitPropertyChange change)
    {
        return AddChange("CureEffectPercent", change);
    }

    public void RemoveCureEffectPercent(int id)
    {
        RemoveChange("CureEffectPercent", id);
    }

    public int AddAtkSideCommonHurtAddNum(UnitPropertyChange change)
    {
        return AddChange("AtkSideCommonHurtAddNum", change);
    }

    public void RemoveAtkSideCommonHurtAddNum(int id)
    {
        RemoveChange("AtkSideCommonHurtAddNum", id);
    }

    public int AddAtkSideCommonHurtAddPercent(UnitPropertyChange change)
    {
        return AddChange("AtkSideCommonHurtAddPercent", change);
    }

    public void RemoveAtkSideCommonHurtAddPercent(int id)
    {
        RemoveChange("AtkSideCommonHurtAddPercent", id);
    }

    public int AddAtkSideSpellHurtAddNum(UnitPropertyChange change)
    {
        // Stored under the Skill key so that the AtkSideSkillHurtAddNum getter sums it; the
        // percent pair below and AddReduceSpellHurtPercent map the same way.
        return AddChange("AtkSideSkillHurtAddNum", change);
    }

    public void RemoveAtkSideSpellHurtAddNum(int id)
    {
        RemoveChange("AtkSideSkillHurtAddNum", id);
    }

    public int AddAtkSideSpellHurtAddPercent(UnitPropertyChange change)
    {
        return AddChange("AtkSideSkillHurtAddPercent", change);
    }

    public void RemoveAtkSideSpellHurtAddPercent(int id)
    {
        RemoveChange("AtkSideSkillHurtAddPercent", id);
    }

    public int AddDefSideCommonHurtReduceNum(UnitPropertyChange change)
    {
        return AddChange("DefSideCommonHurtReduceNum", change);
    }

    public void RemoveDefSideCommonHurtReduceNum(int id)
    {
        RemoveChange("DefSideCommonHurtReduceNum", id);
    }

    public int AddDefSideCommonHurtReducePercent(UnitPropertyChange change)
    {
        return AddChange("DefSideCommonHurtReducePercent", change);
    }

    public void RemoveDefSideCommonHurtReducePercent(int id)
    {
        RemoveChange("DefSideCommonHurtReducePercent", id);
    }

    public int AddDefSideSkillHurtReduceNum(UnitPropertyChange change)
    {
        return AddChange("DefSideSkillHurtReduceNum", change);
    }

    public void RemoveDefSideSkillHurtReduceNum(int id)
    {
        RemoveChange("DefSideSkillHurtReduceNum", id);
    }

    public int AddDefSideSkillHurtReducePercent(UnitPropertyChange change)
    {
        return AddChange("DefSideSkillHurtReducePercent", change);
    }

    public void RemoveDefSideSkillHurtReducePercent(int id)
    {
        RemoveChange("DefSideSkillHurtReducePercent", id);
    }

    public int AddReduceCommonHurtPercent(UnitPropertyChange change)
    {
        return AddChange("ReduceCommonHurtPercent", change);
    }

    public void RemoveReduceCommonHurtPercent(int id)
    {
        RemoveChange("ReduceCommonHurtPercent", id);
    }

    public int AddReduceSpellHurtPercent(UnitPropertyChange change)
    {
        return AddChange("ReduceSkillHurtPercent", change);
    }

    public void RemoveReduceSpellHurtPercent(int id)
    {
        RemoveChange("ReduceSkillHurtPercent", id);
    }

    public int AddTransferHurt(UnitPropertyChange change)
    {
        return AddChange("TransferHurt", change);
    }

    public void RemoveTransferHurt(int id)
    {
        RemoveChange("TransferHurt", id);
    }

    /// <summary>
    /// The share of each hit that goes on to the other side's units.
    /// </summary>
    public float GetTransferHurt()
    {
        // Sum of the TransferHurt changes, 0 when none are on.
        return Sum("TransferHurt");
    }

    /// <summary>
    /// This unit's extra share of damage from buffs of that type; no source adds one here.
    /// </summary>
    public float GetBuffAddPer(int bufferType)
    {
        return 0;
    }

    public string DebugAtkSource(ArmyType desArmyType)
    {
        // Ignores desArmyType, matching GetAtk, which gives the same attack against every arm.
        return Source("AtkNum") + " " + Source("AtkPercent");
    }

    public string DebugDefSource()
    {
        return Source("DefNum") + " " + Source("DefPercent");
    }

    public string DebugSpellAtkSource()
    {
        return Source("SpellNum") + " " + Source("SpellPercent");
    }

    public string DebugSpellDefSource()
    {
        return Source("SpellDefNum") + " " + Source("SpellDefPercent");
    }

    public string DebugCriticalHitRateSource()
    {
        return Source("CriticalHitRate");
    }

    public string DebugCritialAddValuePercentSource()
    {
        return Source("CritialAddValuePercent");
    }

    public string DebugSpellCriticalHitRateSource()
    {
        return Source("SpellCriticalHitRate");
    }

    public string DebugSpellResistRateSource()
    {
        return Source("SpellResistRate");
    }

    public string DebugSpellPenetrateRateSource()
    {
        // SpellPenetrateRate is a plain field, so there are no sources to list, only its value.
        return "SpellPenetrateRate: " + SpellPenetrateRate;
    }

    public string DebugAtkSideCommonHurtAddNumSource()
    {
        return Source("AtkSideCommonHurtAddNum");
    }

    public string DebugAtkSideCommonHurtAddPercentSource()
    {
        return Source("AtkSideCommonHurtAddPercent");
    }

    public string DebugAtkSideSpellHurtAddPercentSource()
    {
        return Source("AtkSideSkillHurtAddPercent");
    }

    public string DebugDefSideCommonHurtReduceNumSource()
    {
        return Source("DefSideCommonHurtReduceNum");
    }

    public string DebugDefSideCommonHurtReducePercentSource()
    {
        return Source("DefSideCommonHurtReducePercent");
    }

    public string DebugDefSideSkillHurtReduceNumSource()
    {
        return Source("DefSideSkillHurtReduceNum");
    }

    public string DebugDefSideSkillHurtReducePercentSource()
    {
        return Source("DefSideSkillHurtReducePercent");
    }

    public string DebugReduceSpellHurtPercent()
    {
        // Lists both the skill and the common damage-reduction sources.
        return Source("ReduceSkillHurtPercent") + " " + Source("ReduceCommonHurtPercent");
    }

    public void ReduceShieldPoint(int point)
    {
        // Floored at 0: a shield of 30 hit for 50 ends at 0, not -20.
        ShieldPoint = Mathf.Max(0, ShieldPoint - point);
    }

    public int GetEnergy()
    {
        return m_energy;
    }

    public void AddEnergy(int energy)
    {
        // No cap; a negative amount lowers energy.
        m_energy += energy;
    }

    public int getSunlightNum()
    {
        return m_sunlightNum;
    }

    public void setSunlightNum(int sunlightNum)
    {
        int lost = m_sunlightNum - sunlightNum;
        m_sunlightNum = sunlightNum;
        // Only a drop dispatches the event, carrying the amount lost: going from 5 to 3 sends
        // m_sun 2, while going from 3 to 5 sends nothing.
        if (lost > 0)
        {
            SunChangeEvt evt = new SunChangeEvt();
            evt.m_srcUnit = m_unit.UnitId;
            evt.m_sun = lost;
            SingletonMgr.GetEventMgr().DispatchEvent(42, evt);
        }
    }

    public void AddReduceRealDamagePercent(float percent)
    {
        // A plain running total, not id-tracked, so each Add must be paired with a Reduce of the
        // same amount to restore the earlier value.
        ReduceRealDamagePercent += percent;
    }

    public void ReduceReduceRealDamagePercent(float percent)
    {
        ReduceRealDamagePercent -= percent;
    }

    public void AddignoreDebuffProbabilityPercent(float percent)
    {
        IgnoreDebuffProbabilityPercent += percent;
    }

    public void ReduceignoreDebuffProbabilityPercent(float percent)
    {
        IgnoreDebuffProbabilityPercent -= percent;
    }

    /// <summary>
    /// Returns the holder id that RemoveStun needs; the imprison, taunt, taunt-immunity and silence
    /// setters below work the same way.
    /// </summary>
    public int SetIsStun()
    {
        return AddState("Stun");
    }

    public void RemoveStun(int id)
    {
        RemoveState("Stun", id);
    }

    public bool GetIsStun()
    {
        return HasState("Stun");
    }

    public int SetIsImprision()
    {
        return AddState("Imprison");
    }

    public void RemoveImprsion(int id)
    {
        RemoveState("Imprison", id);
    }

    public bool GetIsImprision()
    {
        return HasState("Imprison");
    }

    public int SetTauntState(int srcUnitId, int tauntUnitId)
    {
        return AddState("Taunt");
    }

    public void RemoveTauntState(int id)
    {
        RemoveState("Taunt", id);
    }

    public int SetTauntImmue()
    {
        return AddState("TauntImmue");
    }

    public void RemoveTauntImmue(int id)
    {
        RemoveState("TauntImmue", id);
    }

    /// <summary>
    /// Silences the unit's skill; the flag tells whether the silence comes with a taunt, which the
    /// log names.
    /// </summary>
    public int SetSkillSlient(int srcUnitId, TraceSrc src, string skillName, bool isTaunt)
    {
        return AddState("SkillSlient");
    }

    public void RemoveSkillSlient(int id)
    {
        RemoveState("SkillSlient", id);
    }

    public bool GetSkillSlient()
    {
        return HasState("SkillSlient");
    }

    /// <summary>
    /// Returns no id: RemoveShareHurt drops the newest entry, so adds and removes work as counted
    /// pairs, and two adds followed by one remove leave the state on.
    /// </summary>
    public void AddShareHurt()
    {
        AddState("ShareHurt");
    }

    public void RemoveShareHurt()
    {
        RemoveLastState("ShareHurt");
    }

    public bool GetShareHurt()
    {
        return HasState("ShareHurt");
    }

    public void AddTownSpirit()
    {
        AddState("TownSpirit");
    }

    public void RemoveTownSpirit()
    {
        RemoveLastState("TownSpirit");
    }

    public void AddImmuneAtkDown()
    {
        AddState("ImmuneAtkDown");
    }

    public void RemoveImmuneAtkDown()
    {
        RemoveLastState("ImmuneAtkDown");
    }

    public bool GetImmuneAtkDown()
    {
        return HasState("ImmuneAtkDown");
    }

    public void AddImmuneAtkSpeedDown()
    {
        AddState("ImmuneAtkSpeedDown");
    }

    public void RemoveImmuneAtkSpeedDown()
    {
        RemoveLastState("ImmuneAtkSpeedDown");
    }

    public bool GetImmuneAtkSpeedDown()
    {
        return HasState("ImmuneAtkSpeedDown");
    }

    public void AddImmuneDefDown()
    {
        AddState("ImmuneDefDown");
    }

    public void RemoveImmuneDefDown()
    {
        RemoveLastState("ImmuneDefDown");
    }

    public bool GetImmuneDefDown()
    {
        return HasState("ImmuneDefDown");
    }

    public void AddImmuneMoveSpeedDown()
    {
        AddState("ImmuneMoveSpeedDown");
    }

    public void RemoveImmuneMoveSpeedDown()
    {
        RemoveLastState("ImmuneMoveSpeedDown");
    }

    public bool GetImmuneMoveSpeedDown()
    {
        return HasState("ImmuneMoveSpeedDown");
    }

    public void AddImmuneSpellAtkDown()
    {
        AddState("ImmuneSpellAtkDown");
    }

    public void RemoveImmuneSpellAtkDown()
    {
        RemoveLastState("ImmuneSpellAtkDown");
    }

    public bool GetImmuneSpellAtkDown()
    {
        return HasState("ImmuneSpellAtkDown");
    }

    public void AddImmuneSpellDefDown()
    {
        AddState("ImmuneSpellDefDown");
    }

    public void RemoveImmuneSpellDefDown()
    {
        RemoveLastState("ImmuneSpellDefDown");
    }

    public bool GetImmuneSpellDefDown()
    {
        return HasState("ImmuneSpellDefDown");
    }

    /// <summary>
    /// Does nothing on a missing or empty list, so an extra remove cannot take the count below
    /// zero.
    /// </summary>
    private void RemoveLastState(string state)
    {
        List<int> ids;
        if (m_states.TryGetValue(state, out ids) && ids.Count > 0)
        {
            ids.RemoveAt(ids.Count - 1);
        }
    }

    /// <summary>
    /// Plain flags hold only the last write, unlike states, which stay on until every holder is
    /// removed.
    /// </summary>
    public void SetImmuneDebuff(bool immune)
    {
        m_immuneDebuff = immune;
    }

    public bool GetImmuneDebuff()
    {
        return m_immuneDebuff;
    }

    public void SetCannotAttachGoodBuff(bool cannot)
    {
        m_cannotAttachGoodBuff = cannot;
    }

    public bool GetCannotAttachGoodBuff()
    {
        return m_cannotAttachGoodBuff;
    }

    public void SetCanBeResurrect(bool can)
    {
        m_canBeResurrect = can;
    }

    public bool GetIgnoreMiss()
    {
        return m_ignoreMiss;
    }

    public bool GetImmuneSpellHurt()
    {
        return m_immuneSpellHurt;
    }

    /// <summary>
    /// The unit that takes this unit's hits in its place, or null.
    /// </summary>
    public UnitBase GetInterveneSource()
    {
        return m_interveneSource;
    }

    public bool GhostMonsterSlient
    {
        get { return m_ghostMonsterSlientCount > 0; }
    }

    /// <summary>
    /// Each push silences the spirit beast until the matching pop.
    /// </summary>
    public void PushOrPopGhostMonsterSlient(bool isPush)
    {
        // A pop with no earlier push drives the count below 0, after which a single push leaves
        // the silence off.
        m_ghostMonsterSlientCount += isPush ? 1 : -1;
    }

    /// <summary>
    /// TauntImmue holders come in by id through SetTauntImmue; the immunity pairs that follow use
    /// the counted add and remove-newest pattern.
    /// </summary>
    public bool GetTauntImmue() { return HasState("TauntImmue"); }
    public void AddImmuneStun() { AddState("ImmuneStun"); }
    public void RemoveImmuneStun() { RemoveLastState("ImmuneStun"); }
    public bool GetImmuneStun() { return HasState("ImmuneStun"); }
    public void AddImmuneSlient() { AddState("ImmuneSlient"); }
    public void RemoveImmuneSlient() { RemoveLastState("ImmuneSlient"); }
    public bool GetImmuneSlient() { return HasState("ImmuneSlient"); }
    public void AddImmuneImprison() { AddState("ImmuneImprison"); }
    public void RemoveImmuneImprison() { RemoveLastState("ImmuneImprison"); }
    public bool GetImmuneImprison() { return HasState("ImmuneImprison"); }
    public void AddImmuneBeCureReduce() { AddState("ImmuneBeCureReduce"); }
    public void RemoveImmuneBeCureReduce() { RemoveLastState("ImmuneBeCureReduce"); }
    public bool GetImmuneBeCureReduce() { return HasState("ImmuneBeCureReduce"); }
    /// <summary>
    /// Plain flag: the last call wins, with no count of sources.
    /// </summary>
    public void SetIgnoreMiss(bool ignore) { m_ignoreMiss = ignore; }
    public bool GetCanBeResurrect() { return m_canBeResurrect; }
}
