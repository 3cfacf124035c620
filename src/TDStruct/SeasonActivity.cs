/*
 * Holds one seven-column row read by position in Init: an ID, a name, then integer Type, Rank,
 * Integral, SeasonID and RewordID fields. Name is a single string, not chosen by language.
 */
using Tuner.Data;
using System;
using System.Text;

namespace TDStruct
{
    public class SeasonActivity : ITDStruct
    {
		public int ID;
		public string Name = string.Empty;
		public int Type;
		public int Rank;
		public int Integral;
		public int SeasonID;
		public int RewordID;

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			Name = row.GetField(1).GetString();
			Type = row.GetField(2).GetInt();
			Rank = row.GetField(3).GetInt();
			Integral = row.GetField(4).GetInt();
			SeasonID = row.GetField(5).GetInt();
			RewordID = row.GetField(6).GetInt();
        }
    }
}
