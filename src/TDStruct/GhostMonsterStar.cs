/*
 * Holds one star row, read by Init from columns 0 to 7 in declaration order: Id, Quanlity, Star,
 * then the NeedCoin, NeedItemID, NeedItemNum, NeedPartNum and UnlockLevel values.
 */
using Tuner.Data;
namespace TDStruct
{
		public class GhostMonsterStar: Tuner.Data.ITDStruct
		{
				public int Id;
				public int Quanlity;
				public int Star;
				public int NeedCoin;
				public int NeedItemID;
				public int NeedItemNum;
				public int NeedPartNum;
				public int UnlockLevel;

				public override void Init (Row row)
				{
						this.Id = row.GetField(0).GetInt();
						this.Quanlity = row.GetField(1).GetInt();
						this.Star = row.GetField(2).GetInt();
						this.NeedCoin = row.GetField(3).GetInt();
						this.NeedItemID = row.GetField(4).GetInt();
						this.NeedItemNum = row.GetField(5).GetInt();
						this.NeedPartNum = row.GetField(6).GetInt();
						this.UnlockLevel = row.GetField(7).GetInt();
				}
		}
}
