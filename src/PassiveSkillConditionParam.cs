using System.Collections.Generic;
using UnityEngine;


public class PassiveSkillConditionParam
{
	public PassiveSkillConditionType m_conditionType;					//条件类型 
	
	public int m_isCast;												//是否播放技能释放时的特效
	public string m_skillName = string.Empty;							//技能名称
	public string m_hitEffect;											//技能击中时的特效
	public int m_isPopLabel;											//是否冒字
	public int m_popCd;													//冒字CD
	public int m_giftId;												//策划表配置的导出的技能ID
	public int m_giftLevel;												//策划表配置的导出的技能等级 要组合GetTalentSkillId()配置表
	/// <summary>
	/// Compared against LogicRandom.RandomRate with &lt;=, so 1 always passes.
	/// </summary>
	public float m_conditionProbability;								//条件概率(0.1~1之间) 
	public List<PassiveConditionTarget> m_conditionTargetList = new List<PassiveConditionTarget>();	//条件作用目标列表
	/// <summary>
	/// Its meaning depends on the condition: CheckArmyType reads it as an army filter,
	/// AddTeamFamily as a LeaderFamily value, EnemyAliveTeamCount as a team-count threshold.
	/// </summary>
	public int m_param1;												//参数1  每个条件都不同 但有时是通用的 如筛选兵种即ArmyType
	public int m_param2;												//参数2		 
	public string m_otherParam = string.Empty;							//其它参数

	public int GetTalentSkillId()
	{
		// Packs id and level into one key, e.g. id 37, level 5 gives 3705; levels of 100 or more
		// overlap the next id.
		return m_giftId*100+m_giftLevel;
	}

}
