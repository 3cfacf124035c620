/*
 * Maps one building table row to fields by column: ID and Type as ints, then three parameter
 * columns parsed as int, float and string lists, and a note string. Each list field's initial
 * empty list is replaced by the list Init reads.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TDStruct
{
	public class battle_building : Tuner.Data.ITDStruct
	{
		public int ID;
		public int Type;
		public List<int> param1 = new List<int>();
		public List<float> param2 = new List<float>();
		public List<string> param3 = new List<string>();
		public string note = string.Empty;

		public override void Init(Tuner.Data.Row row)
		{
			 ID = row.GetField(0).GetInt();
			 Type = row.GetField(1).GetInt();
			 param1 = row.GetField(2).GetIntList();
			 param2 = row.GetField(3).GetFloatList();
			 param3 = row.GetField(4).GetStrList();
			 note = row.GetField(5).GetString();
		}
	}
}
