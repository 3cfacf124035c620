/*
 * Pushes a ghost-monster silent state on the destination unit in Init and pops it in Uninit. It
 * overrides SetIcon and RemoveIcon to show or hide the buff icon in the ghost-monster icon slot of
 * that unit's side.
 */
using UnityEngine;
using Tuner;
using Tuner.Data;

public class SlientGhostMonsterBuff  : BufferBase
{
   public SlientGhostMonsterBuff()
    {
    }

    public override void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
    {
        base.Init(srcTeamId, desTeamId, bufferParam);
        UnitBase target = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
		target.GetUnitBattleCalculateInfo().PushOrPopGhostMonsterSlient(true);
    }

	public override void Uninit()
	{
		base.Uninit();
        UnitBase target = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
		target.GetUnitBattleCalculateInfo().PushOrPopGhostMonsterSlient(false);
	}

    public override void SetIcon()
    {
        TDTableReader reader = TDRoot.getTable("buff");
        TDStruct.buff buff = reader.GetStruct<TDStruct.buff>(m_bufferParam.m_bufferType);
        // A buff row whose icon is the text "null" shows nothing.
        if (buff.buff_icon != "null")
        {
            UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
       
            m_battleModule.GetBattleUIMgr().SetGhostMonsterBuffIcon(unit.SideId, buff.buff_icon, true);
        }
    }


    public override void RemoveIcon()
    {
        TDTableReader reader = TDRoot.getTable("buff");
        // Here the row is found by GetBufferType(), while SetIcon uses m_bufferParam.m_bufferType.
        TDStruct.buff buff = reader.GetStruct<TDStruct.buff>((int)(GetBufferType()));
        if (buff.buff_icon != "null")
        {
            UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_desTeamId);
         
            m_battleModule.GetBattleUIMgr().SetGhostMonsterBuffIcon(unit.SideId, buff.buff_icon, false);
        }
    }
}
