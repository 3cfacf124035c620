/*
 * Holds one resonance row: an id, a list of ghost monster ids, a list of talent skill ids and a
 * note, read by Init from columns 0 to 3.
 */
using System.Collections.Generic;
using Tuner.Data;
namespace TDStruct
{
		public class GhostMonsterResonance: Tuner.Data.ITDStruct
		{
				public int Id;
				public List<int> GhostMonster_Id = new List<int>();
				public List<int> Talentskill_Id = new List<int>();
				public string note = string.Empty;

				public override void Init (Row row)
				{
						this.Id = row.GetField(0).GetInt();
						GhostMonster_Id = row.GetField(1).GetIntList();
						Talentskill_Id = row.GetField(2).GetIntList();
						this.note = row.GetField(3).GetString();
				}
		}
}
