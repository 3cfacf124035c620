public enum ItemsType
{
    //特殊道具
    ECOIN = 50001, //铜钱
    EFOOD = 50002, //粮食
    EHUMMER = 50003, //锤子
    EEXP = 50004, //经验

    EMONEY = 50010, //钻石
    EPOWER = 50020, //体力
}
