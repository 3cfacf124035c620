/*
 * Holds one terrain row. Init reads ID, Descrption, BattleTime and MapID from columns 0 to 3. It
 * reads the three coordinate integer lists from columns 4 to 6, replacing the empty lists the
 * fields start with.
 */
using System.Collections.Generic;
using UnityEngine;
using Tuner.Data;
 
namespace TDStruct
{
    public class WorldBattleTerrain : ITDStruct
    {
        public int ID;
        public string Descrption = string.Empty;
        public int BattleTime;
        public int MapID;
        public List<int> BlueBornCoordinate = new List<int>();
        public List<int> RedBornCoordinate = new List<int>();
        public List<int> TowerCoordinate = new List<int>();

        public override void Init(Row row)
        {  
            ID = row.GetField(0).GetInt();
            Descrption = row.GetField(1).GetString();
            BattleTime = row.GetField(2).GetInt();
            MapID = row.GetField(3).GetInt();        
            BlueBornCoordinate = row.GetField(4).GetIntList();
            RedBornCoordinate = row.GetField(5).GetIntList();
            TowerCoordinate = row.GetField(6).GetIntList();
        }
    }
}
