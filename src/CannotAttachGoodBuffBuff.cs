/// <summary>
/// Marks the destination unit as unable to take good buffs and plays a continuous effect at
/// "/assets/effect/" plus m_paramNew for 999. Uninit clears the mark and stops that effect by its
/// saved id.
/// </summary>
public class CannotAttachGoodBuffBuff: BufferBase
{
	
	int m_effectId;
	
	public CannotAttachGoodBuffBuff()
	{
	}
	
	public override void Init(int srcTeamId,int desTeamId, BufferParam bufferParam)
	{
		base.Init(srcTeamId,desTeamId,bufferParam);
		UnitBase unit=m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
		unit.GetUnitBattleCalculateInfo().SetCannotAttachGoodBuff(true);
		string effectPath="/assets/effect/"+m_bufferParam.m_paramNew;
		m_effectId=m_battleModule.GetEffectMgr().PlayContinueEffect(unit.UnitId,effectPath,999,true);
	}
	
	public override void Uninit()
	{
		base.Uninit();
		UnitBase unit=m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
		unit.GetUnitBattleCalculateInfo().SetCannotAttachGoodBuff(false);
		m_battleModule.GetEffectMgr().StopPlay3dEffect(m_effectId);
	}
}
