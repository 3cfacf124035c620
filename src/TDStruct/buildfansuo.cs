/*
 * Maps one four-column int row: ID, TowerNumber, TowerLevel and MonsterId, read in column order.
 */
namespace TDStruct
{
	public class buildfansuo : Tuner.Data.ITDStruct
	{
		public int ID;
		public int TowerNumber;
		public int TowerLevel;
		public int MonsterId;

		public override void Init(Tuner.Data.Row row)
		{
			 ID = row.GetField(0).GetInt();
			 TowerNumber = row.GetField(1).GetInt();
			 TowerLevel = row.GetField(2).GetInt();
			 MonsterId = row.GetField(3).GetInt();
		}
	}
}
