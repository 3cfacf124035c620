/*
 * Builds a popup listing a talent's effects. Awake pushes it on the ESC stack and finds the title,
 * mask, table and row template, and Init clones the template once per skill id under the table. A
 * mask click or ESC destroys it, and OnDestroy pops the ESC entry.
 */
using UnityEngine;

/// <summary>
/// 武将天赋效果界面
/// </summary>
public class LeaderTalentTipsMgr : CMonoBehaviour ,IEscHandler
{

    private UILabel mTitName;
    private GameObject mMask;
    private UITable mTable;
    private GameObject mItem;

    private void Awake()
    {
        SingletonMgr.GetJumpTo().PushESC(this.gameObject, this);
        InitRely();
    }

    private void OnDestroy()
    {
        SingletonMgr.GetJumpTo().PopESC(this.gameObject);
    }

    public void CallWhenEsc()
    {
        Destroy(this.gameObject);
    }

    public override void InitRely()
    {
        mTitName = GUtil.FindGameObjectInChildren("TitName", this.transform).GetComponent<UILabel>();
        mMask = GUtil.FindGameObjectInChildren("Mask", this.transform);
        mMask.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnMaskClick));
        mTable = GUtil.FindGameObjectInChildren("Table", this.transform).GetComponent<UITable>();
        mItem = GUtil.FindGameObjectInChildren("TalentTipsItem", this.transform);
    }

    public void Init(TDStruct.talent_skill_spDes tdDes,LeaderDetailsUI mgr,int leaderId)
    {
        // The title row id is giftid * 100 + level, so giftid 12 at level 3 reads row 1203; if
        // that row is missing, the title keeps its prefab text.
        TDStruct.talent_skill tdSkill_sp = Tuner.Data.TDRoot.getTable("talent_skill").GetStruct<TDStruct.talent_skill>(tdDes.giftid * 100 + tdDes.level);

        if (tdSkill_sp != null)
        {
            mTitName.text = tdSkill_sp.name;
        }

        for (int i = 0; i < tdDes.skillid.Count; i++)
        {
            GameObject obj = UITools.InstantiateGameObject(mItem, mTable.transform, true, true);
            obj.AddComponent<LeaderTalentTipsItem>().Init(tdDes.skillid[i],true,mgr,leaderId);
        }

            // A leading 0 in talentskillid means there are no talent_skill rows to list, so none
            // are added.
            if(tdDes.talentskillid[0]!=0)
            {
                for (int i = 0; i < tdDes.talentskillid.Count; i++)
                {
                    GameObject obj = UITools.InstantiateGameObject(mItem, mTable.transform, true, true);
                    obj.AddComponent<LeaderTalentTipsItem>().Init(tdDes.talentskillid[i],false,mgr,leaderId);
                }
            }
        
        // The template is hidden after cloning so only the clones show, and Reposition lays the
        // table out once all rows are in.
        mItem.SetActive(false);
        mTable.Reposition();
    }

    private void OnMaskClick()
    {
        Destroy(this.gameObject);
    }


}
