/*
 * Holds one level row, read by Init from columns 0 to 5 in declaration order: Id, Quality, Level,
 * then the NeedCoin, NeedItemID and NeedItemNum values, all integers.
 */
using Tuner.Data;
namespace TDStruct
{
		public class GhostMonsterLevel: Tuner.Data.ITDStruct
		{
				public int Id;
				public int Quality;
				public int Level;
				public int NeedCoin;
				public int NeedItemID;
				public int NeedItemNum;

				public override void Init (Row row)
				{
						this.Id = row.GetField(0).GetInt();
						this.Quality = row.GetField(1).GetInt();
						this.Level = row.GetField(2).GetInt();
						this.NeedCoin = row.GetField(3).GetInt();
						this.NeedItemID = row.GetField(4).GetInt();
						this.NeedItemNum = row.GetField(5).GetInt();
				}
		}
}
