/*
 * Holds one six-column row. Init copies columns 0 to 5 by position, so the field order here must
 * match the column order of the source data.
 */
using Tuner.Data;
using System.Text;

namespace TDStruct
{
    public class Patch : ITDStruct
    {
		public int ID;
		public int RuleID;
		public int GroupID;
		public string beizhu = string.Empty;
		public int BornPoint;
		public int ResourceAccount;

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			RuleID = row.GetField(1).GetInt();
			GroupID = row.GetField(2).GetInt();
			beizhu = row.GetField(3).GetString();
			BornPoint = row.GetField(4).GetInt();
			ResourceAccount = row.GetField(5).GetInt();
        }
    }
}
