//是否能添加届时
public enum EquipItemState
{
    /// <summary>
    /// 0 is the unknown state and also the default for an unset value.
    /// </summary>
    None = 0, //未知状态
    CanAdd = 1, //可添加
    HasAdd = 2, //已经添加
    CannotAdd = 3, //不可添加
}
