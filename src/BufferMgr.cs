/*
 * Keeps every active buffer of a battle and drives its life cycle. AddBuff reads the "buff" table
 * row, refuses or shortens the buffer according to the target's immunity and resist stats,
 * replaces conflicting buffers, and has BufferFactory build it. OldAddBuff and NewAddBuff turn
 * skill table rows into AddBuff calls or AreaBuff objects. Removal takes two steps: RemoveBuffer
 * runs Uninit at once and queues the buffer in m_needRemoveList, and OnUpdate drops queued entries
 * from m_bufferList at its start and end. Init has to run first, because AddBuff and the update
 * paths go through m_battleModule.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Tuner.Data;

public class BufferMgr
{
	private ModuleAstarBattle m_battleModule;
	private ThreeHurtMgr m_threeHurtMgr;
	/// <summary>
	/// Next id handed to BufferFactory. It starts at 1 and advances on every factory call, so ids
	/// differ from each other and from the -1 that AddBuff returns on failure.
	/// </summary>
	private int m_idIndex = 1;
	/// <summary>
	/// Live buffers of all units. Between a RemoveBuffer call and the next sweep, it also still
	/// holds buffers whose Uninit has already run.
	/// </summary>
	private List<BufferBase> m_bufferList = new List<BufferBase>();
	/// <summary>
	/// Unit ids reported dead. OnUpdate removes every buffer on them after ticking, then clears
	/// this list.
	/// </summary>
	private List<int> m_deathList = new List<int>();
	/// <summary>
	/// Buffers already uninitialized and waiting to leave m_bufferList. Membership here is also
	/// what stops RemoveBuffer and the replace path in AddBuff from calling Uninit a second time.
	/// </summary>
	private List<BufferBase> m_needRemoveList = new List<BufferBase>();

	public BufferMgr ()
	{
	}

	/// <summary>
	/// Creates a fresh ThreeHurtMgr on each call, so calling Init again replaces the previous one.
	/// </summary>
	public void Init(ModuleAstarBattle battleModule)
	{
		m_battleModule = battleModule;
		m_threeHurtMgr = new ThreeHurtMgr ();
		m_threeHurtMgr.Init (m_battleModule);
	}

	public ModuleAstarBattle GetBattleModule()
	{
		return m_battleModule;
	}

	/// <summary>
	/// 目标策划不知道之后是否会添加其他的具体一群的效果，所以暂时只是对所有目标起作用 。
	/// </summary>
	/// <param name="srcTeamId">Source team identifier.</param>
	/// <param name="desTeamIdList">Des team identifier list.</param>
	/// <param name="type">Type.</param>
	/// <param name="bufferParam">Buffer parameter.</param>
	public List<int> AddBuff(int srcTeamId, List<int> desTeamIdList, BufferType type, BufferParam bufferParam, Vector3 centerPos, float duringTime, bool canClear = true)
	{
		// Returns one id per target in input order, with -1 where that target refused the buffer.
		// Every single-target call gets the whole target list and the same BufferParam instance,
		// so the fields AddBuff writes onto the param end up identical for all targets.
		List<int> list = new List<int> ();
		for (int i = 0; i < desTeamIdList.Count; i++) {
			int id = desTeamIdList [i];
			list.Add (AddBuff (srcTeamId, id, type, bufferParam, centerPos, duringTime, desTeamIdList, canClear));
		}
		return list;
	}

	/// <summary>
	/// Steps run in a fixed order: table lookup, immunity checks, replacement of an earlier copy,
	/// duration cuts and the ignore roll, clearing of control buffs, then creation. A refusal at
	/// any step returns -1, and the later steps do not run.
	/// </summary>
	public int AddBuff(int srcTeamId, int desTeamId, BufferType type, BufferParam bufferParam, Vector3 centerPos, float duringTime, List<int> desTeamList = null, bool canClear = true)
	{
        // The target unit's stats decide immunity, resistance and duration scaling below.
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desTeamId);
		// Looks up the buff table row by the BufferType value. With no row, the call fails with -1
		// before anything else changes.
		TDStruct.buff buffData = TDRoot.getTable ("buff").GetStruct<TDStruct.buff> ((int)type);

		if (buffData == null) 
		{
			Debug.Log("buff is not found id = " + (int)type);
			return -1;
		}

		// These writes happen before the refusal checks, so the caller's param carries them even
		// when -1 is returned.
		bufferParam.m_bufferType = (int)type;
		bufferParam.m_desTeamList = desTeamList;
		bufferParam.m_resultType = (BuffResultType)buffData.BuffResultType;

		// A debuff-immune unit refuses only buffs whose table immuneType is Debuff.
		if(unit.GetUnitBattleCalculateInfo().GetImmuneDebuff() && IsImmunebuff(buffData.Id))
		{
			Debug.Log("免疫debuff " + bufferParam.m_skillName);
			return -1;
		}
		// This is a separate flag: a unit barred from good buffs refuses any buff whose table
		// buffType is Good.
		if(unit.GetUnitBattleCalculateInfo().GetCannotAttachGoodBuff() && IsGoodBuff(buffData.Id))
		{
			Debug.Log ("不能添加buff " + bufferParam.m_skillName);
			return -1;
		}

		// Non-stacking buffs replace an existing buffer with the same type, skill id and target.
		// Skills for which GetCanCover is true skip this step, so their copies coexist.
		if(buffData.BuffResultType != (int)BuffResultType.Stack && !GetCanCover(bufferParam.m_skillId))
		{
			BufferBase oldBuff = GetBuffer(type, bufferParam.m_skillId, desTeamId);
			if(oldBuff != null)
			{
				// Removed from the list at once rather than deferred, so the old buffer's Uninit
				// runs before the new one is created. A buffer already pending removal has run it.
				if(!m_needRemoveList.Contains(oldBuff))
				{
					oldBuff.Uninit();
				}
				m_bufferList.Remove(oldBuff);
			}
		}

		// Spell buffs roll LogicRandom.Random(0, 100), divide by 100 and compare against
		// SpellResistRate. On success the duration shrinks by that rate: with rate 0.3 and roll
		// 25, 0.25 ≤ 0.3, so a duration of 10 becomes 7.
		if(buffData.BuffResultType == (int)BuffResultType.Spell)
		{
			int randomSpellResist = LogicRandom.Random(0, 100);
			float callRes = randomSpellResist/100f;
			if(callRes <= unit.GetUnitBattleCalculateInfo().SpellResistRate)
			{
				duringTime *= (1 - unit.GetUnitBattleCalculateInfo().SpellResistRate);
			}
		}

		// Bad buffs first lose ReduceBadBuffOrEffectTimePercent of their duration, on top of the
		// spell cut above. With 0.3 resist and 0.2 reduction, 10 becomes 10 × 0.7 × 0.8 = 5.6.
		if(IsBadBuff((int)type))
		{
			duringTime *= (1 - unit.GetUnitBattleCalculateInfo().ReduceBadBuffOrEffectTimePercent);

			int randomBuff = LogicRandom.Random(0, 100);
			float callBuff = randomBuff/100f;

			// The test is strict less-than, so an IgnoreDebuffProbabilityPercent of 0 never
			// cancels. A cancelled buff plays the resist effect on the target and returns -1
			// without creating anything.
			if(callBuff < unit.GetUnitBattleCalculateInfo().IgnoreDebuffProbabilityPercent)
			{
				//公式里面的debuff可以取消。显示特效
				string effPath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath("Eff_DiKang_Debuff_02");
				m_battleModule.GetEffectMgr().PlayContinueEffect(desTeamId, effPath, 1, true, false);
				return -1;
			}
		}

		// A new control buff removes the control buffs already on this target. GetBufferByType does
		// not filter by unit, so the other targets' are skipped here.
		if(buffData.BuffResultType == (int)BuffResultType.Control)
		{
			List<BufferBase> oldBuffList = GetBufferByType((BuffResultType)buffData.BuffResultType);
			if(oldBuffList != null && oldBuffList.Count > 0)
			{
				for (int i = 0; i < oldBuffList.Count; i++) {
					BufferBase oldBuff = oldBuffList[i];
					if (oldBuff.DesTeamId != desTeamId) {
						continue;
					}
					oldBuff.Uninit();
					m_bufferList.Remove(oldBuff);
				}
			}
		}

		// The new buffer takes the current m_idIndex. The index advances even when the factory
		// returns null, so ids may skip numbers.
		BufferBase buffer = BufferFactory.CreateBuffer(srcTeamId, desTeamId, type, bufferParam, m_idIndex, duringTime, centerPos, canClear);
		m_idIndex++;

		if(buffer != null)
		{
			m_bufferList.Add(buffer);
		}
		else
		{
			Debug.LogError("can not find buffer " + type);
			return -1;
		}

		// This id is the handle that RemoveBuffer takes.
		return buffer.m_bufferId;
	}

	/// <summary>
	/// True only for skill ids in the inclusive range 512201 to 512503. AddBuff uses it to exempt
	/// those skills from replacing their own earlier buffers.
	/// </summary>
	public bool GetCanCover(int skillid)
	{
		if(skillid >= 512201 && skillid <=512503)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Order per tick: sweep queued removals, tick and expire buffers, remove buffers of dead
	/// units, then sweep again.
	/// </summary>
	public void OnUpdate(float delta)
	{
		// Drops buffers queued since the last tick, such as ones removed by RemoveAllUnitBuff or
		// by an Add that refused itself.
		for (int i = 0; i < m_needRemoveList.Count; i++) {
			m_bufferList.Remove (m_needRemoveList[i]);
		}
		m_needRemoveList.Clear ();

		// The count is read once, so a buffer appended during this loop waits until the next tick
		// for its first Update. Expiries here only queue, so they don't shift the list while it is
		// walked.
		for (int i = 0, count = m_bufferList.Count; i < count; ++i) 
		{
			BufferBase buffer = m_bufferList [i];
			buffer.Update (delta);
			if (buffer.IsEnd ()) 
			{
				 // Runs on the expired buffer before RemoveBuffer calls its Uninit.
				 buffer.checkCastBuff();
				RemoveBuffer (buffer.m_bufferId);
			}
		}

		for (int i = 0; i < m_deathList.Count; i++) 
		{
			for(int j=0; j < m_bufferList.Count; j++)
			{
				BufferBase buffer = m_bufferList [j];
				if (buffer.DesTeamId == m_deathList [i]) 
				{
					// A buffer that expired this tick is still listed; RemoveBuffer leaves it be.
					RemoveBuffer (buffer.m_bufferId);
				}
			}

		}
		m_deathList.Clear ();

		// The second sweep means buffers that expired or lost their unit this tick are already out
		// of m_bufferList when OnUpdate returns.
		for (int i = 0; i < m_needRemoveList.Count; i++) {
			m_bufferList.Remove (m_needRemoveList[i]);
		}
		m_needRemoveList.Clear ();
	}

	/// <summary>
	/// Uninit runs immediately, but the list entry stays until the next sweep, so lookups such as
	/// GetBuffer can still find it until then. A buffer already pending removal is left as it is,
	/// so its Uninit runs once.
	/// </summary>
	public void RemoveBuffer(int bufferId)
	{
		for (int i = 0; i < m_bufferList.Count; i++) {
			if (m_bufferList [i].m_bufferId == bufferId) {
				if (!m_needRemoveList.Contains (m_bufferList [i])) {
					m_bufferList [i].Uninit ();
					m_needRemoveList.Add (m_bufferList[i]);
				}
				// Ids are unique, so the scan stops at the first match; an unknown id changes
				// nothing.
				break;
			}
		}
	}

	/// <summary>
	/// Unlike AddDeathTeam, this runs Uninit on the unit's buffers immediately. The entries still
	/// leave the list only at the next sweep.
	/// </summary>
	public void RemoveAllUnitBuff(int unitId)
	{
		for(int i=0; i< m_bufferList.Count; i++)
		{
			BufferBase buffer = m_bufferList[i];
			if(buffer.DesTeamId == unitId)
			{
				RemoveBuffer(buffer.m_bufferId);
			}
		}
	}

	/// <summary>
	/// Runs separately from OnUpdate. It calls RealTimeUpdate on every listed buffer, queued ones
	/// included, then advances ThreeHurtMgr if Init has created it.
	/// </summary>
	public void OnRealTimeLogicUpdate(float delta)
	{
		for (int i = 0; i < m_bufferList.Count; i++) {
			m_bufferList[i].RealTimeUpdate (delta);
		}
		if (m_threeHurtMgr != null)
		{
			m_threeHurtMgr.Update (delta);
		}
	}
	/// <summary>
	/// Returns the first buffer matching skill id, target and type, or null if none matches.
	/// </summary>
	public BufferBase GetBuffer(BufferType type, int skillId, int desTeamId)
	{
		for (int i = 0; i < m_bufferList.Count; i++) {
			BufferBase tempBuffer = m_bufferList[i];
			if(tempBuffer.SkillId == skillId && tempBuffer.DesTeamId == desTeamId &&
				tempBuffer.GetBufferType() == type)
			{
				return tempBuffer;
			}
		}

		return null;
	}

	/// <summary>
	/// Scans the buffers of all units, not just one target. Returns a new list, which is empty
	/// rather than null when nothing matches.
	/// </summary>
	public List<BufferBase> GetBufferByType(BuffResultType type) {
		List<BufferBase> result = new List<BufferBase> ();
		for (int i = 0; i < m_bufferList.Count; i++) {
			BufferBase temp = m_bufferList [i];
			if (temp.GetBuffParam().m_resultType == type) {
				result.Add (temp);
			}
		}

		return result;
	}

	/// <summary>
	/// Returns the live list itself, so any change a caller makes acts on this manager's state.
	/// </summary>
	public List<BufferBase> GetBufferList()
	{
		return m_bufferList;
	}

	/// <summary>
	/// True only for BuffAEqualB.
	/// </summary>
	public static bool isBuff(int buffType)
	{
		if (buffType == (int)BufferType.BuffAEqualB) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Looks up the table row by the given id and reports whether its immuneType is Debuff.
	/// </summary>
	public static bool IsImmunebuff(int buffType)
	{
		TDStruct.buff buffData = TDRoot.getTable ("buff").GetStruct<TDStruct.buff> (buffType);

		if(buffData.immuneType == (int)ImmuneType.Debuff)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Good and bad are both read from the row's buffType, so a buff can be neither.
	/// </summary>
	public static bool IsGoodBuff(int buffType)
	{
		TDStruct.buff buffData = TDRoot.getTable ("buff").GetStruct<TDStruct.buff> (buffType);
		return buffData.buffType == (int)BuffType.Good;
	}

	public static bool IsBadBuff(int buffType)
	{
		TDStruct.buff buffData = TDRoot.getTable ("buff").GetStruct<TDStruct.buff> (buffType);
		return buffData.buffType == (int)BuffType.Bad;
	}

	/// <summary>
	/// True only for BuffAMulB and BuffAEqualB.
	/// </summary>
	public static bool IsGoodToTeam(int buffType)
	{
		if (buffType == (int)BufferType.BuffAMulB || buffType == (int)BufferType.BuffAEqualB) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Removal is deferred: the buffers on this unit are removed in the next OnUpdate, after they
	/// have ticked once more.
	/// </summary>
	public void AddDeathTeam(int teamId)
	{
		m_deathList.Add (teamId);
	}

	/// <summary>
	/// Builds buffers from a skill row's BuffTypeSet and SelfBuff fields. Each comma-separated
	/// BuffTypeSet entry becomes a buffer carrying Value1 to Value3 and the effect row's
	/// DelayWordTime.
	/// </summary>
	public void OldAddBuff(TDStruct.skillnew skillData, int srcTeamId, List<int> desUnitList, Vector3 areaBuffCenterPos)
	{
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(srcTeamId);
        TDStruct.effectNew effectData = TDRoot.getTable ("effectNew").GetStruct<TDStruct.effectNew>(skillData.EffectId);
		string buffTypeStr = skillData.BuffTypeSet;
		string[] buffTypeTempArr = buffTypeStr.Split (',');
		bool isAddEffect = false;
		for (int i = 0; i < buffTypeTempArr.Length; i++) {
			int buffType = 0;
			int.TryParse (buffTypeTempArr [i], out buffType);
			
			BufferParam param = new BufferParam ();
			param.m_skillId = skillData.ID;
			param.m_bufferType = buffType;
			param.m_param1 = skillData.Value1;
			param.m_param2 = skillData.Value2;
			param.m_param3 = skillData.Value3;
			param.m_delayHitWord = effectData.DelayWordTime;
            param.isCanSpellUpTime = skillData.Is_SpellTime == 1 ? true : false;
			
			// The duration starts at the row's Time. When Is_SpellTime is 1, it is stretched by
			// the caster's stats: Army and Building use CalculateTeamBuffTime, GhostMonster uses
			// CalculateMonsterBuffTime, and other unit types stay unchanged.
			float tempDuringTime = skillData.Time;
			if(param.isCanSpellUpTime)
			{
                if (unit.m_unitType == UnitType.Army || unit.m_unitType == UnitType.Building)
                {
					//施法加成
					tempDuringTime = CalculateTeamBuffTime(unit, tempDuringTime);
				}
                else if (unit.m_unitType == UnitType.GhostMonster)
                {
					tempDuringTime = CalculateMonsterBuffTime(unit, tempDuringTime);
				}
			}

			// When ToAreaOrTeam is 2, each entry spawns a new GameObject with an AreaBuff instead
			// of buffing units. Through isAddEffect, only the first entry plays the impact and
			// continued effects, so later AreaBuffs get effect handle 0.
			if(skillData.ToAreaOrTeam == 2)
			{
				GameObject go = new GameObject();
				AreaBuff areaBuff = go.AddComponent<AreaBuff>();
				int eff = 0;
				if(!string.IsNullOrEmpty(effectData.EffectPrefab) && !isAddEffect)
				{
					string prefabPath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath(effectData.EffectPrefab);
					m_battleModule.GetEffectMgr().Play3dEffect(areaBuffCenterPos, prefabPath, 5f, false);
				}

				if(effectData.Continued == 1 && !isAddEffect)
				{
					string prefabPath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath(effectData.ContinuedEffect);
					eff = m_battleModule.GetEffectMgr().Play3dEffect(areaBuffCenterPos, prefabPath, 600f, false);
				}
				isAddEffect = true;

				areaBuff.Init(srcTeamId, areaBuffCenterPos, param, eff, tempDuringTime);
			}
			else
			{
				// Otherwise the buffer goes to each unit of desUnitList through the list overload.
				m_battleModule.GetBufferMgr().AddBuff(srcTeamId, desUnitList, (BufferType)buffType, param, Vector3.zero, tempDuringTime);

			}

		}

		// Each SelfBuff entry that parses to a nonzero type becomes a buffer with m_param1 set to
		// 0 and SelfBuffValue as m_param2. Empty or unparsable entries give 0 and are skipped.
		string selfBuffStr = skillData.SelfBuff;
		string[] selfBuffTempArr = selfBuffStr.Split (',');
		for (int i = 0; i < selfBuffTempArr.Length; i++) {
			int buffType = 0;
			int.TryParse (selfBuffTempArr [i], out buffType);

			if(buffType != 0)
			{
				BufferParam param = new BufferParam ();
				param.m_skillId = skillData.ID;
				param.m_param1 = 0;
				param.m_param2 = skillData.SelfBuffValue;
                param.isCanSpellUpTime = skillData.Is_SpellTime == 1 ? true : false;
                param.m_delayHitWord = effectData.DelayWordTime;

				float tempDuringTime = skillData.Time;
                if (param.isCanSpellUpTime)
                {
					if(unit.m_unitType == UnitType.Army || unit.m_unitType == UnitType.Building)
					{
						tempDuringTime = CalculateTeamBuffTime (unit, tempDuringTime);
					}
					else if (unit.m_unitType == UnitType.GhostMonster)
					{
						tempDuringTime = CalculateMonsterBuffTime(unit,tempDuringTime);
					}
				}
				// The caster is both source and target here.
				m_battleModule.GetBufferMgr ().AddBuff (srcTeamId, srcTeamId, (BufferType)buffType, param, Vector3.zero, tempDuringTime);
			}
		}

	}

    /// <summary>
    /// This newer path is driven by buff_instance rows. TargetEffect is a list of ints: a
    /// SkillTarget, a target filter type, then buff_instance ids, so five ints give three buffers.
    /// It needs at least two ints, or the indexing below throws. Unless OtherTargetEffect is "0",
    /// it adds more groups of the same shape, and each group resolves its own targets.
    /// </summary>
    public void NewAddBuff(TDStruct.skillnew skillData, int m_srcTeamId, List<int> desUnitList, Vector3 areaBuffCenterPos, Vector3 skillDir)
    {
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);
        TDStruct.effectNew effectData = TDRoot.getTable("effectNew").GetStruct<TDStruct.effectNew>(skillData.EffectId);

        List<int> argsList = GUtil.ConvertStrToIntList(skillData.TargetEffect);
        SkillTarget skillTarget = (SkillTarget)argsList[0];
        TargetFilterType filterType = (TargetFilterType)argsList[1];
        bool isAddEffect = false;

        for (int i = 2; i < argsList.Count; i++)
        {
            int buffId = argsList[i];
            TDStruct.buff_instance instance = TDRoot.getTable("buff_instance").GetStruct<TDStruct.buff_instance>(buffId);

            BufferParam param = new BufferParam();
            param.m_skillId = skillData.ID;
            // The first three numbers of an instance's value string fill m_param1 to m_param3, and
            // missing ones are not set. The whole string is kept in m_paramNew.
            List<float> valueList = GUtil.ConvertStrToFloatList(instance.value);
            if (valueList.Count > 0)
            {
                param.m_param1 = valueList[0];
            }
            if (valueList.Count > 1)
            {
                param.m_param2 = valueList[1];
            }
            if (valueList.Count > 2)
            {
                param.m_param3 = valueList[2];
            }
            param.m_paramNew = instance.value;
            param.isCanSpellUpTime = instance.Is_SpellTime == 1 ? true : false;
            param.m_skillName = skillData.SkillName;

            List<int> desList = new List<int>();
            // SelfForConfig buffs the caster only. Every other kind uses desUnitList itself, not a
            // copy.
            if (skillTarget == SkillTarget.SelfForConfig)
            {
                desList.Add(m_srcTeamId);
            }
            else
            {
                desList = desUnitList;
            }

            float tempDuringTime = instance.Time;
            if (param.isCanSpellUpTime)
            {
                if (unit.m_unitType == UnitType.Army || unit.m_unitType == UnitType.Building)
                {
                    //施法加成
                    tempDuringTime = CalculateTeamBuffTime(unit, tempDuringTime);
                }
                else if (unit.m_unitType == UnitType.GhostMonster)
                {
                    tempDuringTime = CalculateMonsterBuffTime(unit, tempDuringTime);
                }
            }
            // Area handling works as in OldAddBuff: each instance gets its own AreaBuff, and only
            // the first plays the impact and continued effects.
            if (skillData.ToAreaOrTeam == 2)
            {
                GameObject go = new GameObject();
                AreaBuff areaBuff = go.AddComponent<AreaBuff>();
                int eff = 0;
                string prefabPath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath(effectData.EffectPrefab);
                if (!isAddEffect)
                {
                    m_battleModule.GetEffectMgr().Play3dEffect(areaBuffCenterPos, prefabPath, 5f, false);
                }
                if (effectData.Continued == 1)
                {
                    string continuePath = AstarBattleHelper.ConvertEffectPrefabNameToPrefabPath(effectData.ContinuedEffect);
                    if (!isAddEffect)
                    {
                        eff = m_battleModule.GetEffectMgr().Play3dEffect(areaBuffCenterPos, continuePath, 600f, false);
                    }
                }
                isAddEffect = true;

                areaBuff.Init(m_srcTeamId, areaBuffCenterPos, param, eff, tempDuringTime);
            }
            else
            {
                // The buffer type comes from the instance row's BuffID, not from the id listed in
                // TargetEffect.
                m_battleModule.GetBufferMgr().AddBuff(m_srcTeamId, desList, (BufferType)instance.BuffID, param, Vector3.zero, tempDuringTime);

            }
        }


        //其他类型
        if (skillData.OtherTargetEffect != "0")
        {
            // Groups are separated by '|'. Each one is parsed like TargetEffect, and its first two
            // ints pick the target kind and the filter.
            string[] otherListStr = skillData.OtherTargetEffect.Split('|');
            for(int i=0; i < otherListStr.Length; i++)
            {
                List<int> otherList = GUtil.ConvertStrToIntList(otherListStr[i]);
                SkillTarget skillTargetOther = (SkillTarget)otherList[0];
                TargetFilterType filterTypeOther = (TargetFilterType)otherList[1];
                List<int> desListOther = new List<int>();

                if(skillTargetOther == SkillTarget.SelfForConfig)
                {
                    desListOther.Add(m_srcTeamId);
                }
                else if (skillTargetOther == SkillTarget.EnemyInRange || skillTargetOther == SkillTarget.FriendlyInRange || skillTargetOther == SkillTarget.AllSideInArea)
                {
					// Area kinds take the units that CalculateUnitListInArea gives for the caster
					// and skillDir. They keep those that IsCastTarget accepts for this kind, pass
					// them through TargetFilter with the group's filter, then add them.
					List<UnitBase> areaEnemyUnitList = m_battleModule.GetSkillMgr().GetSkillHelper().CalculateUnitListInArea(m_srcTeamId, skillDir);
					List<int> tempListNew = new List<int>();
                    
                    for(int j=0;j < areaEnemyUnitList.Count; j++)
					{
                        UnitBase tempUnitOther = areaEnemyUnitList[j];
                        if(BuffAITriggerBase.IsCastTarget(unit, tempUnitOther, skillTargetOther))
						{
							tempListNew.Add(tempUnitOther.UnitId);
						}
					}

					bool isRandom = false;
					int mFirstType = 0;
					m_battleModule.GetSkillMgr().GetSkillHelper().TargetFilter(tempListNew, filterTypeOther, out isRandom, out mFirstType);

					desListOther.AddRange(tempListNew);
				}
                else if (skillTargetOther == SkillTarget.OtherGhostMonster)
                {
                    // Targets the opposing side's main ghost monster. Nothing is added if the
                    // caster is on neither side or that side has no main ghost monster.
                    UnitBase ghostOhter = null;
                    if(unit.SideId == SideIdType.Side1)
                    {
                        ghostOhter = m_battleModule.GetUnitMgr().GetMainGhostMonster(SideIdType.Side2);
                    }else if(unit.SideId == SideIdType.Side2)
                    {
                        ghostOhter = m_battleModule.GetUnitMgr().GetMainGhostMonster(SideIdType.Side1);
                    }
                    if(ghostOhter != null)
                    {
                        desListOther.Add(ghostOhter.UnitId);
                    }

                }
                else if(skillTargetOther == SkillTarget.SelfSide)
                {
                    // Takes all units except big homes that IsCastTarget accepts for SelfSide,
                    // then filters them.
                    List<UnitBase> ghostSelfList = m_battleModule.GetUnitMgr().GetUnitList();
                    List<int> templist = new List<int>();

                    for(int j=0;j< ghostSelfList.Count; j++)
                    {
                        UnitBase tempUnit = ghostSelfList[j];
                        if(!tempUnit.IsBigHome() && BuffAITriggerBase.IsCastTarget(unit, tempUnit, skillTargetOther) ) 
                        {
                            templist.Add(tempUnit.UnitId);
                        }
                    }

                    bool isRandom = false;
                    int mFirstType = 0;
                    m_battleModule.GetSkillMgr().GetSkillHelper().TargetFilter(templist, filterTypeOther, out isRandom, out mFirstType);

                    desListOther.AddRange(templist);

                }
                else if (skillTargetOther == SkillTarget.SameSideHome) {
                    // Takes the big homes on the caster's side, then filters them.
                    List<UnitBase> ghostSelfHome = m_battleModule.GetUnitMgr().GetUnitList();
                    List<int> templist = new List<int>();
                    for (int j = 0; j < ghostSelfHome.Count; j++)
                    {
                        UnitBase tempUnit = ghostSelfHome[j];
                        if (tempUnit.IsBigHome() && unit.SideId == tempUnit.SideId)
                        {
                            templist.Add(tempUnit.UnitId);
                        }
                    }

                    bool isRandom = false;
                    int mFirstType = 0;
                    m_battleModule.GetSkillMgr().GetSkillHelper().TargetFilter(templist, filterTypeOther, out isRandom, out mFirstType);

                    desListOther.AddRange(templist);

                }
                else if (skillTargetOther == SkillTarget.OtherSideInArea)
                {
                    // Takes the given targets that are not big homes and sit on a side other than
                    // the caster's.
                    List<int> templist = new List<int>();
                    for(int j=0;j< desUnitList.Count; j++)
                    {
                        UnitBase tempUnit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desUnitList[j]);
                        if(!tempUnit.IsBigHome() && unit.SideId != tempUnit.SideId)
                        {
                            templist.Add(tempUnit.UnitId);
                        }
                    }

                    bool isRandom = false;
                    int mFirstType = 0;
                    m_battleModule.GetSkillMgr().GetSkillHelper().TargetFilter(templist, filterTypeOther, out isRandom, out mFirstType);

                    desListOther.AddRange(templist);

                }

                else
                {
                    // An unsupported kind only logs an error. Its target list stays empty, so the
                    // group's buffers reach no unit.
                    Debug.LogError("暂不支持的PassiveSkillEffectAreaEffect skill target " + skillTargetOther + " id " + skillData.ID);
                }


                //添加buffer
                for (int j = 2; j < otherList.Count; j++)
                {
                    int buffIdatO = otherList[j];
                    TDStruct.buff_instance instanceOther = TDRoot.getTable("buff_instance").GetStruct<TDStruct.buff_instance>(buffIdatO);
                    BufferParam param = new BufferParam();
                    param.m_skillId = skillData.ID;
                    List<float> valueList = GUtil.ConvertStrToFloatList(instanceOther.value);
                    if (valueList.Count > 0)
                    {
                        param.m_param1 = valueList[0];
                    }
                    if (valueList.Count > 1)
                    {
                        param.m_param2 = valueList[1];
                    }
                    if (valueList.Count > 2)
                    {
                        param.m_param3 = valueList[2];
                    }
                    param.m_paramNew = instanceOther.value;
                    param.isCanSpellUpTime = instanceOther.Is_SpellTime == 1 ? true : false;
                    param.m_skillName = skillData.SkillName;

                    float tempDuringTimeOther = instanceOther.Time;
                    if (param.isCanSpellUpTime)
                    {
                        if (unit.m_unitType == UnitType.Army || unit.m_unitType == UnitType.Building)
                        {
                            //施法加成
                            tempDuringTimeOther = CalculateTeamBuffTime(unit, tempDuringTimeOther);
                        }
                        else if (unit.m_unitType == UnitType.GhostMonster)
                        {
                            tempDuringTimeOther = CalculateMonsterBuffTime(unit, tempDuringTimeOther);
                        }
                    }
                    
                    for(int t=0;t < desListOther.Count; t++)
                    {
                        m_battleModule.GetBufferMgr().AddBuff(m_srcTeamId, desListOther[t], (BufferType)instanceOther.BuffID, param, Vector3.zero, tempDuringTimeOther);

                    }
                }

            }
        }
    }

    /// <summary>
    /// Spell attack S scales the duration by 1 + S/(0.3S + 1000), a bonus that for positive S grows
    /// toward 1/0.3 without reaching it. AddSkillDuringTimePercent then multiplies and
    /// AddSkillDuringTimeNum adds. For example, base 10 with S 1000 gives 10 × 1.769 = 17.69, and a
    /// percent of 0.1 plus a flat 1 turn that into 17.69 × 1.1 + 1 ≈ 20.46.
    /// </summary>
    private float CalculateTeamBuffTime(UnitBase unit, float baseTime)
	{
		float retTime = baseTime;
        retTime = baseTime * (1 + unit.GetUnitBattleCalculateInfo().SpellAtk / (0.3f * unit.GetUnitBattleCalculateInfo().SpellAtk + 1000));
		retTime = retTime * (1 + unit.GetUnitBattleCalculateInfo().AddSkillDuringTimePercent) + unit.GetUnitBattleCalculateInfo().AddSkillDuringTimeNum;
		return retTime;

	}

	/// <summary>
	/// Uses the same curve with m_ghostMonsterProperty2, but adds no percent or flat bonus. Base 10
	/// with a value of 500 gives 10 × (1 + 500/1150) ≈ 14.35.
	/// </summary>
	public static float CalculateMonsterBuffTime(UnitBase unit, float baseTime)
	{
		float retTime = baseTime;
		retTime = baseTime * (1 + unit.GetUnitBattleCalculateInfo().m_ghostMonsterProperty2 / 
			(0.3f * unit.GetUnitBattleCalculateInfo().m_ghostMonsterProperty2 + 1000));

		return retTime;
	}

	/// <summary>
	/// Counts the unit's buffers that report good, including ones queued for removal but not yet
	/// swept.
	/// </summary>
	public int GetGoodBuffCount(int unitId)
	{
		int retCount = 0;
		for (int i = 0; i < m_bufferList.Count; i++) {
			BufferBase buffer = m_bufferList [i];
			if (buffer.DesTeamId == unitId && buffer.IsGoodBuff()) {
				retCount++;
			}
		}

		return retCount;
	}

	/// <summary>
	/// Counts the unit's buffers that report bad, with the same timing caveat as GetGoodBuffCount.
	/// </summary>
	public int GetBadBuffCount(int unitId)
	{
		int retCount = 0;
		for (int i = 0; i < m_bufferList.Count; i++) {
			BufferBase buffer = m_bufferList [i];
			if (buffer.DesTeamId == unitId && buffer.IsBadBuff ()) {
				retCount++;
			}
		}

		return retCount;
	}

	/// <summary>
	/// Null until Init has run.
	/// </summary>
	public ThreeHurtMgr GetThreeHurtMgr()
	{
		return m_threeHurtMgr;
	}


}
