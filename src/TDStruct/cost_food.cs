/*
 * Uses the same four-column layout as cost_coin, including the Min_Coin and Max_Coin field names,
 * but reads into a separate type.
 */
namespace TDStruct
{
	public class cost_food : Tuner.Data.ITDStruct
	{
		public int Id;
		public int Min_Coin;
		public int Max_Coin;
		public float Param;

		public override void Init(Tuner.Data.Row row)
		{
			 Id = row.GetField(0).GetInt();
			 Min_Coin = row.GetField(1).GetInt();
			 Max_Coin = row.GetField(2).GetInt();
			 Param = row.GetField(3).GetFloat();
		}
	}
}
