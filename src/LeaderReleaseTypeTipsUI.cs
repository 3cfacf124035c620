/*
 * Shows a tip popup. Awake pushes it on the ESC stack and binds its labels and mask, and Init(id)
 * fills the title and text from the fixed row 59 of Des_Help and the skill line from
 * GUtil.GetSkillNewConditionDes for id. A mask click or ESC destroys it, and OnDestroy pops its
 * ESC entry along with it.
 */
using UnityEngine;

/// <summary>
/// 武将出场类型提示界面
/// </summary>
public class LeaderReleaseTypeTipsUI : CMonoBehaviour,IEscHandler {

    private GameObject mMask;
    private UILabel mDes;
    private UILabel mSkill;
    private UILabel mtit;

    private void Awake()
    {
        SingletonMgr.GetJumpTo().PushESC(this.gameObject, this);
        InitRely();
    }

    public override void InitRely()
    {
        mMask = GUtil.FindGameObjectInChildren("Mask", this.transform);
        mMask.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBackClick));
        mDes    =   GUtil.FindGameObjectInChildren("des",this.transform).GetComponent<UILabel>();
        mSkill = GUtil.FindGameObjectInChildren("skill", this.transform).GetComponent<UILabel>();
        mtit = GUtil.FindGameObjectInChildren("tit", this.transform).GetComponent<UILabel>();
    }

    public void Init(int id)
    {
        TDStruct.Des_Help tdDes = Tuner.Data.TDRoot.getTable("Des_Help").GetStruct<TDStruct.Des_Help>(59);
        mtit.text = tdDes.Priority_1;
        mDes.text = tdDes.Priority_2;
        mSkill.text = GUtil.GetSkillNewConditionDes(id);
    }

    private void OnDestroy()
    {
        SingletonMgr.GetJumpTo().PopESC(this.gameObject);
    }

    private void OnBackClick()
    {
        Destroy(this.gameObject);
    }

    public void CallWhenEsc()
    {
        Destroy(this.gameObject);
    }

}
