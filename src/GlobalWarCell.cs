/*
 * Holds one cell of the nationwide map as a Unity component. It keeps the server's map-point
 * message for the cell, plus an optional resource, tree, player-city or world-city message, and
 * asks its owning GlobalWarCellWorld to build the overlay views: grass, hill, earth, city, walls,
 * border halves, flags and box. The owner calls Init once, then SetCell to place the base sprite,
 * then SetMapPoint, SetSide and the other setters. SetSide must run before SetCity so the border
 * corner is lifted above the city. A one-second Tick polls the give-up and build/upgrade
 * countdowns and asks the world to reload area data when one ends. The query methods work out
 * side, durability, protection times, names and production from the messages, the server
 * dictionaries and the config tables, with fixed fallbacks when no map-point message is set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Tuner.Data;

/// <summary>
/// 全国地图的Cell
/// </summary>
public class GlobalWarCell : MonoBehaviour
{
    /// <summary>
    /// Owning world, set only in Init; nearly every setter and query goes through it for factories,
    /// dictionaries and shared lookup arrays, so calling them before Init throws.
    /// </summary>
    GlobalWarCellWorld m_cellWorld;

    public Vector2ixy m_offset = new Vector2ixy();
    public int m_depthOffset;
    /// <summary>
    /// Base sprite taken from this same GameObject in Init; its depth is the base depth passed to
    /// the big-grass and hill factories.
    /// </summary>
    UISprite m_lowLayer;
    /// <summary>
    /// Sprite name stored by SetCell; GetGeographyType falls back to it when the cell is not part
    /// of a hill group.
    /// </summary>
    string m_texture = string.Empty;
    public int m_serverId;
    public int m_showX; // 和创建时的位置有点直接关系，不一定和服务器的位置x一样
    public int m_showY;

    public Msg.CountryWarMapPoint m_mapPointMsg; //本cell所代表的服务器上的基础信息
    private CountryWarRes m_resMsg; //如果是资源点才会有这个属性
    private CountryWarTree m_treeMsg; //如果是资源树才会有这个属性
    public Msg.SimpleCountryWarCity m_cityMsg; //如果是 玩家城池 才会有这个属性

    private int m_grassTextureId; //    地块中如果需要一些元素块组成一个显示块，则需要标记是谁，所以记录1个values上的textureID
    private int m_hillTextureId; //  同上
    private int m_earthTextureId; //    同上

    private Msg.SimpleCountryWarWorldCity m_worldCityMsg; //如果是 系统城池 才会有这个属性
    private CellSide m_cellSide;   //记录此cell的领土归属

    /// <summary>
    /// 全局地图上的各个Cell的核心显示组件
    /// </summary>
    public GlobalWarCity m_globalWarCity;

    /// <summary>
    /// 城墙，一个cell显示城池的话，也会有一个城墙覆盖在上面
    /// </summary>
    private GlobalWarCityWall m_globalWarCityWall;

    /// <summary>
    /// 大草，出现多格草地的地图
    /// </summary>
    private GlobalWarBigGrass m_bigGrass;
    /// <summary>
    /// -1 means the cell belongs to no grass group; SetGrassLayer stores the group's centre id, and
    /// only the cell whose own map id equals it creates the shared big-grass view.
    /// </summary>
    private int m_grassCellCenterId = -1;

    /// <summary>
    /// 山，山是一个cell显示许多块图组成的一个大型景观，比如一些连绵的山图
    /// </summary>
    private GlobalWarHill m_hill;
    /// <summary>
    /// Same -1 convention for hill groups; GetGeographyType reports Mount whenever this is not -1,
    /// including non-centre cells that created no hill view.
    /// </summary>
    private int m_hillCellCenterId = -1;

    private GlobalWarWorldCity m_globalWarWorldCity;

    private GlobalWarWorldCityWall m_globalWarWorldCityWall;

    private GlobalWarFlag m_flag;

    /// <summary>
    /// 将本cell的边框上色附加到相邻的cell上，标记一个cell的各方归属情况
    /// </summary>
    private GlobalWarSideUp m_sideUp;

    /// <summary>
    /// 同上，配合上面的使用
    /// </summary>
    private GlobalWarSideDown m_sideDown;

    /// <summary>
    /// mapPointMsg.ResType 是资源点时候显示资源点
    /// </summary>
    private GlobalWarRes m_res;
    private GlobalWarTree m_tree;

    /// <summary>
    /// 由于地块需要系统城池一起才能组成完整的地图，所以这里标记方便查找，配合earth使用，
    /// </summary>
    private GlobalWarEarth m_earth;
    /// <summary>
    /// Same -1 convention for earth groups; Clear restores all three markers to -1 so a reused cell
    /// starts outside every group.
    /// </summary>
    private int m_earthCellCenterId = -1;

    /// <summary>
    /// 宝箱
    /// </summary>
    private GlobalWarBox m_box;

    /// <summary>
    /// Armed by SetMapPoint only for the local player's own point in the give-up window; Tick
    /// watches it and reloads area data once when the window closes.
    /// </summary>
    bool m_lastStateIsGiveUp = false;
    /// <summary>
    /// Armed by SetCity only for the local player's own city while it is creating or upgrading;
    /// Tick watches it the same way.
    /// </summary>
    bool m_lastStateIsCreateOrUpgrade = false;

    /// <summary>
    /// Local position from SetCell; it is handed to every factory and progress bar so the overlays
    /// line up with this cell.
    /// </summary>
    public Vector3 m_pos2d = Vector3.zero;

    /// <summary>
    /// 在创建的时候记录的逻辑x y
    /// </summary>
    public Vector2ixy m_logicPos = new Vector2ixy(0, 0);

    /// <summary>
    /// Found only when running in the editor; it stays null in builds.
    /// </summary>
    UISprite m_debug;

    /// <summary>
    /// Binds the cell to its world and adopts the UISprite on this GameObject as the base layer at
    /// the given depth. It must precede SetCell, which writes to that sprite. It also starts the
    /// polling timer, so a pooled cell that is re-initialised would start a second timer.
    /// </summary>
    public void Init(GlobalWarCellWorld cellWorld, int depth)
    {
        m_cellWorld = cellWorld;

        m_lowLayer = gameObject.GetComponent<UISprite>();
        m_lowLayer.depth = depth;

        if (FrameUtil.IsEditor() == true)
        {
            // Editor-only debug sprite placed far above the base depth so it draws over the cell's
            // layers, e.g. base depth 50 gives 10050.
            GameObject debugObj = GUtil.FindGameObjectInChildren("debug", transform);

            if (debugObj != null)
            {
                m_debug = debugObj.GetComponent<UISprite>();
                m_debug.depth = depth + 10000;
            }
        }

        // InvokeRepeating with 1f, 1f first calls Tick after one second and then every second. It
        // finds the method by its string name, so renaming Tick stops the polling without any
        // compile error.
        InvokeRepeating("Tick", 1f, 1f);
    }

    /// <summary>
    /// Each flag is cleared before LoadAreaData is called, so the reload happens once per finished
    /// countdown; if the flag stayed set, the reload would fire every second. The city check reads
    /// m_cityMsg as it was stored by SetCity.
    /// </summary>
    void Tick()
    {
        if (m_lastStateIsGiveUp == true)
        {
            if (IsGiveUpState() == false)
            {
                m_lastStateIsGiveUp = false;
                m_cellWorld.LoadAreaData();
            }
        }

        if (m_lastStateIsCreateOrUpgrade == true)
        {
            if (GlobalWarCityDataMgr.IsCreateOrUpgradeState(m_cityMsg) == false)
            {
                m_lastStateIsCreateOrUpgrade = false;
                m_cellWorld.LoadAreaData();
            }
        }
    }

    public GlobalWarCellWorld GetCellWorld()
    {
        return m_cellWorld;
    }

    /// <summary>
    /// Resets the cell for reuse. It nulls the message and view references, clears both countdown
    /// flags and restores the group markers to -1 and the texture ids to 0. Position, texture name,
    /// m_cellSide and the base sprite keep their values until the next SetCell and SetSide. Because
    /// m_flag becomes null, the next SetDefendFlag creates a new flag instead of reusing one.
    /// </summary>
    public void Clear()
    {
        m_mapPointMsg = null;
        m_resMsg = null;
        m_cityMsg = null;
        m_worldCityMsg = null;
        m_treeMsg = null;
        m_box = null;
        m_globalWarCity = null;
        m_globalWarWorldCity = null;
        m_bigGrass = null;
        m_hill = null;
        m_globalWarWorldCity = null;
        m_globalWarWorldCityWall = null;
        m_flag = null;
        m_sideUp = null;
        m_sideDown = null;
        m_res = null;
        m_tree = null;
        m_earth = null;
        m_lastStateIsGiveUp = false;
        m_lastStateIsCreateOrUpgrade = false;
        m_grassCellCenterId = -1;
        m_grassTextureId = 0;
        m_hillCellCenterId = -1;
        m_hillTextureId = 0;
        m_earthCellCenterId = -1;
        m_earthTextureId = 0;
    }

    private void SetHide(UISprite sprite)
    {
        sprite.alpha = 0;
    }

    /// <summary>
    /// Shows the sprite by restoring full alpha; SetCell calls this last, after positioning, so the
    /// base never appears at a stale spot.
    /// </summary>
    private void SetShow(UISprite sprite)
    {
        sprite.alpha = 1.0f;
    }

    /// <summary>
    /// Stores the server message that most queries read. If the point is in its give-up window and
    /// belongs to the local player, it arms the Tick flag and creates a countdown bar. The
    /// &amp;&amp; short-circuits, so the Uid is never read when IsGiveUpState is false, and
    /// IsGiveUpState is false for a null message.
    /// </summary>
    public void SetMapPoint(Msg.CountryWarMapPoint mapPointMsg)
    {
        m_mapPointMsg = mapPointMsg;
        if (IsGiveUpState() == true && m_mapPointMsg.Uid == SingletonMgr.GetDataPool().PlayerInfo.Uid)
        {
            m_lastStateIsGiveUp = true;

            #region 创建投降进度条
            // The table value is treated as minutes; multiplying by 60 and 1000 gives
            // milliseconds, e.g. 30 becomes 1,800,000.
            TDStruct.default_value surrenderDahuangTime = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11120);
            long totalTime = surrenderDahuangTime.value * 60 * 1000;
            // Remaining time is end minus now: StateTime 1,000,000 plus total 1,800,000 minus
            // server time 2,000,000 leaves 800,000 ms. The give-up check above guarantees this is
            // positive.
            long timeValue = m_mapPointMsg.StateTime + totalTime - SingletonMgr.GetHeartBeatMgr().GetServerTime();
            m_cellWorld.CreateGiveUpBar(m_pos2d, totalTime, timeValue);
            #endregion
        }
    }

    /// <summary>
    /// Places the cell: it records position, logic coordinates and server id, mirrors the logic
    /// coordinates into m_showX/m_showY, and sets the base sprite. MakePixelPerfect sizes the
    /// sprite to its texture, so the height read next is the texture's own height.
    /// </summary>
    public void SetCell(string texture, Vector3 pos2d, int depth, Vector2ixy logicPos, int serverId)
    {
        m_texture = texture;
        m_pos2d = pos2d;

        m_logicPos = logicPos;
        m_serverId = serverId;
        m_showX = m_logicPos.m_x;
        m_showY = m_logicPos.m_y;

        m_lowLayer.spriteName = texture;
        m_lowLayer.MakePixelPerfect();

        // Integer arithmetic: a 140-high sprite moves up 20, a 101-high sprite moves 0, and one
        // shorter than 100 moves down.
        int offset = (m_lowLayer.height - 100) / 2; //之前不知道为什么图是上下偏移的，导致根据100高度的matTool格子算位置的时候就有偏移，所以这里就算出来偏移矫正。
        m_lowLayer.transform.localPosition = new Vector3(0, offset, 0);

        // The whole cell moves to the map position; the base sprite's offset above is relative to
        // this.
        transform.localPosition = pos2d;

        SetShow(m_lowLayer);
    }

    /// <summary>
    /// Every cell of a grass group records the centre id and texture id, but only the centre cell
    /// (centreId equals mapId) creates the view, so each group gets one overlay. Only the two
    /// listed texture names produce a big-grass view; any other grass texture id creates nothing.
    /// </summary>
    public void SetGrassLayer(int centerId, int textureId, int mapId)
    {
        m_grassCellCenterId = centerId;
        m_grassTextureId = textureId;

        if (m_grassCellCenterId == mapId)
        {
            string textureName = string.Empty;
            if (m_cellWorld.m_tileTypeToTextureDic.TryGetValue(m_grassTextureId, out textureName) == true)
            {
                if (textureName == "grass_other1" || textureName == "grass_other2")
                {
                    m_bigGrass = m_cellWorld.CreateReuseBigGrass(textureName, m_pos2d, m_lowLayer.depth, m_logicPos);
                }
            }
        }
    }

    /// <summary>
    /// Same centre rule as grass, but any texture id found in the dictionary creates the earth
    /// view, and the factory receives this cell instead of a position and depth.
    /// </summary>
    public void SetEarthLayer(int centerID, int textureId, int mapId)
    {
        m_earthCellCenterId = centerID;
        m_earthTextureId = textureId;

        if (m_earthCellCenterId == mapId)
        {
            string textureName = string.Empty;
            if (m_cellWorld.m_tileTypeToTextureDic.TryGetValue(m_earthTextureId, out textureName) == true)
            {
                m_earth = m_cellWorld.CreateReuseBigEarth(textureName, this);
            }
        }
    }

    /// <summary>
    /// Same centre rule; only the listed hill texture names create a view. The centre id is stored
    /// even when no view is made, which still makes GetGeographyType report Mount.
    /// </summary>
    public void SetHillLayer(int centerId, int textureId, int mapId)
    {
        m_hillCellCenterId = centerId;
        m_hillTextureId = textureId;

        if (m_hillCellCenterId == mapId)
        {
            string textureName = string.Empty;
            if (m_cellWorld.m_tileTypeToTextureDic.TryGetValue(m_hillTextureId, out textureName) == true)
            {
                if (textureName == "grass_hill1" || textureName == "grass_hill2" || textureName == "grass_hill3" || textureName == "grass_hill4" 
                    || textureName == "grass_hill5" || textureName == "grass_hill6" || textureName == "grass_hill7" || textureName == "fushishan")
                {
                    m_hill = m_cellWorld.CreateReuseHill(textureName, m_pos2d, m_lowLayer.depth, m_logicPos);
                }
            }
        }
    }

    /// <summary>
    /// The message is stored before the factory call, so anything the factory reads back from this
    /// cell already sees the new resource data.
    /// </summary>
    public void SetRes(CountryWarRes resMsg)
    {
        m_resMsg = resMsg;

        m_res = m_cellWorld.CreateRes(m_pos2d, this);
    }

    public void SetTree(CountryWarTree treeMsg)
    {
        m_treeMsg = treeMsg;

        m_tree = m_cellWorld.CreateTree(m_pos2d, this);
    }

    public void SetBox()
    {
        m_box = m_cellWorld.CreatBox(m_pos2d, this);
    }

    /// <summary>
    /// Requires SetRes to have run, since m_resMsg is dereferenced without a check.
    /// </summary>
    public int GetResType()
    {
        return m_resMsg.m_resType;
    }

    /// <summary>
    /// 根据当前的状态获取要显示的地图各种角落图格子,新版
    /// </summary>
    public static string GetSideCellSpriteNew(CellSide cellSide, bool isUp)
    {
        switch (cellSide)
        {
            case CellSide.Self:
                {
                    if (isUp == true)
                    {
                        return "kk2up";
                    }
                    else
                    {
                        return "kk2down";
                    }
                }
            case CellSide.SameLeague:
                {
                    if (isUp == true)
                    {
                        return "kk5up";
                    }
                    else
                    {
                        return "kk5down";
                    }
                }
            case CellSide.FirendLeague:
                {
                    if (isUp == true)
                    {
                        return "kk7up";
                    }
                    else
                    {
                        return "kk7down";
                    }
                }
            case CellSide.EnemyLeague:
                {
                    if (isUp == true)
                    {
                        return "kk6up";
                    }
                    else
                    {
                        return "kk6down";
                    }
                }
            case CellSide.OtherCommon:
                {
                    if (isUp == true)
                    {
                        return "kk3up";
                    }
                    else
                    {
                        return "kk3down";
                    }
                }
            case CellSide.SelfBeOccupy:
                {
                    if (isUp == true)
                    {
                        return "kk1up";
                    }
                    else
                    {
                        return "kk1down";
                    }
                }
            case CellSide.SameLeagueBeOccupy:
                {
                    if (isUp == true)
                    {
                        return "kk7up";
                    }
                    else
                    {
                        return "kk7down";
                    }
                }
            case CellSide.OccupyBySameLeague:
                {
                    if (isUp == true)
                    {
                        return "kk4up";
                    }
                    else
                    {
                        return "kk4down";
                    }
                }
        }

        return string.Empty;
    }

    public CellSide GetSide()
    {
        return m_cellSide;
    }

    public CountryWarRes GetRes()
    {
        return m_resMsg;
    }

    /// <summary>
    /// Requires SetRes to have created the resource view.
    /// </summary>
    public int GetResDepth()
    {
        return m_res.GetDepth();
    }

    //设置cell的边框相关的标志物，比如几方管理的线条
    public void SetSide()
    {
        m_cellSide = CellSide.None;

        if (m_mapPointMsg.Uid == 0)
        {
            m_cellSide = CellSide.None;
        }
        else
        {
            Msg.SimpleCountryWarPlayer playerTemp = null;

            if (m_cellWorld.GetModule().GetGlobalWarDataMgr().m_serverPlayerDic.TryGetValue(m_mapPointMsg.Uid, out playerTemp) == true)
            {
                if (playerTemp.ControlMeLeagueId != 0)
                {
                    // An occupier from the local league wins over everything else: even the local
                    // player's own occupied cell becomes OccupyBySameLeague, not SelfBeOccupy.
                    if (playerTemp.ControlMeLeagueId == SingletonMgr.m_dataPool.m_leagueDataMgr.GetLeagueId())
                    {
                        //同盟占领
                        m_cellSide = CellSide.OccupyBySameLeague;
                    }
                    else if (playerTemp.SimplePlayer != null && playerTemp.SimplePlayer.LeagueId != 0 && playerTemp.SimplePlayer.LeagueId == SingletonMgr.m_dataPool.m_leagueDataMgr.GetLeagueId())
                    {
                        //自己的盟友被占领
                        if (playerTemp.Uid == SingletonMgr.m_dataPool.PlayerInfo.Uid)
                        {
                            m_cellSide = CellSide.SelfBeOccupy;
                        }
                        else
                        {
                            m_cellSide = CellSide.SameLeagueBeOccupy;
                        }
                    }
                    else if (playerTemp.Uid == SingletonMgr.m_dataPool.PlayerInfo.Uid)
                    {
                        m_cellSide = CellSide.SelfBeOccupy;
                    }
                    else if (SingletonMgr.m_dataPool.m_leagueDataMgr.IsFriendLeague(playerTemp.ControlMeLeagueId) == true)
                    {
                        //盟友占领
                        m_cellSide = CellSide.FirendLeague;
                    }
                    else if (SingletonMgr.m_dataPool.m_leagueDataMgr.IsEnemyLeague(playerTemp.ControlMeLeagueId) == true)
                    {
                        //对盟占领
                        m_cellSide = CellSide.EnemyLeague;
                    }
                    else
                    {
                        //其他
                        m_cellSide = CellSide.OtherCommon;
                    }
                }
                else
                {
                    // Unoccupied point: the order is self, then same league, then friend league,
                    // then enemy league, then everything else.
                    if (playerTemp.Uid == SingletonMgr.m_dataPool.PlayerInfo.Uid)
                    {
                        m_cellSide = CellSide.Self;
                    }
                    else if (playerTemp.SimplePlayer.LeagueId != 0)
                    {
                        if (playerTemp.SimplePlayer.LeagueId == SingletonMgr.m_dataPool.m_leagueDataMgr.GetLeagueId())
                        {
                            //同一个盟的管理
                            m_cellSide = CellSide.SameLeague;
                        }
                        else if (SingletonMgr.m_dataPool.m_leagueDataMgr.IsFriendLeague(playerTemp.SimplePlayer.LeagueId) == true)
                        {
                            //盟友管理
                            m_cellSide = CellSide.FirendLeague;
                        }
                        else if (SingletonMgr.m_dataPool.m_leagueDataMgr.IsEnemyLeague(playerTemp.SimplePlayer.LeagueId) == true)
                        {
                            //敌人管理
                            m_cellSide = CellSide.EnemyLeague;
                        }
                        else
                        {
                            //其他
                            m_cellSide = CellSide.OtherCommon;
                        }
                    }
                    else
                    {
                        //其他
                        m_cellSide = CellSide.OtherCommon;
                    }
                }
            }
            else
            {
                //其他
                m_cellSide = CellSide.OtherCommon;
            }
        }

        // None creates no border; otherwise the lower half is created before the upper half.
        // SetCity and SetCityWall later raise the upper half's depth.
        switch (m_cellSide)
        {
            case CellSide.None:
                {
                    ;
                }
                break;
            default:
                {
                    m_sideDown = m_cellWorld.CreateSideDown(m_pos2d, this);
                    m_sideUp = m_cellWorld.CreateSideUp(m_pos2d, this);
                }
                break;
        }
    }

    /// <summary>
    /// Every cell of a player city stores the message, but only the city's centre point creates the
    /// city view. The fall state comes from the data manager for the point owner. This needs
    /// m_mapPointMsg, so SetMapPoint must come first.
    /// </summary>
    public void SetCity(Msg.SimpleCountryWarCity cityMsg)
    {
        m_cityMsg = cityMsg;
        if (m_cityMsg.CenterPointId == m_mapPointMsg.Id)
        {
            m_globalWarCity = m_cellWorld.CreateReuseCity(m_cityMsg, m_pos2d, m_cellWorld.GetModule().GetGlobalWarDataMgr().IsFall(m_mapPointMsg.Uid), this);
        }

        if (m_sideUp != null && m_globalWarCity != null)
        {
            // Example: a city at depth 300 puts the border's upper half at 301; this happens only
            // if SetSide already created it.
            m_sideUp.SetDepth(m_globalWarCity.GetDepth() + 1);  //  颠覆帝国客户端特别修改,表示角上由上溢出 修改上面表示压盖下面的层级自动增加1,确保显示在最上层
        }

        // Only the local player's own city gets a build/upgrade bar and arms the Tick flag; total
        // and remaining times come from the city data manager.
        if (GlobalWarCityDataMgr.IsCreateOrUpgradeState(m_cityMsg) == true && m_cityMsg.Uid == SingletonMgr.GetDataPool().PlayerInfo.Uid)
        {
            m_lastStateIsCreateOrUpgrade = true;

            #region 创建建造升级进度条
            long totalTime = GlobalWarCityDataMgr.GetCityCreateOrUpgradeTotalTime(m_cityMsg);
            long timeValue = GlobalWarCityDataMgr.GetCityCreateOrUpgradeLastTime(m_cityMsg);

            m_cellWorld.CreateCityCreateOrUpgradeBar(m_pos2d, totalTime, timeValue);
            #endregion
        }
    }

    /// <summary>
    /// Looks the city up under the key "uid_cityId", e.g. uid 1001 and city id 3 give "1001_3". A
    /// wall view is created only when that entry exists.
    /// </summary>
    public void SetCityWall()
    {
        Msg.SimpleCountryWarCity cityMsg = null;
        string id = m_mapPointMsg.Uid + "_" + m_mapPointMsg.PlayerCityId;
        if (m_cellWorld.GetModule().GetGlobalWarDataMgr().m_serverCityDic.TryGetValue(id, out cityMsg) == true)
        {
            m_globalWarCityWall = m_cellWorld.CreateReuseCityWall(m_mapPointMsg, cityMsg, m_pos2d, this);
        }

        if (m_sideUp != null)
        {
            m_sideUp.SetDepth(m_globalWarCityWall.GetDepth() + 1);   //  颠覆帝国客户端特别修改,表示角上由上溢出 修改上面表示压盖下面的层级自动增加1,确保显示在最上层
        }
    }

    /// <summary>
    /// Unlike SetCity there is no centre check: every cell that receives a world-city message asks
    /// the world for a view.
    /// </summary>
    public void SetWorldCity(Msg.SimpleCountryWarWorldCity worldCityMsg)
    {
        m_worldCityMsg = worldCityMsg;
        m_globalWarWorldCity = m_cellWorld.CreateReuseWorldCity(m_worldCityMsg, m_pos2d, this);
    }

    /// <summary>
    /// A wall is created only when the world city id is found in the server world-city dictionary;
    /// otherwise the field stays null.
    /// </summary>
    public void SetWorldCityWall()
    {
        Msg.SimpleCountryWarWorldCity worldCityMsg = null;
        if (m_cellWorld.GetModule().GetGlobalWarDataMgr().m_serverWorldCityDic.TryGetValue(m_mapPointMsg.WorldCityId, out worldCityMsg) == true)
        {
            m_globalWarWorldCityWall = m_cellWorld.CreateReuseWorldCityWall(m_mapPointMsg, worldCityMsg, m_pos2d, this);
        }
    }

    /// <summary>
    /// 判断当前cell，是否是投降状态，用于显示投降的状态
    /// </summary>
    public bool IsGiveUpState()
    {
        if (m_mapPointMsg != null)
        {
            if (m_mapPointMsg.State == 0)
            {
                TDStruct.default_value surrenderDahuangTime = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11120);
                long totalTime = surrenderDahuangTime.value * 60 * 1000;
                if (m_mapPointMsg.StateTime + totalTime > SingletonMgr.GetHeartBeatMgr().GetServerTime())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// The first call creates the flag; later calls reuse it through SetData with the new centre
    /// flag and type, until Clear drops the reference.
    /// </summary>
    public void SetDefendFlag(bool isCenter, int type)
    {
        if (m_flag == null)
        {
        	m_flag = m_cellWorld.CreateFlag(m_pos2d, isCenter, this, type);
        }
        else
        {
        	m_flag.SetData(m_cellWorld, m_pos2d, isCenter, this, type);
        }
    }

    /// <summary>
    /// The world creates the collection icon; this cell keeps no reference to it, so Clear has
    /// nothing to drop.
    /// </summary>
    public void SetCollectionIcon()
    {
        m_cellWorld.CreateCollection(this);
    }

    //是不是驻防状态
    public bool IsDefend()
    {
        if (m_mapPointMsg != null)
        {
            return m_mapPointMsg.HasStayFormation; //驻防这个属性只能给服务器判断使用了
        }
        return false;
    }

    /// <summary>
    /// 是否有占领保护，一般是占领后一段时间内不能占有其的状态
    /// </summary>
    public bool IsInOccupyProtect()
    {
        if (m_mapPointMsg != null)
        {
            if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.playerCity || m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.worldCity)
            {
                return false;
            }

            TDStruct.default_value toBeOccupiedProtectionTime = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11057);
            long totalTime = toBeOccupiedProtectionTime.value * 60 * 1000;
            if (m_mapPointMsg.OwnerTime + totalTime > SingletonMgr.GetHeartBeatMgr().GetServerTime())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 是否有丢失状态，一般是NPC治安消失后的驱逐状态
    /// </summary>
    public bool IsInLostProtect()
    {
        if (m_mapPointMsg != null)
        {
            Msg.SimpleCountryWarPlayer playerTemp = null;
            m_cellWorld.GetModule().GetGlobalWarDataMgr().m_serverPlayerDic.TryGetValue(m_mapPointMsg.Uid, out playerTemp);

            if (playerTemp != null)
            {
                if (playerTemp.ControlMeLeagueId != 0)
                {
                    TDStruct.default_value expelTime = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11012);
                    long totalTime = expelTime.value * 60 * 1000;
                    // Strict less-than: once exactly the full duration has passed the protection
                    // has ended.
                    if (SingletonMgr.GetHeartBeatMgr().GetServerTime() - playerTemp.ControlMeBeginTime < totalTime)
                    {
                        //主城
                        for (int i = 0; i < playerTemp.OwnerCitys.Count; ++i)
                        {
                            if (playerTemp.OwnerCitys[i].CityType == Msg.CountryWarCityTypeEnum.mainCity)
                            {
                                // The city's server point id is turned into logic coordinates so
                                // it can be compared with m_logicPos recorded in SetCell.
                                Vector2ixy citypos = GlobalWarCellWorld.ConvertServerIdToLogicPos(playerTemp.OwnerCitys[i].CenterPointId);

                                if (Mathf.Abs(citypos.m_x - m_logicPos.m_x) <= 1 && Mathf.Abs(citypos.m_y - m_logicPos.m_y) <= 1)
                                {
                                    return true;
                                }
                            }
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    //获取当前cell的占领保护时间，用于显示
    public long GetOccupyProtectLastTime()
    {
        if (m_mapPointMsg != null)
        {
            TDStruct.default_value toBeOccupiedProtectionTime = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11057);
            long totalTime = toBeOccupiedProtectionTime.value * 60 * 1000;
            if (m_mapPointMsg.OwnerTime + totalTime > SingletonMgr.GetHeartBeatMgr().GetServerTime())
            {
                return m_mapPointMsg.OwnerTime + totalTime - SingletonMgr.GetHeartBeatMgr().GetServerTime();
            }
            else
            {
                return 0;
            }
        }
        else
        {
            return 0;
        }
    }

    //获取当前cell的 丢失保护时间，用于显示
    public long GetLostProtectLastTime()
    {
        if (m_mapPointMsg != null)
        {
            Msg.SimpleCountryWarPlayer playerTemp = null;
            m_cellWorld.GetModule().GetGlobalWarDataMgr().m_serverPlayerDic.TryGetValue(m_mapPointMsg.Uid, out playerTemp);

            if (playerTemp != null)
            {
                if (playerTemp.ControlMeLeagueId != 0)
                {
                    TDStruct.default_value expelTime = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11012);
                    long totalTime = expelTime.value * 60 * 1000;
                    if (playerTemp.ControlMeBeginTime + totalTime > SingletonMgr.GetHeartBeatMgr().GetServerTime())
                    {
                        return playerTemp.ControlMeBeginTime + totalTime - SingletonMgr.GetHeartBeatMgr().GetServerTime();
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        else
        {
            return 0;
        }
    }

    public int GetPlayerUId()
    {
        if (m_mapPointMsg != null)
        {
            return m_mapPointMsg.Uid;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// A cell without a message reports tile, so the other queries treat it as plain terrain.
    /// </summary>
    public Msg.CountryWarObjTypeEnum GetCellType()
    {
        if (m_mapPointMsg != null)
        {
            return m_mapPointMsg.ObjType;
        }
        else
        {
            return Msg.CountryWarObjTypeEnum.tile;
        }
    }

    /// <summary>
    /// The city type is cast to the client enum by numeric value; None is returned when no city
    /// message is set.
    /// </summary>
    public GlobalWarCityTypeEnum GetCityType()
    {
        if (m_cityMsg != null)
        {
            return (GlobalWarCityTypeEnum)m_cityMsg.CityType;
        }
        else
        {
            return GlobalWarCityTypeEnum.None;
        }
    }

    /// <summary>
    /// Any hill membership overrides the texture-based lookup.
    /// </summary>
    public CellGeographyType GetGeographyType()
    {
        if (m_hillCellCenterId != -1)
        {
            return CellGeographyType.Mount;
        }

        return GlobalMapDataMgrNew.GetGeographyType(m_texture);
    }

    public int GetResId()
    {
        if (m_mapPointMsg != null)
        {
            return m_mapPointMsg.ResId;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// GetCellType returns tile when the message is null, so neither branch can dereference a null
    /// message.
    /// </summary>
    public long GetCityId()
    {
        if (GetCellType() == Msg.CountryWarObjTypeEnum.playerCity)
        {
            return m_mapPointMsg.PlayerCityId;
        }
        else if (GetCellType() == Msg.CountryWarObjTypeEnum.playerCitySide)
        {
            return m_mapPointMsg.PlayerCityId;
        }
        return 0;
    }

    public int GetCellId()
    {
        if (m_mapPointMsg != null)
        {
            return m_mapPointMsg.Id;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// True only when both this cell and cellInfo belong to the local player, and cellInfo's id
    /// matches an entry in StanObjs with State 0 whose EndTime is still ahead of server time. The
    /// first matching entry returns at once.
    /// </summary>
    public bool IsBoxCell(GlobalWarCell cellInfo)
    {
        if (GetPlayerUId() == SingletonMgr.GetDataPool().PlayerInfo.Uid)
        {
            if (SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarInfo().StanObjs != null)
            {
                for (int i = 0; i < SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarInfo().StanObjs.Count; i++)
                {
                    if (cellInfo.GetCellId() == SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarInfo().StanObjs[i].PointId)
                    {
                        if (SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarInfo().StanObjs[i].State == 0)
                        {
                            if (SingletonMgr.GetDataPool().m_globalWarDataMgr.GetCountryWarInfo().StanObjs[i].EndTime > SingletonMgr.GetHeartBeatMgr().GetServerTime())
                            {
                                if (cellInfo.GetPlayerUId() == SingletonMgr.GetDataPool().PlayerInfo.Uid)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }

        return false;
    }

    public int GetCityLevel()
    {
        if (m_cityMsg != null)
        {
            return (int)m_cityMsg.CityLevel;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// With no message it returns 1, which together with GetTotalDurability's default of 1 reads as
    /// full. Cities and world cities read their own messages and return 0 if those are missing. Any
    /// point type not listed returns 0.
    /// </summary>
    public int GetCurDurability()
    {
        if (m_mapPointMsg != null)
        {
            if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.tile)
            {
                return m_mapPointMsg.Durability;
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.playerCity)
            {
                if (m_cityMsg != null)
                {
                    return m_cityMsg.Durability;
                }
                else
                {
                    return 0;
                }
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.playerCitySide)
            {
                return m_mapPointMsg.Durability;
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.worldCity)
            {
                if (m_worldCityMsg != null)
                {
                    return m_worldCityMsg.CurDurability;
                }
                else
                {
                    return 0;
                }
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.worldCitySide)
            {
                return m_mapPointMsg.Durability;
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.res)
            {
                if (m_mapPointMsg != null)
                {
                    return m_mapPointMsg.Durability;
                }
                else
                {
                    return 0;
                }
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.tree)
            {
                if (m_mapPointMsg != null)
                {
                    return m_mapPointMsg.Durability;
                }
                else
                {
                    return 0;
                }
            }

            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Starts at 1, which is kept when there is no message or no city message. World cities and
    /// their sides read Durable or ExDurable from the WorldCastle table. Resource points use
    /// Durable when owned and AiDurable when Uid is 0.
    /// </summary>
    public int GetTotalDurability()
    {
        int maxDurability = 1;

        if (m_mapPointMsg != null)
        {
            if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.playerCity)
            {
                if (m_cityMsg != null)
                {
                    maxDurability = m_cityMsg.MaxDurability;
                }
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.playerCitySide)
            {
                return m_mapPointMsg.MaxDurability;
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.worldCity)
            {
                TDStruct.WorldCastle worldCityTableInfo = TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(GetWorldCityId());
                return worldCityTableInfo.Durable;
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.worldCitySide)
            {
                TDStruct.WorldCastle worldCityTableInfo = TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(GetWorldCityId());
                return worldCityTableInfo.ExDurable;
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.res)
            {
                TDStruct.ResourcePoint resourcePointTableInfo = TDRoot.getTable("ResourcePoint").GetStruct<TDStruct.ResourcePoint>(GetResId());

                if (m_mapPointMsg.Uid != 0)
                {
                    maxDurability = resourcePointTableInfo.Durable;
                }
                else
                {
                    maxDurability = resourcePointTableInfo.AiDurable;
                }
            }
            else if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.tree)
            {
                maxDurability = m_mapPointMsg.MaxDurability;
            }
            else
            {
                maxDurability = m_mapPointMsg.MaxDurability;
            }
        }

        return maxDurability;
    }

    /// <summary>
    /// World cities and their sides take army levels from the WorldCastle table; other cells use
    /// the map point's NpcHardValue, or 1 without a message.
    /// </summary>
    public int GetArmyLevel()
    {
        if (GetCellType() == Msg.CountryWarObjTypeEnum.worldCity)
        {
            TDStruct.WorldCastle worldCityTableInfo = TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(GetWorldCityId());
            return worldCityTableInfo.ArmyLevel;
        }
        else if (GetCellType() == Msg.CountryWarObjTypeEnum.worldCitySide)
        {
            TDStruct.WorldCastle worldCityTableInfo = TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(GetWorldCityId());
            return worldCityTableInfo.SidePictureArmyLevel;
        }

        if (m_mapPointMsg != null)
        {
            return m_mapPointMsg.NpcHardValue;
        }

        return 1;
    }

    /// <summary>
    /// 这个先用来计算战斗强度
    /// </summary>
    public int GetLevel()
    {
        return 1;
    }

    /// <summary>
    /// Guards against division by zero: 300 of 1200 gives 0.25, a total of 0 gives 0. A cell with
    /// no message gives 1/1 = 1.0.
    /// </summary>
    public float GetDurabilityPercent()
    {
        int total = GetTotalDurability();
        if (total != 0)
        {
            return (float)GetCurDurability() / (float)total;
        }
        else
        {
            return 0.0f;
        }
    }

    /// <summary>
    /// Maps the cell id through m_posToAreaArray to a tile-type index, then to a texture name, then
    /// through the static GetAreaName to a region number. Regions 1 to 8 are keys into the
    /// GroupPatch table; 0 gives the port label when the WorldCastle row has Type 3 and the border
    /// label otherwise; anything else gives the unknown-area label. With no message the cell id is
    /// 0.
    /// </summary>
    public string GetAreaName()
    {
        int index = m_cellWorld.m_posToAreaArray[GetCellId()];

        string areaName = string.Empty;

        // Only the region-0 branch reads this row, using world city id 0 when no message is set.
        TDStruct.WorldCastle tempTable = TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(m_mapPointMsg != null ? m_mapPointMsg.WorldCityId : 0);

        if (m_cellWorld.m_tileTypeToTextureDic.TryGetValue(index, out areaName) == true)
        {
            int modelName = GetAreaName(areaName);

            if (modelName >= 1 && modelName <= 8)
            {
                TDStruct.GroupPatch noMsg = TDRoot.getTable("GroupPatch").GetStruct<TDStruct.GroupPatch>(modelName);
                return noMsg.Name;
            }
            else if (modelName == 0)
            {
                if (tempTable != null && tempTable.Type == 3)
                {
                    return MultiLanguageUtil.ConvertLanguage("港口");
                }

                return MultiLanguageUtil.ConvertLanguage("边界");
            }
            else
            {
                return MultiLanguageUtil.ConvertLanguage("不明区域");
            }
        }
        else
        {
            return MultiLanguageUtil.ConvertLanguage("不明区域");
        }
    }

    /// <summary>
    /// Converts a known area texture name to a region number from 0 to 8; any other name gives -1,
    /// which the caller shows as unknown.
    /// </summary>
    static public int GetAreaName(string areaName)
    {
        if (areaName == "areabeilu")
        {
            return 6;
        }
        else if (areaName == "areabeiludongbei")
        {
            return 8;
        }
        else if (areaName == "areabeiluguandong")
        {
            return 7;
        }
        else if (areaName == "areabeiluguanxi")
        {
            return 4;
        }
        else if (areaName == "areabeilujiuzhou")
        {
            return 1;
        }
        else if (areaName == "areabeilusiguo")
        {
            return 3;
        }
        else if (areaName == "areabeiluzhangaiwu")
        {
            return 0;
        }
        else if (areaName == "areabeiluzhongbu")
        {
            return 5;
        }
        else if (areaName == "areabeiluzhongguo")
        {
            return 2;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// The uid is 0 when no message is set; a uid missing from the server player dictionary gives
    /// the localized unknown text.
    /// </summary>
    public string GetPlayerName()
    {
        int uid = GetPlayerUId();
        Msg.SimpleCountryWarPlayer tempMsg = null;
        if (m_cellWorld.GetModule().GetGlobalWarDataMgr().m_serverPlayerDic.TryGetValue(uid, out tempMsg) == true)
        {
            return tempMsg.SimplePlayer.SimpleUName;
        }

        return MultiLanguageUtil.ConvertLanguage("不明");
    }

    /// <summary>
    /// World cities report their owner name from their own message. Players report their league
    /// name, a localized "none" when it is empty, or unknown when the player is missing from the
    /// dictionary.
    /// </summary>
    public string GetLeagueName()
    {
        if (GetCellType() == Msg.CountryWarObjTypeEnum.worldCity)
        {
            if (m_worldCityMsg != null)
            {
                return m_worldCityMsg.OwnerName;
            }
            else
            {
                return MultiLanguageUtil.ConvertLanguage("不明");
            }
        }

        int uid = GetPlayerUId();
        Msg.SimpleCountryWarPlayer tempMsg = null;
        if (m_cellWorld.GetModule().GetGlobalWarDataMgr().m_serverPlayerDic.TryGetValue(uid, out tempMsg) == true)
        {
            if (string.IsNullOrEmpty(tempMsg.SimplePlayer.LeagueName))
            {
                return MultiLanguageUtil.ConvertLanguage("无");
            }
            else
            {
                return tempMsg.SimplePlayer.LeagueName;
            }
        }

        return MultiLanguageUtil.ConvertLanguage("不明");
    }

    /// <summary>
    /// Returns 0 when the player's league name is empty, even if a league id is set, because the
    /// name is what is tested.
    /// </summary>
    public int GetLeagueID()
    {
        int uid = GetPlayerUId();
        Msg.SimpleCountryWarPlayer tempMsg = null;
        if (m_cellWorld.GetModule().GetGlobalWarDataMgr().m_serverPlayerDic.TryGetValue(uid, out tempMsg) == true)
        {
            if (string.IsNullOrEmpty(tempMsg.SimplePlayer.LeagueName))
            {
                return 0;
            }
            else
            {
                return tempMsg.SimplePlayer.LeagueId;
            }
        }

        return 0;
    }

    /// <summary>
    /// 获取当前cell的占领方联盟id
    /// </summary>
    public int GetControlMeLeagueId()
    {
        int uid = GetPlayerUId();
        Msg.SimpleCountryWarPlayer tempMsg = null;
        if (m_cellWorld.GetModule().GetGlobalWarDataMgr().m_serverPlayerDic.TryGetValue(uid, out tempMsg) == true)
        {
            if (tempMsg != null)
            {
                return tempMsg.ControlMeLeagueId;
            }
        }

        return 0;
    }

    /// <summary>
    /// Builds the display label and appends the protection suffix. When both protections apply,
    /// lost protection replaces the occupy text. A player city puts a line break after "Name Lv.N"
    /// before the suffix, e.g. "Castle Lv.3\n" followed by the countdown. A world city with a
    /// message returns name and level without any suffix.
    /// </summary>
    public string GetGeographyNameAndLevel()
    {
        string PreText = string.Empty;

        if (IsInOccupyProtect())
        {
            long time = GetOccupyProtectLastTime();

            PreText = MultiLanguageUtil.ConvertLanguage(" 免战 ") + TimeUtil.CoverntSpanToStr(time);
        }

        if (IsInLostProtect())
        {
            long time = GetLostProtectLastTime();

            PreText = MultiLanguageUtil.ConvertLanguage(" 免战 ") + TimeUtil.CoverntSpanToStr(time);
        }

        if (GetCellType() == Msg.CountryWarObjTypeEnum.res)
        {
            TDStruct.ResourcePoint resourcePointTableInfo = TDRoot.getTable("ResourcePoint").GetStruct<TDStruct.ResourcePoint>(GetResId());

            return resourcePointTableInfo.Name + PreText;
        }
        else if (GetCellType() == Msg.CountryWarObjTypeEnum.tile)
        {
            return GlobalWarCellWorld.ConvertGeographyTypeToString(GetGeographyType()) + PreText;
        }
        else if (GetCellType() == Msg.CountryWarObjTypeEnum.playerCity)
        {
            if (m_cityMsg != null)
            {
                return m_cityMsg.CityName + " Lv." + m_cityMsg.CityLevel + "\n" + PreText;
            }
            else
            {
                return MultiLanguageUtil.ConvertLanguage("城") + PreText;
            }
        }
        else if (GetCellType() == Msg.CountryWarObjTypeEnum.worldCity)
        {
            if (m_worldCityMsg != null)
            {
                TDStruct.WorldCastle worldCityTableInfo = TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(m_worldCityMsg.Id);
                return worldCityTableInfo.Name + " Lv." + worldCityTableInfo.Level;
            }
            else
            {
                return MultiLanguageUtil.ConvertLanguage("城") + PreText;
            }
        }
        else if (GetCellType() == Msg.CountryWarObjTypeEnum.playerCitySide || GetCellType() == Msg.CountryWarObjTypeEnum.worldCitySide)
        {
            return MultiLanguageUtil.ConvertLanguage("城区") + PreText;
        }
        else if (GetCellType() == Msg.CountryWarObjTypeEnum.tree)
        {
            return MultiLanguageUtil.ConvertLanguage("森林") + PreText;
        }

        return MultiLanguageUtil.ConvertLanguage("不明") + PreText;
    }

    /// <summary>
    /// Builds the production list. Resource points list Iron, Food and Wood in that order, skipping
    /// any that are zero. Tiles and trees list three fixed defaults: food, iron, wood. A world city
    /// gets one entry for the first non-zero of coin, food, iron and wood. A world-city side gets a
    /// coin entry. Any other type returns an empty list.
    /// </summary>
    public List<CellProduction> GetProduction()
    {
        List<CellProduction> tempList = new List<CellProduction>();

        if (GetCellType() == Msg.CountryWarObjTypeEnum.res)
        {
            TDStruct.ResourcePoint resourcePointTableInfo = TDRoot.getTable("ResourcePoint").GetStruct<TDStruct.ResourcePoint>(GetResId());

            if (resourcePointTableInfo.Iron != 0)
            {
                CellProduction info = new CellProduction();
                info.m_type = MultiLanguageUtil.ConvertLanguage("铁矿");
                info.m_num = resourcePointTableInfo.Iron;
                tempList.Add(info);
            }

            if (resourcePointTableInfo.Food != 0)
            {
                CellProduction info = new CellProduction();
                info.m_type = MultiLanguageUtil.ConvertLanguage("兵粮");
                info.m_num = resourcePointTableInfo.Food;
                tempList.Add(info);
            }

            if (resourcePointTableInfo.Wood != 0)
            {
                CellProduction info = new CellProduction();
                info.m_type = MultiLanguageUtil.ConvertLanguage("木材");
                info.m_num = resourcePointTableInfo.Wood;
                tempList.Add(info);
            }
        }
        else if (GetCellType() == Msg.CountryWarObjTypeEnum.tile || GetCellType() == Msg.CountryWarObjTypeEnum.tree)
        {
            TDStruct.default_value FoodValuesV5 = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11002);
            CellProduction info = new CellProduction();
            info.m_type = MultiLanguageUtil.ConvertLanguage("兵粮");
            info.m_num = FoodValuesV5.value;
            tempList.Add(info);

            TDStruct.default_value ironValuesV5 = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11003);
            CellProduction info2 = new CellProduction();
            info2.m_type = MultiLanguageUtil.ConvertLanguage("铁矿");
            info2.m_num = ironValuesV5.value;
            tempList.Add(info2);

            TDStruct.default_value woodValuesV5 = TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(11004);
            CellProduction info3 = new CellProduction();
            info3.m_type = MultiLanguageUtil.ConvertLanguage("木材");
            info3.m_num = woodValuesV5.value;
            tempList.Add(info3);
        }
        else if (GetCellType() == Msg.CountryWarObjTypeEnum.worldCity)
        {
            TDStruct.WorldCastle worldCityTableInfo = TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(GetWorldCityId());
            CellProduction info = new CellProduction();
            if (worldCityTableInfo.CityCoin != 0)
            {
                info.m_type = MultiLanguageUtil.ConvertLanguage("铜钱");
                info.m_num = worldCityTableInfo.CityCoin;
            }
            else if (worldCityTableInfo.CityFood != 0)
            {
                info.m_type = MultiLanguageUtil.ConvertLanguage("兵粮");
                info.m_num = worldCityTableInfo.CityFood;
            }
            else if (worldCityTableInfo.CityIron != 0)
            {
                info.m_type = MultiLanguageUtil.ConvertLanguage("铁矿");
                info.m_num = worldCityTableInfo.CityIron;
            }
            else if (worldCityTableInfo.CityWood != 0)
            {
                info.m_type = MultiLanguageUtil.ConvertLanguage("木材");
                info.m_num = worldCityTableInfo.CityWood;
            }
            tempList.Add(info);
        }
        else if (GetCellType() == Msg.CountryWarObjTypeEnum.worldCitySide)
        {
            TDStruct.WorldCastle worldCityTableInfo = TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(GetWorldCityId());
            CellProduction info = new CellProduction();
            info.m_type = MultiLanguageUtil.ConvertLanguage("铜钱");
            info.m_num = worldCityTableInfo.Coin;
            tempList.Add(info);
        }

        return tempList;
    }

    /// <summary>
    /// The world city's OwnerId, or 0 when no world-city message is set.
    /// </summary>
    public int GetWorldCityLeagueId()
    {
        if (m_worldCityMsg != null)
        {
            return m_worldCityMsg.OwnerId;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Non-zero only for world-city points and their sides; the WorldCastle table lookups above use
    /// this id.
    /// </summary>
    public int GetWorldCityId()
    {
        if (m_mapPointMsg != null)
        {
            if (m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.worldCity || m_mapPointMsg.ObjType == Msg.CountryWarObjTypeEnum.worldCitySide)
            {
                return m_mapPointMsg.WorldCityId;
            }
            else
            {
                return 0;
            }
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Uses the same text as the geography label, protection suffix included.
    /// </summary>
    public string GetCollectionDes()
    {
        return GetGeographyNameAndLevel();
    }
}
