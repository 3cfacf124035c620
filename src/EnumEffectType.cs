/// <summary>
/// 弹窗类型
/// </summary>
public enum EnumEffectType
{
    /// <summary>
    /// Effect kinds start at 1, so 0 is no kind.
    /// </summary>
    type1 = 1, //缩放+青烟（升级）
    type2 = 2, //缩放（购买体力）
    type3 = 3, //缩放(金摇响屏幕抖动)
    type4 = 4, //缩放（精英掉落）
    type5 = 5, //出现金光（金色星星旋转掉落)
    type6 = 6, //出现金色雾气
    type7 = 7, //Y轴浮动缩放（黑气 金光 蓝色光圈）
    type8 = 8, //Z轴缩放
    type9 = 9, //XY轴缩放
    type10 = 10, //火焰农熔炼特效
    type11 = 11, //Q弹缩放+装备背景光
    type12 = 12, //保留
    type13 = 13, //保留
    type14 = 14, //烟花缩放
    type15 = 15, //烟花绽放特效
    type16 = 16, //缩放+旋转
    type17 = 17, //闪光缩放
    type18 = 18, //闪光缩放
    type19 = 19, //旋转+强压效果
    type20 = 20, //横向拉伸效果
    type21 = 21, //烟花绽放特效
    type22 = 22, //旋转朝向
    type23 = 23, //交互缩放

    //以下为列表排序用特效
    type24 = 24, //交互缩放
    type25 = 25, //交互缩放
    type26 = 26, //交互缩放
    type27 = 27, //交互缩放
    type28 = 28, //填写信息
    type29 = 29, //获得道具
}
