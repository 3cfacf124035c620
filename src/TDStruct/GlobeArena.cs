/*
 * Holds one arena row read by Init: ID, the MaxAndMin int list, InterValnum and the Robrt int list
 * from columns 0 to 3.
 */
using System.Collections.Generic;
using Tuner.Data;
namespace TDStruct
{
		public class GlobeArena: Tuner.Data.ITDStruct
		{
				public int ID;
				public List<int> MaxAndMin = new List<int>();
				public int InterValnum;
				public List<int> Robrt = new List<int>();

				public override void Init (Row row)
				{
						this.ID = row.GetField(0).GetInt();
						MaxAndMin = row.GetField(1).GetIntList();
						this.InterValnum = row.GetField(2).GetInt();
						Robrt = row.GetField(3).GetIntList();
				}
		}
}
