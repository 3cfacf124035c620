/*
 * Maps one row of Id, Min_Person and Max_Person ints and a float Param, read from columns 0 to 3.
 */
namespace TDStruct
{
	public class cost_person : Tuner.Data.ITDStruct
	{
		public int Id;
		public int Min_Person;
		public int Max_Person;
		public float Param;

		public override void Init(Tuner.Data.Row row)
		{
			 Id = row.GetField(0).GetInt();
			 Min_Person = row.GetField(1).GetInt();
			 Max_Person = row.GetField(2).GetInt();
			 Param = row.GetField(3).GetFloat();
		}
	}
}
