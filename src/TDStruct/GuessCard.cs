/*
 * Holds one item entry of a group with a Weight: GroupId, ItemId, ItemNum, Weight and ItemName,
 * read by Init from columns 0 to 5 in declaration order.
 */
using Tuner.Data;
namespace TDStruct
{
		public class GuessCard: Tuner.Data.ITDStruct
		{
				public int Id;
				public int GroupId;
				public int ItemId;
				public int ItemNum;
				public int Weight;
				public string ItemName = string.Empty;

				public override void Init (Row row)
				{
						this.Id = row.GetField(0).GetInt();
						this.GroupId = row.GetField(1).GetInt();
						this.ItemId = row.GetField(2).GetInt();
						this.ItemNum = row.GetField(3).GetInt();
						this.Weight = row.GetField(4).GetInt();
						this.ItemName = row.GetField(5).GetString();
				}
		}
}
