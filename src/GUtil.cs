using System;
using System.Collections.Generic;
using Tuner.Data;
using UnityEngine;

/// <summary>
/// Game-side helpers: object lookup, list parsing of table fields, function-open checks.
/// </summary>
public static class GUtil
{
    /// <summary>
    /// Depth-first search of everything below parent, inactive objects included; null when absent.
    /// </summary>
    public static GameObject FindGameObjectInChildren(string name, Transform parent)
    {
        return FrameUtil.FindGameObjectInChildren(name, parent);
    }

    /// <summary>
    /// Every object below root (root itself excluded), parents before their children.
    /// </summary>
    public static List<GameObject> GetAllChildRecursiveNew(Transform root)
    {
        List<GameObject> list = new List<GameObject>();
        AddChildren(root, list);
        return list;
    }

    private static void AddChildren(Transform parent, List<GameObject> list)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            list.Add(child.gameObject);
            AddChildren(child, list);
        }
    }

    /// <summary>
    /// A new copy of the view at path, with no parent; the caller places it.
    /// </summary>
    public static GameObject InstancePrefab(string path)
    {
        return FrameUtil._InstantiateGameObject(path, null, false, false);
    }

    /// <summary>
    /// Comma-separated ints, e.g. "3,0,1001" gives 3, 0, 1001; empty parts are skipped.
    /// </summary>
    public static List<int> ConvertStrToIntList(string str)
    {
        return ParseList(str, ',', s => int.Parse(s));
    }

    /// <summary>
    /// '|'-separated ints, for a list nested inside a comma-separated field, e.g. "4001|4002".
    /// </summary>
    public static List<int> ConvertStrToIntList2(string str)
    {
        return ParseList(str, '|', s => int.Parse(s));
    }

    /// <summary>
    /// Comma-separated floats, e.g. "0.2,3,1.5".
    /// </summary>
    public static List<float> ConvertStrToFloatList(string str)
    {
        return ParseList(str, ',', s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture));
    }

    private static List<T> ParseList<T>(string str, char separator, Func<string, T> parse)
    {
        List<T> list = new List<T>();
        if (string.IsNullOrEmpty(str))
        {
            return list;
        }
        foreach (string part in str.Split(separator))
        {
            string trimmed = part.Trim();
            if (trimmed.Length > 0)
            {
                list.Add(parse(trimmed));
            }
        }
        return list;
    }

    public static string ToUrlEncode(string str)
    {
        return string.IsNullOrEmpty(str) ? string.Empty : Uri.EscapeDataString(str);
    }

    /// <summary>
    /// The nearest int, so float error such as 7.24f * 100 = 723.99994 still gives 724.
    /// </summary>
    public static int ToNearInt(float value)
    {
        return (int)Math.Round(value, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// The skill's description with every '&amp;' replaced by Value1 scaled by the leader's Spell.
    /// </summary>
    public static string FormateString(TDStruct.skillnew skill, float spell)
    {
        string value = ToNearInt(skill.Value1 * spell).ToString();
        return skill.Des.Replace("&", value);
    }

    /// <summary>
    /// The text of the newskill_Autotype row that describes when the skill is released.
    /// </summary>
    public static string GetSkillNewConditionDes(int id)
    {
        TDStruct.newskill_Autotype autoType = TDRoot.getTable("newskill_Autotype").GetStruct<TDStruct.newskill_Autotype>(id);
        return autoType == null ? string.Empty : autoType.Auto_Descripe;
    }

    /// <summary>
    /// A function listed in openfuction_lv opens at that row's player level; an unlisted one is
    /// always open.
    /// </summary>
    public static bool IsOpenFunc(int functionId)
    {
        TDStruct.openfuction_lv row = GetOpenFunctionLv(functionId);
        return row == null || SingletonMgr.GetDataPool().PlayerInfo.Level >= row.level;
    }

    /// <summary>
    /// Whether a click may open the function; a closed one shows its row's backup text instead.
    /// </summary>
    public static bool IsJump(int functionId)
    {
        if (IsOpenFunc(functionId))
        {
            return true;
        }
        SingletonMgr.GetPop().PopReminderUnderUIRoot(GetOpenFunctionLv(functionId).backup);
        return false;
    }

    private static TDStruct.openfuction_lv GetOpenFunctionLv(int functionId)
    {
        foreach (TDStruct.openfuction_lv row in TDRoot.getTable("openfuction_lv").GetAllStruct<TDStruct.openfuction_lv>())
        {
            if (row.fuction == functionId)
            {
                return row;
            }
        }
        return null;
    }

    /// <summary>
    /// Loads the texture named name and hands it to callback, unless owner was destroyed first.
    /// </summary>
    public static void LoadTexture(string name, Action<Texture> callback, GameObject owner)
    {
        Texture texture = Resources.Load("texture/" + name) as Texture;
        if (owner != null && callback != null)
        {
            callback(texture);
        }
    }

    public static string GetMainCityBgMusic()
    {
        return SoundConfig.zhuchnegBgMusic;
    }

    /// <summary>
    /// The title-giving world cities (WorldCastle rows with a WorldCastleTitle) that the player's
    /// league holds in the country war.
    /// </summary>
    public static List<TDStruct.WorldCastle> GetLeagueTitleWorldCity()
    {
        List<TDStruct.WorldCastle> list = new List<TDStruct.WorldCastle>();
        DataPool dataPool = SingletonMgr.GetDataPool();
        int leagueId = dataPool.m_leagueDataMgr.GetLeagueId();
        if (dataPool.m_globalWarDataMgr == null || leagueId == 0)
        {
            return list;
        }
        foreach (var city in dataPool.m_globalWarDataMgr.m_serverWorldCityDic.Values)
        {
            if (city.OwnerId != leagueId)
            {
                continue;
            }
            TDStruct.WorldCastle castle = TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(city.Id);
            if (castle != null && castle.WorldCastleTitle != 0)
            {
                list.Add(castle);
            }
        }
        return list;
    }

    /// <summary>
    /// Shows the reconnect notice under UIRoot until HttpClient gives up (event 20279).
    /// </summary>
    public static void CreatTryLinkUI()
    {
        GameObject go = UITools.InstantiateGameObject("ui/common/TryLinkUI", FrameUtil.GetUIRoot());
        FindGameObjectInChildren("content", go.transform).GetComponent<UILabel>().text = MultiLanguageUtil.ConvertLanguage("正在尝试重连...");
        void OnStopLink(int id, object value)
        {
            SingletonMgr.GetEventMgr().DelayRemoveEventListener(20279, OnStopLink);
            if (go != null)
            {
                UnityEngine.Object.Destroy(go);
            }
        }
        SingletonMgr.GetEventMgr().addEventCallBack(20279, OnStopLink);
    }
}
