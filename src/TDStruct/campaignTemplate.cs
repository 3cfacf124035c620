/*
 * Maps one three-column row: Id, then name and des as plain strings read for every language.
 */
using System.Text;

namespace TDStruct
{
	public class campaignTemplate : Tuner.Data.ITDStruct
	{
		public int Id;
		public string name = string.Empty;
		public string des = string.Empty;

		public override void Init(Tuner.Data.Row row)
		{
			 Id = row.GetField(0).GetInt();
			 name = row.GetField(1).GetString();
			 des = row.GetField(2).GetString();
		}
	}
}
