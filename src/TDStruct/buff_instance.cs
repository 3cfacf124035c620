/*
 * Maps one row of six columns: ID, BuffID, Time as a float and Is_SpellTime as an int. Then value
 * and BUFFjiance are kept as raw strings, read whatever the language.
 */
using System.Text;

namespace TDStruct
{
	public class buff_instance : Tuner.Data.ITDStruct
	{
		public int ID;
		public int BuffID;
		public float Time;
		public int Is_SpellTime;
		public string value = string.Empty;
		public string BUFFjiance = string.Empty;

		public override void Init(Tuner.Data.Row row)
		{
			 ID = row.GetField(0).GetInt();
			 BuffID = row.GetField(1).GetInt();
			 Time = row.GetField(2).GetFloat();
			 Is_SpellTime = row.GetField(3).GetInt();
			 value = row.GetField(4).GetString();
			 BUFFjiance = row.GetField(5).GetString();
		}
	}
}
