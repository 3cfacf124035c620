/*
 * Sets the destination unit's can-be-resurrected flag to false for the buff's lifetime, and Uninit
 * sets it to true. Init and Uninit each look the unit up again by team id.
 */
using UnityEngine;
using Tuner.Data;
using Tuner;

public class CannotBeResurrectBuff: BufferBase
{
	
	public CannotBeResurrectBuff()
	{
	}
	
	public override void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
	{
		base.Init(srcTeamId,desTeamId,bufferParam);
		UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(desTeamId);
		unit.GetUnitBattleCalculateInfo().SetCanBeResurrect(false);
	}
	
	public override void Uninit()
	{
		base.Uninit();
		UnitBase unit=m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
		unit.GetUnitBattleCalculateInfo().SetCanBeResurrect(true);
	}
}
