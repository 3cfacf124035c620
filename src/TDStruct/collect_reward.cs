/*
 * Maps one six-column int row in column order: ID, collect_Num, reward1 to reward3, and sort.
 */
namespace TDStruct
{
	public class collect_reward : Tuner.Data.ITDStruct
	{
		public int ID;
		public int collect_Num;
		public int reward1;
		public int reward2;
		public int reward3;
		public int sort;

		public override void Init(Tuner.Data.Row row)
		{
			 ID = row.GetField(0).GetInt();
			 collect_Num = row.GetField(1).GetInt();
			 reward1 = row.GetField(2).GetInt();
			 reward2 = row.GetField(3).GetInt();
			 reward3 = row.GetField(4).GetInt();
			 sort = row.GetField(5).GetInt();
		}
	}
}
