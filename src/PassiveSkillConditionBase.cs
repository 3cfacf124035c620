/*
 * Holds the state and helpers that the passive skill conditions share. Init binds a condition to
 * its manager, owner unit and config, and subclasses decide when the condition fires.
 * GetTargetList turns each configured PassiveConditionTarget into unit ids, and SetEffectMulti
 * plays feedback and forwards each activation to PassiveSkillMgr. The pop-label cooldown m_CdTime
 * only counts down in OnUpdate, so a subclass that overrides OnUpdate keeps it running by calling
 * the base. GetTargetList returns its m_targetList field, which the next call clears, so callers
 * must use the result before resolving again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PassiveSkillConditionBase
{
    public PassiveSkillMgr m_passiveSkillMgr;				//回调
    /// <summary>
    /// Used as a unit id: it is passed to GetUnitInAndOutBattle and sent as the source unit of pop
    /// labels.
    /// </summary>
    protected int m_selfUnitIndex;							//谁的条件作用在这个单位上
    protected PassiveSkillConditionParam m_conditionParam;	//作用参数
    protected bool m_lastState;								//之前状态
    private int m_activeCount;								//激活次数
    /// <summary>
    /// Lowered by delta in each OnUpdate; a pop label shows only while it is at or below 0, and
    /// then it restarts from m_popCd.
    /// </summary>
    private float m_CdTime;									//冒字CD

    /// <summary>
    /// Taken from the manager in Init; every unit lookup, effect and side check goes through it.
    /// </summary>
    protected ModuleAstarBattle m_battleModule;

	public PassiveSkillConditionParam getPassiveSkillConditionParam()
    {
        return this.m_conditionParam;
    }


    //游戏对象Id
    public int m_passiveSkillInstanceId;

    /// <summary>
    /// Must run before any other member; teamIndex becomes the owner unit id that the target and
    /// pop-label helpers use.
    /// </summary>
    public virtual void Init(PassiveSkillMgr passiveSkillMgr, int teamIndex, PassiveSkillConditionParam conditionParam)
    {
        this.m_passiveSkillMgr = passiveSkillMgr;
        this.m_selfUnitIndex = teamIndex;
        this.m_conditionParam = conditionParam;
        this.m_battleModule = passiveSkillMgr.GetBattleModule();
    }

    /// <summary>
    /// Only lowers the pop-label cooldown and never clamps it, so after a long idle it can sit far
    /// below zero, which still reads as ready.
    /// </summary>
    public virtual void OnUpdate(float delta)
    {
        //CD增减
        m_CdTime -= delta;
    }

    public virtual void UnInit()
    {
    }

    /// <param name="unitId">原对象</param>
    /// <param name="targetType">作用目标类型</param>
    protected void SetEffectMulti(bool active, int unitId, PassiveConditionTarget targetType, bool isPlayEffect = true)
    {
        if (active)
        {
            // The hit effect is skipped when m_hitEffect is empty, null or the literal text
            // "null"; otherwise the name is expanded to /assets/effect/<name>.assetbundle and
            // played on the target unit for 5 seconds.
            UnitBase unit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);

			//技能释放时如果有命中特效则开启
			if(	m_conditionParam.m_hitEffect != "null" && !string.IsNullOrEmpty(m_conditionParam.m_hitEffect) && isPlayEffect)
				m_battleModule.GetEffectMgr().PlayContinueEffect( unit.UnitId, "/assets/effect/" +m_conditionParam.m_hitEffect+".assetbundle" , 5.0f, true, false);

            //判断技能冒图标进度，同时播放冒字特效
            if (this.m_conditionParam.m_isPopLabel != 0 && m_CdTime <= 0)	//冒字CD
            {
				//冒字CD不推荐为0
                m_CdTime = this.m_conditionParam.m_popCd;
				// A zero or negative m_popCd becomes 0.01, so the label still waits for an
				// OnUpdate. With m_popCd 0 and three targets handled in one loop, the first target
				// pops the label and the other two find m_CdTime at 0.01 and skip it.
				if(m_CdTime <=0)
					m_CdTime = 0.01f;
				
                // The label goes out as a UnitFlyNumNotice event carrying the owner id and the
                // skill name, not the target's id.
                FlyNumEventData data = new FlyNumEventData();
                data.m_Type = FlyNumEnum.PassiveSkillLabel;
                data.m_SrcUnitID = this.m_selfUnitIndex;
                data.m_CustomStr = this.m_conditionParam.m_skillName;
                SingletonMgr.GetEventMgr().DispatchEvent((int)GameEvent.UnitFlyNumNotice, data);

                UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);

                // The cast effect plays at the owner's position only when m_isCast is exactly 1
                // and the owner is not a big home; any other nonzero m_isCast plays nothing.
                if (this.m_conditionParam.m_isCast == 1 && !selfUnit.IsBigHome() )
                {
                    this.m_battleModule.GetEffectMgr().Play3dEffect(selfUnit.LogicPos, GameConfig.passiveSkillEffct, 5.0f, false);
                }
            }

            // Counts the activations that pass through here, one per target per call;
            // GetActiveCount reads it.
            m_activeCount++;
        }

        // The state is stored even for a deactivation, so IsCurActive reflects only the most
        // recent call, whatever its target.
        m_lastState = active;
        this.m_passiveSkillMgr.SetEffectMulti(this, active, unitId, targetType);
    }

    /// <summary>
    /// Sends only the skill-name pop label, with no cooldown check, no hit or cast effect, no
    /// activation count and no call to the manager. Nothing happens when active is false or
    /// m_isPopLabel is 0.
    /// </summary>
    protected void SetPopLabel(bool active, int unitId, PassiveConditionTarget targetType)
    {
        if (active)
        {
            UnitBase unit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);

            //判断并且冒飘字
            if (this.m_conditionParam.m_isPopLabel != 0)
            {
                FlyNumEventData data = new FlyNumEventData();
                data.m_Type = FlyNumEnum.PassiveSkillLabel;
                data.m_SrcUnitID = this.m_selfUnitIndex;
                data.m_CustomStr = this.m_conditionParam.m_skillName;
                SingletonMgr.GetEventMgr().DispatchEvent((int)GameEvent.UnitFlyNumNotice, data);

                UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            }
        }
    }

    protected int GetActiveCount()
    {
        return m_activeCount;
    }

    public int GetOwnerId()
    {
        return m_selfUnitIndex;
    }

    //获得条件类型
    public PassiveSkillConditionType GetConditionType()
    {
        return this.m_conditionParam.m_conditionType;
    }

    //获得条件技能ID
    public int getConditionGifId()
    {
        return m_conditionParam.m_giftId;
    }

    //检查条件概率
    protected bool CheckAndSetProbability()
    {
        // Passes when the draw is at or below m_conditionProbability: with 0.3, a draw of 0.25
        // passes, 0.3 passes and 0.31 fails.
        float r = LogicRandom.RandomRate();

        if (r <= this.m_conditionParam.m_conditionProbability)
        {
            return true;
        }

        return false;
    }

    //检查当前条件是否有效
    protected bool IsCurActive()
    {
        return m_lastState;
    }

    /// <summary>
    /// Filters a unit by the code in m_param1, tried in order. 0 accepts every unit, then an exact
    /// ArmyType match is accepted. Next, 11 accepts melee and 12 accepts anything not melee. 6 to
    /// 10 match Property m_param1 - 5 (8 needs Property 3), and 21 to 29 match leader family
    /// m_param1 - 20 (23 needs family 3). Any other value rejects.
    /// </summary>
    protected bool CheckArmyType(int desUnitIndex)
    {
        UnitBase desUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desUnitIndex);

        //不筛选所有单位
        if (this.m_conditionParam.m_param1 == 0)
        {
            return true;
        }

        // Equality is tested before the special codes, so a unit whose ArmyType value equals one
        // of those codes is accepted here before the code's own rule is reached.
        if ((int)desUnit.ArmyType == this.m_conditionParam.m_param1)
        {
            return true;
        }

        //近战
        if (this.m_conditionParam.m_param1 == 11)
        {
            if (AstarBattleHelper.IsNearArmy(desUnit.ArmyType))
            {
                return true;
            }
            return false;
        }
        else if (this.m_conditionParam.m_param1 == 12)//远程
        {
            //非近战都是远程
            if (AstarBattleHelper.IsNearArmy(desUnit.ArmyType))
            {
                return false;
            }
            return true;
        }
        //判断是不是5种属性之一
        else if (this.m_conditionParam.m_param1 >= 6 && this.m_conditionParam.m_param1 <= 10)
        {
            if ((int)desUnit.Property == (this.m_conditionParam.m_param1 - 5))
            {
                return true;
            }
            return false;
        }
        else if (this.m_conditionParam.m_param1 >= 21 && this.m_conditionParam.m_param1 <= 29)//队伍类别
        {
            if ((int)desUnit.m_leaderFamily == this.m_conditionParam.m_param1 - 20)
            {
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// Shared result buffer: GetTargetList clears it on entry and returns it, and the random-pick
    /// branches replace it with the list that CombineHelper returns.
    /// </summary>
    private List<int> m_targetList = new List<int>();

    /// <param name="selfId">自己ID</param>
    protected List<int> GetTargetList(PassiveConditionTarget targetType, int selfId, int target, List<int> targetList = null)
    {
        m_targetList.Clear();

        // Self returns at once with selfId, without checking that the unit exists or is alive.
        if (targetType == PassiveConditionTarget.Self)
        {
            m_targetList.Add(selfId);
            return m_targetList;
        }
        else if (targetType == PassiveConditionTarget.Target)       //指定目标
        {
            // Caller-supplied ids come first, then target unless it is 0, so 0 means no explicit
            // target; duplicates are kept.
            if (targetList != null)
            {
                m_targetList.AddRange(targetList);
            }
            if (target != 0)
            {
                m_targetList.Add(target);	//目标ID
            }
            return m_targetList;
        }
        else if (targetType == PassiveConditionTarget.SelfAll)//团队所有兵种
        {
            // Living teams on the owner's side, from the team list; the owner's own team is
            // included.
            List<AstarTeam> teams = this.m_battleModule.GetUnitMgr().GetTeamList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            for (int i = 0; i < teams.Count; i++)
            {
                AstarTeam team = teams[i];
                if (team.SideId == selfUnit.SideId && !team.IsDeath())
                {
                    m_targetList.Add(team.UnitId);
                }
            }
        }
        else if (targetType == PassiveConditionTarget.EnemyAll)//敌人团队所有兵种
        {
            // Every living team on a side that IsEnemy reports as hostile to the owner's side.
            List<AstarTeam> teams = this.m_battleModule.GetUnitMgr().GetTeamList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            for (int i = 0; i < teams.Count; i++)
            {
                AstarTeam team = teams[i];
                if (this.m_battleModule.GetLogic().IsEnemy(team.SideId, selfUnit.SideId)
                    && !team.IsDeath())
                {
                    m_targetList.Add(team.UnitId);
                }
            }
        }
        else if (targetType == PassiveConditionTarget.SelfMale || targetType == PassiveConditionTarget.SelfFemale)//自己 按性别筛选
        {
            // Only the owner itself is checked; a missing unit or a sex other than the one
            // requested yields an empty list.
            UnitBase unit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(selfId);
            if (unit != null)
            {
                if (targetType == PassiveConditionTarget.SelfMale && unit.Sex == SexEnum.Male)
                {
                    m_targetList.Add(unit.UnitId);
                }
                if (targetType == PassiveConditionTarget.SelfFemale && unit.Sex == SexEnum.Female)
                {
                    m_targetList.Add(unit.UnitId);
                }
            }
            return m_targetList;
        }
        else if (targetType == PassiveConditionTarget.SelfAllMale || targetType == PassiveConditionTarget.SelfAllFemale)//团队所有士兵 按性别筛选
        {

            // Living own-side teams whose Sex equals the requested one.
            List<AstarTeam> teams = this.m_battleModule.GetUnitMgr().GetTeamList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            for (int i = 0; i < teams.Count; i++)
            {
                AstarTeam team = teams[i];
                if (team.SideId == selfUnit.SideId && !team.IsDeath())
                {
                    if (targetType == PassiveConditionTarget.SelfAllMale && team.Sex == SexEnum.Male)
                    {
                        m_targetList.Add(team.UnitId);
                    }
                    if (targetType == PassiveConditionTarget.SelfAllFemale && team.Sex == SexEnum.Female)
                    {
                        m_targetList.Add(team.UnitId);
                    }
                }
            }
        }
        else if (targetType == PassiveConditionTarget.OtherAllMale || targetType == PassiveConditionTarget.OtherAllFemale)//同阵营所有士兵 按性别筛选
        {
            List<AstarTeam> teams = this.m_battleModule.GetUnitMgr().GetTeamList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            for (int i = 0; i < teams.Count; i++)
            {
                AstarTeam team = teams[i];
                if (team.SideId == selfUnit.SideId && !team.IsDeath())
                {
                    if (targetType == PassiveConditionTarget.OtherAllMale && team.Sex == SexEnum.Male)
                    {
                        m_targetList.Add(team.UnitId);
                    }
                    if (targetType == PassiveConditionTarget.OtherAllFemale && team.Sex == SexEnum.Female)
                    {
                        m_targetList.Add(team.UnitId);
                    }
                }
            }
        }
		else if (targetType >= PassiveConditionTarget.SelfZhongShen && targetType <= PassiveConditionTarget.SelfWuDuan) //己方种族筛选
        {
            List<AstarTeam> teams = this.m_battleModule.GetUnitMgr().GetTeamList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            // The enum value minus 10 gives the LeaderFamily, and teams are matched on
            // getTeamType. The range test relies on these target kinds being declared contiguously
            // in PassiveConditionTarget.
            LeaderFamily family = (LeaderFamily)((int)targetType - 10);//枚举类型与宏转换
            for (int i = 0; i < teams.Count; i++)
            {
                AstarTeam team = teams[i];
                //判断种族
                if (team.SideId == selfUnit.SideId && !team.IsDeath() && team.getTeamType() == family)
                {
                    m_targetList.Add(team.UnitId);
                }
            }
        }
		else if (targetType >= PassiveConditionTarget.SelfNearArmy && targetType <= PassiveConditionTarget.SelfArcher) //己方兵种筛选
        {
            List<AstarTeam> teams = this.m_battleModule.GetUnitMgr().GetTeamList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            // Subtracting 20 maps each own-side army kind to its ArmyType; the enemy army range
            // below uses 40 in the same way.
            ArmyType classifytype = (ArmyType)((int)targetType - 20);//枚举类型与宏转换
            for (int i = 0; i < teams.Count; i++)
            {
                AstarTeam team = teams[i];
                //判断兵种类型
                if (team.SideId == selfUnit.SideId && !team.IsDeath() && team.ArmyType == classifytype)
                {
                    m_targetList.Add(team.UnitId);
                }
            }
        }
		else if (targetType >= PassiveConditionTarget.OtherNearArmy && targetType <= PassiveConditionTarget.OtherArcher) //敌方兵种筛选
        {
            List<AstarTeam> teams = this.m_battleModule.GetUnitMgr().GetTeamList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            ArmyType classifytype = (ArmyType)((int)targetType - 40);//枚举类型与宏转换
            for (int i = 0; i < teams.Count; i++)
            {
                AstarTeam team = teams[i];
                //判断兵种类型
                if (this.m_battleModule.GetLogic().IsEnemy(selfUnit.SideId, team.SideId) && !team.IsDeath()&& team.ArmyType == classifytype)
                {
                    m_targetList.Add(team.UnitId);
                }
            }
        }
		else if (targetType >= PassiveConditionTarget.SelfBuHuan && targetType <= PassiveConditionTarget.SelfJinShen) //己方五行筛选
        {
            List<AstarTeam> teams = this.m_battleModule.GetUnitMgr().GetTeamList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            // Teams are matched on Property, taken as the enum value minus 25.
            Porperty propertytype = (Porperty)((int)targetType - 25);//枚举类型与宏转换
            for (int i = 0; i < teams.Count; i++)
            {
                AstarTeam team = teams[i];
                //判断五行属性
                if (team.SideId == selfUnit.SideId && !team.IsDeath() && team.Property == propertytype)
                {
                    m_targetList.Add(team.UnitId);
                }
            }
        }
        else if (targetType == PassiveConditionTarget.SelfBigHome)//己方大本营
        {
            // Big homes come from the unit list, not the team list, and must be alive and on the
            // owner's side.
            List<UnitBase> units = this.m_battleModule.GetUnitMgr().GetUnitList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            for (int i = 0; i < units.Count; i++)
            {
                UnitBase unit = units[i];
                if (unit.SideId == selfUnit.SideId && !unit.IsDeath() && unit.IsBigHome())
                {
                    m_targetList.Add(unit.UnitId);
                }
            }
        }
        else if (targetType == PassiveConditionTarget.EnemyBigHome)//敌方大本营
        {
            List<UnitBase> units = this.m_battleModule.GetUnitMgr().GetUnitList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            for (int i = 0; i < units.Count; i++)
            {
                UnitBase unit = units[i];
                if (this.m_battleModule.GetLogic().IsEnemy(unit.SideId, selfUnit.SideId) && !unit.IsDeath() && unit.IsBigHome())
                {
                    m_targetList.Add(unit.UnitId);
                }
            }
        }
        else if (targetType >= PassiveConditionTarget.OtherListRoot040 && targetType <= PassiveConditionTarget.OtherListRoot024)
        {
            // The position in the range sets how many units are picked: the first kind picks 1,
            // the third picks 3.
            int randomnum = (int)targetType - (int)PassiveConditionTarget.OtherListRoot040 + 1;
            //单位列表
            List<UnitBase> units = this.m_battleModule.GetUnitMgr().GetUnitList();
            //自己
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            //分离出敌人的列表
            List<UnitBase> enemyunitList = new List<UnitBase>();
            for (int i = 0; i < units.Count; i++)
            {
                UnitBase unit = units[i];
                // Only living Army units of hostile sides are candidates, so big homes and other
                // unit types are never picked.
                if (this.m_battleModule.GetLogic().IsEnemy(unit.SideId, selfUnit.SideId)
                    && !unit.IsDeath() && unit.m_unitType == UnitType.Army)
                {
                    enemyunitList.Add(unit);
                }
            }
            //判断敌人的数量是不是小于要求随机的数量
            int num = Math.Min(randomnum, enemyunitList.Count);
            if (num == 0)
            {
                return m_targetList;
            }
            //随机出列表
            List<int> rawList = UnitMgr.ConvertUnitListToIntList(enemyunitList);
            // The field now holds the list that CombineHelper returns, and the next call clears
            // that list in turn.
            m_targetList = CombineHelper<int>.RandomOneCombine(rawList, num);

        }
        else if (targetType >= PassiveConditionTarget.OtherListOrder051 && targetType <= PassiveConditionTarget.OtherListOrder054)
        {
            // Same as the range above, except that the unit id passed as target is excluded from
            // the candidates.
            int randomnum = (int)targetType - (int)PassiveConditionTarget.OtherListOrder051 + 1;
            //单位列表
            List<UnitBase> units = this.m_battleModule.GetUnitMgr().GetUnitList();
            //自己
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            //分离出敌人的列表
            List<UnitBase> enemyunitList = new List<UnitBase>();
            for (int i = 0; i < units.Count; i++)
            {
                UnitBase unit = units[i];
                if (this.m_battleModule.GetLogic().IsEnemy(unit.SideId, selfUnit.SideId)
                    && !unit.IsDeath() && unit.m_unitType == UnitType.Army
                    && unit.UnitId != target)
                {
                    enemyunitList.Add(unit);
                }
            }
            //判断敌人的数量是不是小于要求随机的数量
            int num = Math.Min(randomnum, enemyunitList.Count);
            if (num == 0)
            {
                return m_targetList;
            }
            //随机出列表

            List<int> rawList = UnitMgr.ConvertUnitListToIntList(enemyunitList);
            m_targetList = CombineHelper<int>.RandomOneCombine(rawList, num);
        }
        else if (targetType == PassiveConditionTarget.SelfGhostMonster || targetType == PassiveConditionTarget.OtherGhostMonster)
        {
            // Each side's main ghost monster comes from GetMainGhostMonster; a null result leaves
            // the list empty.
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            if (targetType == PassiveConditionTarget.SelfGhostMonster)//己方出鬼兽
            {
                UnitBase monsterbase = this.m_battleModule.GetUnitMgr().GetMainGhostMonster(selfUnit.SideId);
                if (monsterbase != null)
                {
                    m_targetList.Add(monsterbase.UnitId);
                }
            }
            else//敌方出鬼兽
            {
                // The opposing side is found by swapping Side1 and Side2; an owner on any other
                // side gets no enemy ghost monster.
                if (selfUnit.SideId == SideIdType.Side1)
                {
                    UnitBase monsterbase = this.m_battleModule.GetUnitMgr().GetMainGhostMonster(SideIdType.Side2);
                    if (monsterbase != null)
                    {
                        m_targetList.Add(monsterbase.UnitId);
                    }
                }
                else if (selfUnit.SideId == SideIdType.Side2)
                {
                    UnitBase monsterbase = this.m_battleModule.GetUnitMgr().GetMainGhostMonster(SideIdType.Side1);
                    if (monsterbase != null)
                    {
                        m_targetList.Add(monsterbase.UnitId);
                    }
                }
            }
        }
		else if (targetType >= PassiveConditionTarget.OtherDeathSoldierListRoot040 && targetType <= PassiveConditionTarget.OtherListDeadRoot024) //己方死亡士兵随机
        {
            // Picks own-side dead Army units other than the owner, with the count set by position
            // in the range as above: the second kind picks up to 2.
            int randomnum = (int)targetType - (int)PassiveConditionTarget.OtherDeathSoldierListRoot040 + 1;
            //单位列表
            List<UnitBase> units = this.m_battleModule.GetUnitMgr().GetUnitList();
            //自己
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            //分离出己方死亡的列表
            List<UnitBase> selfDeadUnitList = new List<UnitBase>();
            for (int i = 0; i < units.Count; i++)
            {
                UnitBase unit = units[i];
                if (unit.SideId == selfUnit.SideId
                    && unit.IsDeath() && unit.m_unitType == UnitType.Army
                    && unit.UnitId != selfUnit.UnitId)
                {
                    selfDeadUnitList.Add(unit);
                }
            }
            //判断死亡士兵的数量是不是小于要求随机的数量
            int num = Math.Min(randomnum, selfDeadUnitList.Count);
            if (num == 0)
            {
                return m_targetList;
            }
            //随机出列表
            List<int> rawList = UnitMgr.ConvertUnitListToIntList(selfDeadUnitList);
            m_targetList = CombineHelper<int>.RandomOneCombine(rawList, num);
        }
		else if (targetType == PassiveConditionTarget.SelfAllNotSelf)//己方除自己外所有单位
        {
            List<AstarTeam> teams = this.m_battleModule.GetUnitMgr().GetTeamList();
            UnitBase selfUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(this.m_selfUnitIndex);
            for (int i = 0; i < teams.Count; i++)
            {
                AstarTeam team = teams[i];
                // Living own-side teams, except the one whose id equals selfId.
                if (team.SideId == selfUnit.SideId && !team.IsDeath() && team.UnitId!= selfId)
                {
                    m_targetList.Add(team.UnitId);
                }
            }

        }
        // Branches that fall through to here return the filtered list; an unmatched kind returns
        // it empty.
        return m_targetList;
    }

}
