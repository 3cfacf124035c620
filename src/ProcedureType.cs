//流程模块的类型
public enum ProcedureType
{
    None = 0,

    Build,
    Battle,
    BigMap,
    AreaMap, //区域流程模式改版  6-30
    League, //联盟模式
    LeaguePve, //联盟Pve模式
    GlobalWar, //全球战模式
}
