using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The world map under the global war screen: one cell for each map point of the player's
/// country-war info, and what stands on it. Each kind of piece comes from a pool of its own view
/// under ui/GlobalWar/CellWorld/ and stands at its cell's 2d position. The ground's texture and
/// area tables are art that is not part of this build, so they start empty. Server point ids
/// number the map row by row, MAP_WIDTH points a row; a cell is CELL_SIZE units square.
/// </summary>
public class GlobalWarCellWorld : MonoBehaviour
{
    public const int MAP_WIDTH = 1000;
    public const int CELL_SIZE = 100;
    private const string PIECE_PATH = "ui/GlobalWar/CellWorld/";

    /// <summary>
    /// The unit directions of the map's diagonals, from a cell to its right-bottom and right-top
    /// neighbours.
    /// </summary>
    public static Vector3 m_vRightBottom = new Vector3(1, -1, 0).normalized;
    public static Vector3 m_vRightTop = new Vector3(1, 1, 0).normalized;

    private List<GlobalWarMovingArmy> m_armyList = new List<GlobalWarMovingArmy>();

    public GlobalWarModule m_globalWarModule;

    /// <summary>
    /// The texture name of each tile type, and the area and resource tile type of each point id.
    /// </summary>
    public Dictionary<int, string> m_tileTypeToTextureDic = new Dictionary<int, string>();
    public int[] m_posToAreaArray = new int[MAP_WIDTH * MAP_WIDTH];
    public int[] m_posToResTypeArray = new int[MAP_WIDTH * MAP_WIDTH];

    GlobalWarItemPool<GlobalWarBigGrass> m_grassPool = new GlobalWarItemPool<GlobalWarBigGrass>();
    GlobalWarItemPool<GlobalWarEarth> m_earthPool = new GlobalWarItemPool<GlobalWarEarth>();
    GlobalWarItemPool<GlobalWarHill> m_hillPool = new GlobalWarItemPool<GlobalWarHill>();
    GlobalWarItemPool<GlobalWarRes> m_resPool = new GlobalWarItemPool<GlobalWarRes>();
    GlobalWarItemPool<GlobalWarTree> m_treePool = new GlobalWarItemPool<GlobalWarTree>();
    GlobalWarItemPool<GlobalWarBox> m_boxPool = new GlobalWarItemPool<GlobalWarBox>();
    GlobalWarItemPool<GlobalWarSideUp> m_sideUpPool = new GlobalWarItemPool<GlobalWarSideUp>();
    GlobalWarItemPool<GlobalWarSideDown> m_sideDownPool = new GlobalWarItemPool<GlobalWarSideDown>();
    GlobalWarItemPool<GlobalWarCity> m_cityPool = new GlobalWarItemPool<GlobalWarCity>();
    GlobalWarItemPool<GlobalWarCityWall> m_cityWallPool = new GlobalWarItemPool<GlobalWarCityWall>();
    GlobalWarItemPool<GlobalWarWorldCity> m_worldCityPool = new GlobalWarItemPool<GlobalWarWorldCity>();
    GlobalWarItemPool<GlobalWarWorldCityWall> m_worldCityWallPool = new GlobalWarItemPool<GlobalWarWorldCityWall>();
    GlobalWarItemPool<GlobalWarFlag> m_flagPool = new GlobalWarItemPool<GlobalWarFlag>();

