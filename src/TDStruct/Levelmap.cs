/*
 * Holds one row of a level map table, which Init fills from columns 0 to 38 in a fixed order.
 * There are no language checks, so every field is read for every language. Most values are kept as
 * the raw strings or integers from the row; only columns 12 and 13 are parsed by GetIntList into
 * integer lists. This class gives no meaning to the string fields and leaves their content exactly
 * as read.
 */
using Tuner;
using Tuner.Data;
using System.Collections.Generic;
namespace TDStruct
{
    public class Levelmap : ITDStruct
    {
        public int LevelMap;
        public string mapnote1 = string.Empty;
        public int MapId;
        public int time;
        public string weather = string.Empty;
        public int BattleWave;
        public int Num;
        public string Gather = string.Empty;
        public string HomeXy = string.Empty;
        public string HomeAttribute = string.Empty;
        public string TowerArrow = string.Empty;
        public string TowerArrowAttribute = string.Empty;
        /// <summary>
        /// BuildingXY and BuildingID start as empty lists, and Init replaces them with the lists
        /// GetIntList returns. An instance whose Init has not run therefore still has non-null,
        /// empty lists.
        /// </summary>
        public List<int> BuildingXY = new List<int>();
        public List<int> BuildingID = new List<int>();
        /// <summary>
        /// Rune, RuneAttribute and RuneEffectId come from columns 14–16 as strings; DoorAttribute
        /// from column 17 is a single integer.
        /// </summary>
        public string Rune = string.Empty;
        public string RuneAttribute = string.Empty;
        public string RuneEffectId = string.Empty;
        public int DoorAttribute;
        /// <summary>
        /// There are two main slots of six fields each: slot 1 from columns 18–23 and slot 2 from
        /// 24–29. Each is read in the order id, notename, Mainboss, MainWave, MainAi, MainXy.
        /// </summary>
        public int MainId1;
        public string notename1 = string.Empty;
        public int Mainboss1;
        public int MainWave1;
        public int MainAi1;
        public int MainXy1;
        public int MainId2;
        public string notename2 = string.Empty;
        public int Mainboss2;
        public int MainWave2;
        public int MainAi2;
        public int MainXy2;
        /// <summary>
        /// MonsterID, MonsterXy and MonsterAi come from columns 30–32 as unparsed strings; Refresh
        /// (33) is an integer and RefreshPRM (34) a string.
        /// </summary>
        public string MonsterID = string.Empty;
        public string MonsterXy = string.Empty;
        public string MonsterAi = string.Empty;
        public int Refresh;
        public string RefreshPRM = string.Empty;
        public string AI = string.Empty;
        public int check1;
        public string BirthPointGroup = string.Empty;
        public int check2;
        /// <summary>
        /// Reads by column position only. Inserting a table column anywhere before column 38 shifts
        /// every later field onto the wrong value.
        /// </summary>
        public override void Init(Row row)
        {
            this.LevelMap = row.GetField(0).GetInt();
            this.mapnote1 = row.GetField(1).GetString();
            this.MapId = row.GetField(2).GetInt();
            this.time = row.GetField(3).GetInt();
            this.weather = row.GetField(4).GetString();
            this.BattleWave = row.GetField(5).GetInt();
            this.Num = row.GetField(6).GetInt();
            this.Gather = row.GetField(7).GetString();
            this.HomeXy = row.GetField(8).GetString();
            this.HomeAttribute = row.GetField(9).GetString();
            this.TowerArrow = row.GetField(10).GetString();
            this.TowerArrowAttribute = row.GetField(11).GetString();
            this.BuildingXY = row.GetField(12).GetIntList();
            this.BuildingID = row.GetField(13).GetIntList();
            this.Rune = row.GetField(14).GetString();
            this.RuneAttribute = row.GetField(15).GetString();
            this.RuneEffectId = row.GetField(16).GetString();
            this.DoorAttribute = row.GetField(17).GetInt();
            this.MainId1 = row.GetField(18).GetInt();
            this.notename1 = row.GetField(19).GetString();
            this.Mainboss1 = row.GetField(20).GetInt();
            this.MainWave1 = row.GetField(21).GetInt();
            this.MainAi1 = row.GetField(22).GetInt();
            this.MainXy1 = row.GetField(23).GetInt();
            this.MainId2 = row.GetField(24).GetInt();
            this.notename2 = row.GetField(25).GetString();
            this.Mainboss2 = row.GetField(26).GetInt();
            this.MainWave2 = row.GetField(27).GetInt();
            this.MainAi2 = row.GetField(28).GetInt();
            this.MainXy2 = row.GetField(29).GetInt();
            this.MonsterID = row.GetField(30).GetString();
            this.MonsterXy = row.GetField(31).GetString();
            this.MonsterAi = row.GetField(32).GetString();
            this.Refresh = row.GetField(33).GetInt();
            this.RefreshPRM = row.GetField(34).GetString();
            this.AI = row.GetField(35).GetString();
            // check1 and check2 are read from columns 36 and 38, with BirthPointGroup from column
            // 37 between them.
            this.check1 = row.GetField(36).GetInt();
            this.BirthPointGroup = row.GetField(37).GetString();
            this.check2 = row.GetField(38).GetInt();
        }
    }
}
