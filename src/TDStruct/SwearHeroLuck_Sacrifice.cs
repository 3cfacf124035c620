/*
 * Holds the same four integer columns as SwearHeroLuck, plus an adpicture string in column 4, all
 * read by position in Init.
 */
using Tuner.Data;
using System.Text;

namespace TDStruct
{
    public class SwearHeroLuck_Sacrifice : ITDStruct
    {
		public int id;
		public int swearType;
		public int LeaderID;
		public int weight;
		public string adpicture = string.Empty;

        public override void Init(Row row)
        {
			id = row.GetField(0).GetInt();
			swearType = row.GetField(1).GetInt();
			LeaderID = row.GetField(2).GetInt();
			weight = row.GetField(3).GetInt();
			adpicture = row.GetField(4).GetString();
        }
    }
}
