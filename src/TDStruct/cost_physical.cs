/*
 * Maps a two-column int row, Times and cost.
 */
namespace TDStruct
{
	public class cost_physical : Tuner.Data.ITDStruct
	{
		public int Times;
		public int cost;

		public override void Init(Tuner.Data.Row row)
		{
			 Times = row.GetField(0).GetInt();
			 cost = row.GetField(1).GetInt();
		}
	}
}
