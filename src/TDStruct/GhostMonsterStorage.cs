/*
 * Holds one storage entry row: storageID, show_order, item_id, weight, item_name and item_num.
 * Init reads them from columns 0 to 6 in declaration order, all as integers except item_name.
 */
using Tuner.Data;
namespace TDStruct
{
		public class GhostMonsterStorage: Tuner.Data.ITDStruct
		{
				public int id;
				public int storageID;
				public int show_order;
				public int item_id;
				public int weight;
				public string item_name = string.Empty;
				public int item_num;

				public override void Init (Row row)
				{
						this.id = row.GetField(0).GetInt();
						this.storageID = row.GetField(1).GetInt();
						this.show_order = row.GetField(2).GetInt();
						this.item_id = row.GetField(3).GetInt();
						this.weight = row.GetField(4).GetInt();
						this.item_name = row.GetField(5).GetString();
						this.item_num = row.GetField(6).GetInt();
				}
		}
}
