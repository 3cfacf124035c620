public enum GameLayer
{
    /// <summary>
    /// These are numbers for rendering layers.
    /// </summary>
    BL_NGUI = 8, //主线，世界地图  （最多只显示 一个界面）
    BL_UIEFFECT = 9, //UI 动画特效

    BL_SCENE = 10, //场景

    BL_DRAGGROUND = 11, //可移动的地面层

    _3DUI = 12, //在场景中的3DUI
    Effect = 13, //特效
    Character = 14, //人物
    /// <summary>
    /// SkillArea and NewmemberGuide have no explicit value, so they are 15 and 16, following
    /// Character = 14.
    /// </summary>
    SkillArea,
    NewmemberGuide,

    /// <summary>
    /// Diban is 18, so 17 is unused.
    /// </summary>
    Diban = 18, //地板

    InfinityCity = 20, //无限城,地图层

    GlobalWarCell = 23, //全球战鼠标点击
}
