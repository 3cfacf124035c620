using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    public class Arraywar : ITDStruct
    {
        public int LevelMap;
        public int MapId;
        public int time;
        public string weather = string.Empty;
        public int HomeNum;
        public int type;
        public string HomeModel = string.Empty;
        public string Num = string.Empty;
        public string Gather = string.Empty;
        public string HomeXy = string.Empty;
        public int ExpReward;
        public string HomeReward = string.Empty;
        public string HomeAttribute = string.Empty;
        public string AI = string.Empty;
        public string RefreshPRM = string.Empty;
        public string BirthPointGroup = string.Empty;

        /// <summary>
        /// Each column must match the getter used: GetInt for columns 0, 1, 2, 4, 5 and 10, and
        /// GetString for the rest. Changing a column's type in the table therefore needs the
        /// matching change here.
        /// </summary>
        public override void Init(Row row)
        {
            LevelMap = row.GetField(0).GetInt();
            MapId = row.GetField(1).GetInt();
            time = row.GetField(2).GetInt();
            weather = row.GetField(3).GetString();
            HomeNum = row.GetField(4).GetInt();
            type = row.GetField(5).GetInt();
            HomeModel = row.GetField(6).GetString();
            Num = row.GetField(7).GetString();
            Gather = row.GetField(8).GetString();
            HomeXy = row.GetField(9).GetString();
            ExpReward = row.GetField(10).GetInt();
            HomeReward = row.GetField(11).GetString();
            HomeAttribute = row.GetField(12).GetString();
            AI = row.GetField(13).GetString();
            RefreshPRM = row.GetField(14).GetString();
            BirthPointGroup = row.GetField(15).GetString();
        }
    }
}
