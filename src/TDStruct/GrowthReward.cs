/*
 * Holds one row pairing a Level with a rewardID, from columns 0 and 1.
 */
using Tuner.Data;
namespace TDStruct
{
		public class GrowthReward: Tuner.Data.ITDStruct
		{
				public int Level;
				public int rewardID;

				public override void Init (Row row)
				{
						this.Level = row.GetField(0).GetInt();
						this.rewardID = row.GetField(1).GetInt();
				}
		}
}
