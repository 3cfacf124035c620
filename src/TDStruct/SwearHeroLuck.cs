/*
 * Holds one four-column integer row (id, swearType, LeaderID and weight), copied by position in
 * Init.
 */
using Tuner.Data;

namespace TDStruct
{
    public class SwearHeroLuck : ITDStruct
    {
		public int id;
		public int swearType;
		public int LeaderID;
		public int weight;

        public override void Init(Row row)
        {
			id = row.GetField(0).GetInt();
			swearType = row.GetField(1).GetInt();
			LeaderID = row.GetField(2).GetInt();
			weight = row.GetField(3).GetInt();
        }
    }
}
