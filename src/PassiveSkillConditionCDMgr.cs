/*
 * Tracks per-unit cooldowns for condition types. AddCondition stores entries in lists keyed by
 * unit id, OnUpdate counts every entry down by the frame delta, and GetCD reads back the remaining
 * time of the first entry of a type.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConditionCDData
{
    public int m_unitID;	//使用对象id
    public PassiveSkillConditionType m_conditionType;	//cd类型，自己设定
    public float m_maxTime;
    public float m_lastTime;	//剩余时间
    public int m_id = 0;
}
/// <summary>
/// cd管理器
/// 有些技能不能反复释放，需要隔一定时间才能释放。
/// 添加该管理器统一管理技能释放cd情况
/// </summary>
public class PassiveSkillConditionCDMgr
{
	int m_id;

	/// <summary>
	/// Keyed by unit id; nothing in this class removes entries or lists.
	/// </summary>
	Dictionary<int, List<ConditionCDData>> m_cdDic = new Dictionary<int, List<ConditionCDData>>();

	//获得参数
	public float GetCD(int unitid, PassiveSkillConditionType conditionType, int id = 0)
	{
		// 0 is returned when the unit or the type has no entry. Expired entries go negative
		// because OnUpdate never clamps, so a result at or below 0 means ready.
		float lasttime = 0;
		if (m_cdDic.ContainsKey(unitid))
		{
			List<ConditionCDData> lst = m_cdDic[unitid];

			for (int i = 0; i < lst.Count; i++)
			{
				if (lst[i].m_unitID == unitid && lst[i].m_conditionType == conditionType)
				{
					lasttime = lst[i].m_lastTime;
					break;
				}

			}
		}

		return lasttime;
	}

	public void OnUpdate(float delta)
	{
		foreach (var v in m_cdDic)
		{
			for (int i = 0; i < v.Value.Count; i++)
			{
				ConditionCDData data = v.Value[i];
				data.m_lastTime -= delta;
			}
		}

	}

	/// <param name="unitid">cd计算的单位</param>
	/// <param name="conditionType">cd编号</param>
	/// <param name="cover">是否覆盖</param>
	/// <param name="cdtime">cd期间无法释放技能</param>
	public void AddCondition(int unitid, PassiveSkillConditionType conditionType, bool cover = true, float cdtime = 0)
	{
		ConditionCDData data = new ConditionCDData();
		data.m_unitID = unitid;
		data.m_conditionType = conditionType;
		data.m_maxTime = cdtime;
		data.m_lastTime = cdtime;
		data.m_id = 0;		
		
		if (!m_cdDic.ContainsKey(unitid))
		{
			m_cdDic.Add(unitid, new List<ConditionCDData>());
		}

		List<ConditionCDData> lst = m_cdDic[unitid];

		// Without cover the entry is appended even if the type already exists, and GetCD keeps
		// reading the earlier entry.
		if (!cover)
		{
			lst.Add(data);
			data.m_id = m_id + 1;
			return;		
		}

		bool isMatch = false;
		// With cover, the first entry of the same type is replaced, which restarts its time at
		// cdtime.
		for (int i = 0; i < lst.Count; i++)
		{
			if (lst[i].m_unitID == unitid && lst[i].m_conditionType == conditionType)
			{
				isMatch = true;
				lst[i] = data;
				break;
			}
		}

		if (!isMatch)		//如果不存在
		{
			lst.Add(data);
		}
	}


	
}