    /// <summary>
    /// Builds a cell for each map point, with the piece its kind and owner call for, then the
    /// player's marks and a moving army for each of the player's formations. A click on a cell
    /// opens its info panel, a click on an army its team panel.
    /// </summary>
    public void Init(GlobalWarModule globalWarModule)
    {
        m_globalWarModule = globalWarModule;
        GlobalWarDataMgr dataMgr = globalWarModule.GetGlobalWarDataMgr();
        Dictionary<int, GlobalWarCell> cells = new Dictionary<int, GlobalWarCell>();
        foreach (Msg.CountryWarMapPoint point in dataMgr.GetCountryWarInfo().MapPoints)
        {
            GameObject cellGo = GUtil.InstancePrefab(PIECE_PATH + "cell");
            cellGo.transform.parent = transform;
            Vector2ixy logicPos = ConvertServerIdToLogicPos(point.Id);
            cellGo.name = "cell" + logicPos.m_x + "_" + logicPos.m_y;
            GlobalWarCell cell = cellGo.AddComponent<GlobalWarCell>();
            cell.m_depthOffset = cells.Count;
            cell.Init(this, 100);
            cell.SetCell("grass", ConvertLogicPosTo2dPos(logicPos), 100, logicPos, point.Id);
            cell.SetMapPoint(point);
            SetPiece(cell, point, dataMgr);
            cell.SetSide();
            if (point.HasStayFormation)
            {
                cell.SetDefendFlag(true, point.Uid == SingletonMgr.GetDataPool().PlayerInfo.Uid ? 1 : 0);
            }
            cellGo.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(() => m_globalWarModule.GetUIMgr().ClickCell(cell)));
            cells[point.Id] = cell;
        }
        foreach (int pointId in dataMgr.GetCollectionData().GetAllData().Keys)
        {
            if (cells.ContainsKey(pointId))
            {
                cells[pointId].SetCollectionIcon();
            }
        }
        foreach (GlobalWarFormationWrapper formation in dataMgr.GetFormationDataMgr().GetSelfFormationList())
        {
            GameObject armyGo = UITools.InstantiateGameObject(PIECE_PATH + "movingArmy", transform);
            armyGo.name = "army" + formation.m_formationMsg.FormationId;
            GlobalWarMovingArmy army = armyGo.AddComponent<GlobalWarMovingArmy>();
            army.SetData(this, formation.m_formationMsg, true);
            GUtil.FindGameObjectInChildren("army", armyGo.transform).AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(army.OnClickArmy));
            m_armyList.Add(army);
        }
    }

    private void SetPiece(GlobalWarCell cell, Msg.CountryWarMapPoint point, GlobalWarDataMgr dataMgr)
    {
        switch (point.ObjType)
        {
            case Msg.CountryWarObjTypeEnum.res:
                m_posToResTypeArray[point.Id] = point.ResId;
                CountryWarRes res = new CountryWarRes();
                res.m_resType = point.ResId;
                cell.SetRes(res);
                break;
            case Msg.CountryWarObjTypeEnum.tree:
                m_posToResTypeArray[point.Id] = point.ResId;
                cell.SetTree(new CountryWarTree());
                break;
            case Msg.CountryWarObjTypeEnum.playerCity:
                Msg.SimpleCountryWarCity city;
                if (dataMgr.m_serverCityDic.TryGetValue(point.Uid + "_" + point.PlayerCityId, out city))
                {
                    cell.SetCity(city);
                }
                break;
            case Msg.CountryWarObjTypeEnum.playerCitySide:
                cell.SetCityWall();
                break;
            case Msg.CountryWarObjTypeEnum.worldCity:
                Msg.SimpleCountryWarWorldCity worldCity;
                if (dataMgr.m_serverWorldCityDic.TryGetValue(point.WorldCityId, out worldCity))
                {
                    cell.SetWorldCity(worldCity);
                }
                break;
            case Msg.CountryWarObjTypeEnum.worldCitySide:
                cell.SetWorldCityWall();
                break;
            default:
                if (cell.IsBoxCell(cell))
                {
                    cell.SetBox();
                }
                break;
        }
    }

    void Update()
    {
        foreach (GlobalWarMovingArmy army in m_armyList)
        {
            army.OnUpdate(Time.deltaTime);
        }
    }

    /// <summary>
    /// Example: logic (3, 2) stands at (300, -200): x to the right, y downwards.
    /// </summary>
    public Vector3 ConvertLogicPosTo2dPos(Vector2ixy logicPos)
    {
        return new Vector3(logicPos.m_x * CELL_SIZE, -logicPos.m_y * CELL_SIZE, 0);
    }

    public GlobalWarModule GetModule()
    {
        return m_globalWarModule;
    }

    /// <summary>
    /// Example: with MAP_WIDTH 1000, point 2005 is x 5, y 2.
    /// </summary>
    public static Vector2ixy ConvertServerIdToLogicPos(int serverId)
    {
        return new Vector2ixy(serverId % MAP_WIDTH, serverId / MAP_WIDTH);
    }

    public static string ConvertGeographyTypeToString(CellGeographyType geographyType)
    {
        switch (geographyType)
        {
            case CellGeographyType.Water:
                return MultiLanguageUtil.ConvertLanguage("水域");
            case CellGeographyType.Mount:
                return MultiLanguageUtil.ConvertLanguage("山地");
            default:
                return MultiLanguageUtil.ConvertLanguage("平原");
        }
    }

    /// <summary>
    /// Whether one of the 8 cells around the point, diagonals included, is the player's own.
    /// </summary>
    public bool IsNear8CellHasSelf(int serverId)
    {
        Vector2ixy pos = ConvertServerIdToLogicPos(serverId);
        int selfUid = SingletonMgr.GetDataPool().PlayerInfo.Uid;
        foreach (GlobalWarCell cell in GetComponentsInChildren<GlobalWarCell>())
        {
            int dx = Mathf.Abs(cell.m_logicPos.m_x - pos.m_x);
            int dy = Mathf.Abs(cell.m_logicPos.m_y - pos.m_y);
            if (dx <= 1 && dy <= 1 && (dx != 0 || dy != 0) && cell.GetPlayerUId() == selfUid)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The shown cells within range cells of the point, diagonals included; the point's own cell is
    /// among them only when withCenter.
    /// </summary>
    private List<GlobalWarCell> GetNearCells(int serverId, int range, bool withCenter)
    {
        Vector2ixy pos = ConvertServerIdToLogicPos(serverId);
        List<GlobalWarCell> cells = new List<GlobalWarCell>();
        foreach (GlobalWarCell cell in GetComponentsInChildren<GlobalWarCell>())
        {
            int dx = Mathf.Abs(cell.m_logicPos.m_x - pos.m_x);
            int dy = Mathf.Abs(cell.m_logicPos.m_y - pos.m_y);
            if (dx <= range && dy <= range && (withCenter || dx != 0 || dy != 0))
            {
                cells.Add(cell);
            }
        }
        return cells;
    }

    /// <summary>
    /// How many of the 8 cells around the point hold a main or branch city; 0 allows a fort there.
    /// </summary>
    public int GetNear8CellMainCityOrBranchCity(int serverId)
    {
        int count = 0;
        foreach (GlobalWarCell cell in GetNearCells(serverId, 1, false))
        {
            GlobalWarCityTypeEnum cityType = cell.GetCityType();
            if (cityType == GlobalWarCityTypeEnum.MainCity || cityType == GlobalWarCityTypeEnum.BranchCity)
            {
                count++;
            }
        }
        return count;
    }

    public bool IsNear8CellHasTree(int serverId)
    {
        foreach (GlobalWarCell cell in GetNearCells(serverId, 1, false))
        {
            if (cell.GetCellType() == Msg.CountryWarObjTypeEnum.tree)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Whether all 8 cells around the point are shown and the player's own.
    /// </summary>
    public bool IsNear8AllSelf(int serverId)
    {
        int selfUid = SingletonMgr.GetDataPool().PlayerInfo.Uid;
        int count = 0;
        foreach (GlobalWarCell cell in GetNearCells(serverId, 1, false))
        {
            if (cell.GetPlayerUId() != selfUid)
            {
                return false;
            }
            count++;
        }
        return count == 8;
    }

    public bool IsNear8CellHasSelfFort(int serverId)
    {
        int selfUid = SingletonMgr.GetDataPool().PlayerInfo.Uid;
        foreach (GlobalWarCell cell in GetNearCells(serverId, 1, false))
        {
            if (cell.GetPlayerUId() == selfUid && cell.GetCityType() == GlobalWarCityTypeEnum.Fort)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Whether a player's or a world city stands in the 5 by 5 cells centred on the point.
    /// </summary>
    public bool IsNear25CellHasCity(int serverId)
    {
        foreach (GlobalWarCell cell in GetNearCells(serverId, 2, true))
        {
            Msg.CountryWarObjTypeEnum type = cell.GetCellType();
            if (type == Msg.CountryWarObjTypeEnum.playerCity || type == Msg.CountryWarObjTypeEnum.worldCity)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Would ask the server again for the points of the shown area. No area query is among the
    /// messages of this build, so the cells keep what they show.
    /// </summary>
    public void LoadAreaData()
    {
    }

    public void CreateGiveUpBar(Vector3 pos2d, long totalTime, long timeValue)
    {
        CreateTimeBar("giveUpBar", pos2d, totalTime, timeValue);
    }

    public void CreateCityCreateOrUpgradeBar(Vector3 pos2d, long totalTime, long timeValue)
    {
        CreateTimeBar("createOrUpgradeBar", pos2d, totalTime, timeValue);
    }

    /// <summary>
    /// The bar shows the part of totalTime gone by and goes away when the timeValue ms left are over.
    /// </summary>
    private void CreateTimeBar(string view, Vector3 pos2d, long totalTime, long timeValue)
    {
        GameObject bar = UITools.InstantiateGameObject(PIECE_PATH + view, transform);
        bar.transform.localPosition = pos2d;
        bar.GetComponent<UISlider>().value = totalTime > 0 ? 1.0f - (float)timeValue / totalTime : 1.0f;
        Destroy(bar, Mathf.Max(0, timeValue) / 1000.0f);
    }

    public GlobalWarBigGrass CreateReuseBigGrass(string texture, Vector3 pos2d, int depth, Vector2ixy logicPos)
    {
        GlobalWarBigGrass grass = m_grassPool.GetNew(PIECE_PATH + "bigGrass", transform);
        grass.SetData(texture, pos2d, depth, logicPos);
        return grass;
    }

    public GlobalWarEarth CreateReuseBigEarth(string texture, GlobalWarCell cellInfo)
    {
        GlobalWarEarth earth = m_earthPool.GetNew(PIECE_PATH + "earth", transform);
        earth.SetData(texture, cellInfo);
        return earth;
    }

    public GlobalWarHill CreateReuseHill(string texture, Vector3 pos2d, int depth, Vector2ixy logicPos)
    {
        GlobalWarHill hill = m_hillPool.GetNew(PIECE_PATH + "hill", transform);
        hill.SetData(this, texture, pos2d, depth, logicPos);
        return hill;
    }

    public GlobalWarRes CreateRes(Vector3 pos2d, GlobalWarCell cellInfo)
    {
        GlobalWarRes res = m_resPool.GetNew(PIECE_PATH + "res", transform);
        res.SetData(this, pos2d, cellInfo);
        return res;
    }

    public GlobalWarTree CreateTree(Vector3 pos2d, GlobalWarCell cellInfo)
    {
        GlobalWarTree tree = m_treePool.GetNew(PIECE_PATH + "tree", transform);
        tree.SetData(this, pos2d, cellInfo);
        return tree;
    }

    public GlobalWarBox CreatBox(Vector3 pos2d, GlobalWarCell cellInfo)
    {
        GlobalWarBox box = m_boxPool.GetNew(PIECE_PATH + "box", transform);
        box.SetData(pos2d, cellInfo);
        return box;
    }

    public GlobalWarSideUp CreateSideUp(Vector3 pos2d, GlobalWarCell cellInfo)
    {
        GlobalWarSideUp side = m_sideUpPool.GetNew(PIECE_PATH + "sideUp", transform);
        side.SetData(this, pos2d, cellInfo);
        return side;
    }

    public GlobalWarSideDown CreateSideDown(Vector3 pos2d, GlobalWarCell cellInfo)
    {
        GlobalWarSideDown side = m_sideDownPool.GetNew(PIECE_PATH + "sideDown", transform);
        side.SetData(this, pos2d, cellInfo);
        return side;
    }

    public GlobalWarCity CreateReuseCity(Msg.SimpleCountryWarCity cityMsg, Vector3 pos2d, bool isFall, GlobalWarCell cellInfo)
    {
        GlobalWarCity city = m_cityPool.GetNew(PIECE_PATH + "city", transform);
        city.SetData(cityMsg, pos2d, isFall, cellInfo);
        return city;
    }

    public GlobalWarCityWall CreateReuseCityWall(Msg.CountryWarMapPoint pointMsg, Msg.SimpleCountryWarCity cityMsg, Vector3 pos2d, GlobalWarCell cellInfo)
    {
        GlobalWarCityWall wall = m_cityWallPool.GetNew(PIECE_PATH + "cityWall", transform);
        wall.SetData(cityMsg, pos2d, cellInfo);
        return wall;
    }

    public GlobalWarWorldCity CreateReuseWorldCity(Msg.SimpleCountryWarWorldCity worldCityMsg, Vector3 pos2d, GlobalWarCell cellInfo)
    {
        GlobalWarWorldCity worldCity = m_worldCityPool.GetNew(PIECE_PATH + "worldCity", transform);
        worldCity.SetData(this, worldCityMsg, pos2d, cellInfo);
        return worldCity;
    }

    public GlobalWarWorldCityWall CreateReuseWorldCityWall(Msg.CountryWarMapPoint pointMsg, Msg.SimpleCountryWarWorldCity worldCityMsg, Vector3 pos2d, GlobalWarCell cellInfo)
    {
        GlobalWarWorldCityWall wall = m_worldCityWallPool.GetNew(PIECE_PATH + "worldCityWall", transform);
        wall.SetData(this, pointMsg, worldCityMsg, pos2d, cellInfo);
        return wall;
    }

    public GlobalWarFlag CreateFlag(Vector3 pos2d, bool isBig, GlobalWarCell cellInfo, int type)
    {
        GlobalWarFlag flag = m_flagPool.GetNew(PIECE_PATH + "flag", transform);
        flag.SetData(this, pos2d, isBig, cellInfo, type);
        return flag;
    }

    /// <summary>
    /// Marks a cell the player has collected.
    /// </summary>
    public void CreateCollection(GlobalWarCell cellInfo)
    {
        GameObject mark = UITools.InstantiateGameObject(PIECE_PATH + "collection", transform);
        mark.transform.localPosition = cellInfo.m_pos2d;
    }
}
