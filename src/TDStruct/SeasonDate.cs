/*
 * Holds one seven-column row keyed by SeasonID, with five float stat values and a list of integers
 * from column 6.
 */
using Tuner.Data;
using System.Collections.Generic;

namespace TDStruct
{
    public class SeasonDate : ITDStruct
    {
		public int SeasonID;
		public float HP;
		public float ATK;
		public float SpellATK;
		public float DEF;
		public float SpellDEF;
		public List<int> talent_skill = new List<int>();

        public override void Init(Row row)
        {
			SeasonID = row.GetField(0).GetInt();
			HP = row.GetField(1).GetFloat();
			ATK = row.GetField(2).GetFloat();
			SpellATK = row.GetField(3).GetFloat();
			DEF = row.GetField(4).GetFloat();
			SpellDEF = row.GetField(5).GetFloat();
			// The assigned list replaces the empty initial list.
			this.talent_skill = row.GetField(6).GetIntList();
        }
    }
}
