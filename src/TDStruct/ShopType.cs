/*
 * Holds one six-column row read by position in Init. Column 3 is parsed as a list of integers, and
 * a NeedItemID and a Refresh integer follow it.
 */
using Tuner.Data;
using System.Collections.Generic;
using System.Text;

namespace TDStruct
{
    public class ShopType : ITDStruct
    {
		public int ID;
		public string Name = string.Empty;
		public int RefreshTpye;
		public List<int> RefreshTime = new List<int>();
		public int NeedItemID;
		public int Refresh;

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			Name = row.GetField(1).GetString();
			RefreshTpye = row.GetField(2).GetInt();
			this.RefreshTime = row.GetField(3).GetIntList();
			NeedItemID = row.GetField(4).GetInt();
			this.Refresh = row.GetField(5).GetInt();
        }
    }
}
