/*
 * Summons a companion team for a ghost monster. Init first kills every living called summon on the
 * source's side. Then, only if the source is a BattleGhostMonsterBase, it builds unit info from
 * the monster's own data, its GhostMonsterAbility row and the prop id in m_paramNew, and adds the
 * team at the map centre. Each new team is flagged as a call and kept in m_summonList, whose
 * living members Uninit kills.
 */
using System.Collections.Generic;
using Tuner;
using Tuner.Data;
using UnityEngine;

public class GhostMonsterCallSummonBuff: BufferBase
{
	List<AstarTeam> m_summonList=new List<AstarTeam>();
	public GhostMonsterCallSummonBuff()
	{
	}
	public override void Init(int srcTeamId,int desTeamId, BufferParam bufferParam)
	{
		base.Init(srcTeamId,desTeamId,bufferParam);
		
		CleanExistGhostMonster();
		
		UnitBase srcUnit=m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);
		BattleGhostMonsterBase ghostMonster=srcUnit as BattleGhostMonsterBase;
		if(ghostMonster!=null)
		{
			TDTableReader reader=TDRoot.getTable("GhostMonsterAbility");
			TDStruct.GhostMonsterAbility data=reader.GetStruct<TDStruct.GhostMonsterAbility>((int)(ghostMonster.m_ghostMonsterType));
			// hurt stays 0 unless the type is ChaoXiHuDun or Xiao, which both take Param1[1].
			int hurt=0;
			if(ghostMonster.m_ghostMonsterType==GhostMonsterType.ChaoXiHuDun)
			{
				hurt=data.Param1[1];
			}
			
			if(ghostMonster.m_ghostMonsterType==GhostMonsterType.Xiao)
			{
				hurt=data.Param1[1];
				// Xiao also shows its tiger for the buff duration and later records the summon's
				// UnitId as the tiger.
				ghostMonster.ShowTiger(m_duringTime);
			}
			
			// Map centre; for example, a 40 by 30 map gives (20, 0, 15).
			Vector3 pos=new Vector3(m_battleModule.GetAstarMapMgr().MAP_LENGTH_X/2,0,  m_battleModule.GetAstarMapMgr().MAP_WIDTH_Z/2);
			// The whole of m_paramNew must be one integer, or int.Parse throws.
			int summonPropId=int.Parse(m_bufferParam.m_paramNew);
			
			BattleUnitInfo unitInfo=BattleInfoConvertor.ConvertGhostPropToInBattleUnitInfo(ghostMonster.m_battleUnitInfo.m_ghostMonsterProperty2,ghostMonster.m_battleUnitInfo.Spell,ghostMonster.m_battleUnitInfo.m_ghostMonsterAngryRecoverySpeed,summonPropId,srcUnit.Level,hurt,ghostMonster.m_battleUnitInfo.GhostMonsterPropID);
			AstarTeam team= m_battleModule.GetUnitMgr().AddSummonTeam(pos,unitInfo,srcUnit.SideId,true);
			m_battleModule.GetEffectMgr().Play3dEffect(team.LogicPos,"/assets/effect/Eff_ZHS_JX_fazhen_01.assetbundle",5.0f);
			// This flag is what CleanExistGhostMonster looks for on the next call.
			team.m_isGhostMonsterCall=true;
			if(ghostMonster.m_ghostMonsterType==GhostMonsterType.Xiao)
			{
				ghostMonster.SetTigerId(team.UnitId);
			}
			
			//记录伙伴
			m_summonList.Add(team);
		}
		
	}
	
	private void CleanExistGhostMonster()
	{
		UnitBase srcUnit=m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcTeamId);
		List<UnitBase> teamList=m_battleModule.GetUnitMgr().GetUnitList();

        for (int i = 0; i < teamList.Count; i++)
        {
            UnitBase t = teamList[i];
			if(t.m_isGhostMonsterCall && t.SideId==srcUnit.SideId && !t.IsDeath())
			{
                // The resurrection list is emptied before HP is set to 0, so no entry in it
                // remains when the summon dies.
                t.GetUnitBattleCalculateInfo().m_resurrectionList.Clear();
	            t.GetUnitBattleCalculateInfo().SetHp(t.UnitId,0,new HpChangeReson(EHpChangeReason.SummonDie),m_bufferParam.m_skillName);
			}
        }
	}
	
	public override void Uninit()
	{
		base.Uninit();
		UnityEngine.Debug.Log ("GhostMonsterCallSummonBuff Uninit " + m_srcTeamId);
		// Dead summons are skipped; living ones are killed the same way as in
		// CleanExistGhostMonster.
		foreach(AstarTeam team in m_summonList)
		{
			if(!team.IsDeath())
			{
			    team.GetUnitBattleCalculateInfo().m_resurrectionList.Clear();
	            team.GetUnitBattleCalculateInfo().SetHp(team.UnitId,0,new HpChangeReson(EHpChangeReason.SummonDie),m_bufferParam.m_skillName);
			}
		}
	}
	
}
