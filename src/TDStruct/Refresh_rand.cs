/*
 * Holds one five-column row read by position: a score plus item and gold min/max pairs. Init
 * copies the values as given, with no ordering check between each min and its max.
 */
using Tuner.Data;

namespace TDStruct
{
    public class Refresh_rand : ITDStruct
    {
		public int RefreshScore;
		public int ItemRefreshMin;
		public int ItemRefreshMax;
		public int GoldRefreshMin;
		public int GoldRefreshMax;

        public override void Init(Row row)
        {
			RefreshScore = row.GetField(0).GetInt();
			ItemRefreshMin = row.GetField(1).GetInt();
			ItemRefreshMax = row.GetField(2).GetInt();
			GoldRefreshMin = row.GetField(3).GetInt();
			GoldRefreshMax = row.GetField(4).GetInt();
        }
    }
}
