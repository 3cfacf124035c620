//更换技能集体回调
public delegate void FamilySkillInfoShowCallBack(FamilySkillListItemMgr item);

/// <summary>
/// One skill of the family skill list; FamilySkillInfoShowCallBack hands the chosen one on.
/// </summary>
public class FamilySkillListItemMgr : UnityEngine.MonoBehaviour
{
}
