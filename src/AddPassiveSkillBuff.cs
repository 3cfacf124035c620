/*
 * Attaches the talent_skill row chosen by m_param1 as a passive skill on the destination team, and
 * Uninit removes it again by the saved instance id.
 */
using Tuner.Data;
using Tuner;

public class AddPassiveSkillBuff: BufferBase
{
	int m_instanceId;
	
	public AddPassiveSkillBuff()
	{
	}
	
	public override void Init(int srcTeamId,int desTeamId, BufferParam bufferParam)
	{
		base.Init(srcTeamId,desTeamId,bufferParam);
		// Adding 0.5 and then truncating rounds to the nearest integer, so 11.6 gives 12.
		int talent=(int)(m_bufferParam.m_param1+0.5f);
		
		
		TDTableReader reader=TDRoot.getTable("talent_skill");
		TDStruct.talent_skill talentData = reader.GetStruct<TDStruct.talent_skill>(talent);
		
		m_instanceId=m_battleModule.GetPassiveSkillMgr().AddPassiveSkill(m_desTeamId,talentData);
	}
	
	public override void Uninit()
	{
		base.Uninit();
		m_battleModule.GetPassiveSkillMgr().RemovePassiveSkill(m_desTeamId,m_instanceId);
	}
	
}
