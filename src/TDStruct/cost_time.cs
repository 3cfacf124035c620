/*
 * Maps one row of Id, Min_time and Max_time ints and a float Param, read from columns 0 to 3.
 */
namespace TDStruct
{
	public class cost_time : Tuner.Data.ITDStruct
	{
		public int Id;
		public int Min_time;
		public int Max_time;
		public float Param;

		public override void Init(Tuner.Data.Row row)
		{
			 Id = row.GetField(0).GetInt();
			 Min_time = row.GetField(1).GetInt();
			 Max_time = row.GetField(2).GetInt();
			 Param = row.GetField(3).GetFloat();
		}
	}
}
