/// <summary>
/// Main-city screen events, numbered in their own block from 1101. The file is not named
/// EventIDEnum.cs because MSBuild takes paths that differ only in letter case (EventIdEnum.cs)
/// for one item and stops with NETSDK1022.
/// </summary>
public enum EventIDEnum
{
    OpenNewFunctionInTime = 1101,
    OpenSevenGodsInfo = 1102,
    OnSpecialActivityTypeChange = 1103,
    OnBuildBackgroundShowChange = 1104,
}
