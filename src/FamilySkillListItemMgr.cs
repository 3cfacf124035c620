//更换技能集体回调
public delegate void FamilySkillInfoShowCallBack(FamilySkillListItemMgr item);
