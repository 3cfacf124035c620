//两种单位施加交互的方式
public enum InteractionType
{
    /// <summary>
    /// 0 means no interaction.
    /// </summary>
    None = 0,

    Attack = 1, //A单位攻击B单位

    Push = 2, //A单位将B单位推开

    OneAttack = 3, //单次伤害
}
