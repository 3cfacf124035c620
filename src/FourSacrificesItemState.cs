public enum FourSacrificesItemState
{
    /// <summary>
    /// UnUse is 0 and None is 1, so here None is not the default value.
    /// </summary>
    UnUse = 0,
    None = 1, //不能领取
    Geted = 2, //可以领取
}
