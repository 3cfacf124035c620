/*
 * Holds one six-column row laid out like SeasonActivity but without SeasonID, so RewordID sits at
 * column 5. Init copies every value by position.
 */
using Tuner.Data;
using System;
using System.Text;

namespace TDStruct
{
    public class SpecialActivity : ITDStruct
    {
		public int ID;
		public string Name = string.Empty;
		public int Type;
		public int Rank;
		public int Integral;
		public int RewordID;

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			Name = row.GetField(1).GetString();
			Type = row.GetField(2).GetInt();
			Rank = row.GetField(3).GetInt();
			Integral = row.GetField(4).GetInt();
			RewordID = row.GetField(5).GetInt();
        }
    }
}
