using System.Collections.Generic;

/// <summary>
/// The main city's buildings and function buildings, as the login message sends them.
/// </summary>
public class BuildDataMgr
{
    public List<Msg.BuildingInfo> Buildings = new List<Msg.BuildingInfo>();
    public List<Msg.FunctionsBuild> FunctionsBuildsList = new List<Msg.FunctionsBuild>();
    public List<Msg.BlockFunctionsBuild> BlockFunctionsBuildList = new List<Msg.BlockFunctionsBuild>();

    /// <summary>
    /// The building of that type. A type not built yet gives a new BuildingInfo, whose Level 0
    /// callers read as "not built".
    /// </summary>
    public Msg.BuildingInfo GetMsgBuildingInfo(int buildType)
    {
        if (Buildings != null)
        {
            for (int i = 0; i < Buildings.Count; i++)
            {
                if (Buildings[i].Buildtype == buildType)
                {
                    return Buildings[i];
                }
            }
        }
        return new Msg.BuildingInfo();
    }

    public int GetBuildingLevel(int buildType)
    {
        return GetMsgBuildingInfo(buildType).Level;
    }

    /// <summary>
    /// The labour the player can have: the Person of each building's buildList row (type and
    /// level), added up.
    /// </summary>
    public int GetLaborMaxNum()
    {
        TDStruct.buildList[] rows = Tuner.Data.TDRoot.getTable("buildList").GetAllStruct<TDStruct.buildList>();
        int sum = 0;
        foreach (Msg.BuildingInfo building in Buildings)
        {
            foreach (TDStruct.buildList row in rows)
            {
                if (row.BuildType == building.Buildtype && row.Level == building.Level)
                {
                    sum += row.Person;
                    break;
                }
            }
        }
        return sum;
    }

    /// <summary>
    /// The effect value of the player's function building that gives this effect and stands on a
    /// block, or 0 when none does.
    /// </summary>
    public float GetFunctionBuildValuePercent(AssistBuildEffect effect)
    {
        foreach (Msg.BlockFunctionsBuild block in BlockFunctionsBuildList)
        {
            foreach (Msg.FunctionsBuild build in FunctionsBuildsList)
            {
                if (build.BuildId != block.FunctionsBuildId)
                {
                    continue;
                }
                TDStruct.FunctionBuildLv buildLv = ComplexDataMgr.GetFunctionBuildLvLis(build.BuildId, build.BuildLevel);
                if (buildLv != null && buildLv.EffectID == (int)effect)
                {
                    return buildLv.effectvalue;
                }
            }
        }
        return 0;
    }
}
