//联盟权限类型
public enum LeaguePowerType
{
    /// <summary>
    /// Permission ids 1 to 16 with no gaps. 0 grants nothing.
    /// </summary>
    None = 0,
    DismissLeague = 1, //解散联盟
    TransferLeague = 2, //转让联盟
    ChangeManifesto = 3, //修改宣言
    ChangeNotice = 4, //修改公告
    KickMember = 5, //踢出盟员
    ApplyMember = 6, //审核盟员
    InviteMember = 7, //邀请盟员
    ChangeName = 8, //修改名字
    ActivateFlag = 9, //激活旗帜
    ChangeFlag = 10, //修改旗帜
    SendMessage = 11, //发布盟战公告
    ChangeJob = 12, //盟内人员职级调动
    ChangeDiplomacy = 13, //修改外交
    OpenActivity = 14, //开启全球战活动
    OpenLeagueScience = 15, //开启联盟科技
    CellCollition = 16, //联盟地图单元格争夺战斗
}
