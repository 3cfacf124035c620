public enum ImageLevel
{
    /// <summary>
    /// 0 means no render setting has been chosen.
    /// </summary>
    None = 0, //未知
    High = 1, //高渲染设置
    Low = 2, //低渲染设置
}
