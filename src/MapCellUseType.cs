//地图格子当前被使用情况
public enum MapCellUseType
{
    /// <summary>
    /// 0 means the cell is free.
    /// </summary>
    None = 0,
    Barrier = 1, //障碍物占用
    Character = 2, //人机占用
}
