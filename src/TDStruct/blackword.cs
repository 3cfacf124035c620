/*
 * Maps one two-column row, an int ID and the words string, in column order.
 */
using System.Text;

namespace TDStruct
{
	public class blackword : Tuner.Data.ITDStruct
	{
		public int ID;
		public string words = string.Empty;

		public override void Init(Tuner.Data.Row row)
		{
			 ID = row.GetField(0).GetInt();
			 words = row.GetField(1).GetString();
		}
	}
}
