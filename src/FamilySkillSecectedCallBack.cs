//选中了家族奥义
public delegate void FamilySkillSecectedCallBack(int familyid);
