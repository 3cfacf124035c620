/*
 * Holds one row of a formation table with 35 columns. All of them are integers except two integer
 * lists and one string. Init fills every field from a fixed column index. There is no language
 * selection, so every column is read.
 */
using System;
using System.Collections.Generic;
using Tuner.Data;
 
namespace TDStruct
{
    public class ai_formation : ITDStruct
    {
        public int Id;
        public int note34;
        public int note33;
        public int Type;
        public int note2;
        public int Name;
        public int note10;
        public int Leader1;
        public int Leader2;
        public int Leader3;
        public int Leader4;
        public int Leader5;
        public int Leader6;
        public int Leader7;
        public int Leader8;
        public int Leader9;
        /// <summary>
        /// GhostGuarder and Location are lists read with GetIntList; the other numeric fields are
        /// single integers.
        /// </summary>
        public List<int> GhostGuarder = new List<int>();
        public int NOTE1;
        public List<int> Location = new List<int>();
        public int PositionLevel;
        public int MainBuildingLv;
        public int fansuoLv;
        public int FightPower;
        public int RobrtLevel;
        public string RobrtHead = string.Empty;
        public int Integral;
        public int Exp;
        public int not11;
        public int not12;
        public int not13;
        public int not14;
        public int not15;
        public int not16;
        public int not17;
        public int not18;


        /// <summary>
        /// Indexes follow the table's column order, not the field declaration order, so change
        /// either side only together with the table.
        /// </summary>
        public override void Init(Row row)
        {
            Id = row.GetField(0).GetInt();
            note34 = row.GetField(1).GetInt();
            note33 = row.GetField(2).GetInt();
            Type = row.GetField(3).GetInt();
            note2 = row.GetField(4).GetInt();
            Name = row.GetField(5).GetInt();
            note10 = row.GetField(6).GetInt();
            Leader1 = row.GetField(7).GetInt();
            Leader2 = row.GetField(8).GetInt();
            Leader3 = row.GetField(9).GetInt();
            Leader4 = row.GetField(10).GetInt();
            Leader5 = row.GetField(11).GetInt();
            Leader6 = row.GetField(12).GetInt();
            Leader7 = row.GetField(13).GetInt();
            Leader8 = row.GetField(14).GetInt();
            Leader9 = row.GetField(15).GetInt();
            // Column 16 is parsed as an integer list, as is column 18 for Location.
            GhostGuarder = row.GetField(16).GetIntList();
            NOTE1 = row.GetField(17).GetInt();
            Location = row.GetField(18).GetIntList();
            PositionLevel = row.GetField(19).GetInt();
            MainBuildingLv = row.GetField(20).GetInt();
            fansuoLv = row.GetField(21).GetInt();
            FightPower = row.GetField(22).GetInt();
            RobrtLevel = row.GetField(23).GetInt();
            // Columns 24 to 26 hold Integral, Exp and then RobrtHead, although RobrtHead is
            // declared before the other two. RobrtHead is the only string column.
            Integral = row.GetField(24).GetInt();
            Exp = row.GetField(25).GetInt();
            RobrtHead = row.GetField(26).GetString();
            // Columns 27 to 34 fill not11 through not18 in order.
            not11 = row.GetField(27).GetInt();
            not12 = row.GetField(28).GetInt();
            not13 = row.GetField(29).GetInt();
            not14 = row.GetField(30).GetInt();
            not15 = row.GetField(31).GetInt();
            not16 = row.GetField(32).GetInt();
            not17 = row.GetField(33).GetInt();
            not18 = row.GetField(34).GetInt();
        }
    }
}
