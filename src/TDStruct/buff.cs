/*
 * Maps one buff row of six columns to fields in order: Id, BuffResultType, buff_icon, immuneType,
 * buffType and Des. No text here is localized, so every column is always read.
 */
using System.Text;

namespace TDStruct
{
	public class buff : Tuner.Data.ITDStruct
	{
		public int Id;
		public int BuffResultType;
		public string buff_icon = string.Empty;
		public int immuneType;
		public int buffType;
		public string Des = string.Empty;

		public override void Init(Tuner.Data.Row row)
		{
			 Id = row.GetField(0).GetInt();
			 BuffResultType = row.GetField(1).GetInt();
			 buff_icon = row.GetField(2).GetString();
			 immuneType = row.GetField(3).GetInt();
			 buffType = row.GetField(4).GetInt();
			 Des = row.GetField(5).GetString();
		}
	}
}
