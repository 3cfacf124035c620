/*
 * Maps one row of Id, a Min_Coin and Max_Coin int pair, and a float Param, in column order.
 */
namespace TDStruct
{
	public class cost_coin : Tuner.Data.ITDStruct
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
