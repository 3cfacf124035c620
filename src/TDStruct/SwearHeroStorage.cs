/*
 * Holds one six-column row with the same layout as SwearGodSoulStorage: an id, then storageID,
 * item_id, weight, item_name and item_num, read by position.
 */
using Tuner.Data;
using System.Text;

namespace TDStruct
{
    public class SwearHeroStorage : ITDStruct
    {
		public int id;
		public int storageID;
		public int item_id;
		public int weight;
		public string item_name = string.Empty;
		public int item_num;

        public override void Init(Row row)
        {
			id = row.GetField(0).GetInt();
			storageID = row.GetField(1).GetInt();
			item_id = row.GetField(2).GetInt();
			weight = row.GetField(3).GetInt();
			item_name = row.GetField(4).GetString();
			item_num = row.GetField(5).GetInt();
        }
    }
}
