/*
 * Holds one six-column row with a rule ID, a resource point ID, Min and Max counts and a note, all
 * copied by position in Init.
 */
using Tuner.Data;
using System.Text;

namespace TDStruct
{
    public class ResourcePointRefresh : ITDStruct
    {
		public int ID;
		public int RuleID;
		public int ResourcePointID;
		public int Min;
		public int Max;
		public string beizhu = string.Empty;

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			RuleID = row.GetField(1).GetInt();
			ResourcePointID = row.GetField(2).GetInt();
			Min = row.GetField(3).GetInt();
			Max = row.GetField(4).GetInt();
			beizhu = row.GetField(5).GetString();
        }
    }
}
