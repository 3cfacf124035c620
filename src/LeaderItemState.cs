//40001 检测是否能添加族长
public enum LeaderItemState
{
    /// <summary>
    /// 0 is unknown and is also the default.
    /// </summary>
    None = 0, //未知状态
    CanAdd = 1, //可添加
    HasAdd = 2, //已经添加
    CannotAdd = 3, //该族长不可在上阵添加
}
