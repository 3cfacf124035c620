/*
 * Holds one growth level row, read by Init from columns 0 to 5, with Tenacity, Mana and Phase as
 * floats.
 */
using Tuner.Data;
namespace TDStruct
{
		public class GhostMonsterGrowthLevel: Tuner.Data.ITDStruct
		{
				public int id;
				public float Tenacity;
				public float Mana;
				public float Phase;
				public string name = string.Empty;
				public int quality;

				public override void Init (Row row)
				{
						this.id = row.GetField(0).GetInt();
						Tenacity  = row.GetField(1).GetFloat();
						Mana  = row.GetField(2).GetFloat();
						Phase  = row.GetField(3).GetFloat();
						// quality is column 4 and name is column 5, the reverse of their
						// declaration order.
						this.quality = row.GetField(4).GetInt();
						this.name = row.GetField(5).GetString();
				}
		}
}
