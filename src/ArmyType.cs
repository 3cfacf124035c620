/// <summary>
/// A leader's arms, the leader table's MemberId. Passive-skill targets name them as 20 or 40 plus
/// this value (SelfAll_Qiangbing = 21, OtherAll_Qiangbing = 41).
/// </summary>
public enum ArmyType
{
    None = 0,
    Qiangbing = 1,
    Qibing = 2,
    Gongbing = 3,
    Yinyangshi = 4,
    Paobing = 5,
}
