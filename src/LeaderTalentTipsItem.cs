/*
 * Fills one talent row. Init reads id from the skillnew table when IsSkillNew is true, else from
 * talent_skill, and shows the stored level plus one, so level 0 shows Lv.1. The skillnew text is
 * formatted with the Spell value of leaderId's leader, and the talent text comes from mgr's
 * LeaderUIMgr; either way it is wrapped in an NGUI colour tag that [-] closes.
 */
using UnityEngine;

/// <summary>
/// 武将天赋提示下的天赋描述
/// </summary>
public class LeaderTalentTipsItem : CMonoBehaviour {


    private UILabel mName;
    private UILabel mDes;

    private void Awake()
    {
        InitRely();
    }
    public override void InitRely()
    {
        mName = GUtil.FindGameObjectInChildren("TalentaName", this.transform).GetComponent<UILabel>();
        mDes = GUtil.FindGameObjectInChildren("des", this.transform).GetComponent<UILabel>();
    }

    public void Init(int id, bool IsSkillNew, LeaderDetailsUI mgr,int leaderId)
    {

        if (IsSkillNew)
        {
            TDStruct.skillnew tdSkillNew = Tuner.Data.TDRoot.getTable("skillnew").GetStruct<TDStruct.skillnew>(id);
            mName.text = tdSkillNew.SkillName+"  Lv."+(tdSkillNew.level+1);
            mDes.text = "["+"62554C"+"]" + GUtil.FormateString(tdSkillNew, SingletonMgr.GetDataPool().m_leaderDataMgr.GetMsgLeaderInfo(leaderId).AtkFormationProp.Spell) + "[-]";
        }
        else
        {
            TDStruct.talent_skill tdTs = Tuner.Data.TDRoot.getTable("talent_skill").GetStruct<TDStruct.talent_skill>(id);
            mName.text = tdTs.name + "  Lv." + (tdTs.level + 1);
            mDes.text = "[" + "62554C" + "]" + mgr.GetLeaderUIMgr().GetTalentSkillDes(tdTs, true) + "[-]";
        }

    }
 
}
