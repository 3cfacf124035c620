/*
 * Holds one fate row: an id, a fate type, the FateObjId int list from column 2, a TalentSkills id
 * and a note, read by Init from columns 0 to 4 in order.
 */
using System.Collections.Generic;
using Tuner.Data;
namespace TDStruct
{
		public class GhostMonsterFate: Tuner.Data.ITDStruct
		{
				public int Id;
				public int FateType;
				public List<int> FateObjId = new List<int>();
				public int TalentSkills;
				public string note = string.Empty;

				public override void Init (Row row)
				{
						this.Id = row.GetField(0).GetInt();
						this.FateType = row.GetField(1).GetInt();
						FateObjId = row.GetField(2).GetIntList();
						this.TalentSkills = row.GetField(3).GetInt();
						this.note = row.GetField(4).GetString();
				}
		}
}
