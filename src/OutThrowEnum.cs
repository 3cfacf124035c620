//丢出去产生作用类型
public enum OutThrowEnum
{
    /// <summary>
    /// 0 means throwing has no effect.
    /// </summary>
    None = 0,
    Out_MineHurt = 1, //丢出去对鼠标前方单位造成伤害
    Out_MineCure = 2, //丢出去对鼠标前方单位造成治疗
    Out_MineAddPassiveSkill = 3, //丢出去对鼠标前方单位造成治疗并添加一个天赋
}
