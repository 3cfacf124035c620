/*
 * Holds one four-column row, read by position in Init: an ID, a float list of UV offsets from
 * column 1, and a float height and width.
 */
using Tuner.Data;
using System.Collections.Generic;

namespace TDStruct
{
    public class StateInfo : ITDStruct
    {
		public int ID;
		public List<float> UVOffset = new List<float>();
		public float Height;
		public float Width;

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			UVOffset = row.GetField(1).GetFloatList();
			Height = row.GetField(2).GetFloat();
			Width = row.GetField(3).GetFloat();
        }
    }
}
