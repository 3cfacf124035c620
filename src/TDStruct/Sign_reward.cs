/*
 * Holds one five-column row of integers read by position: Id, Times, Month, VIP and Reward_id,
 * with no check on their ranges.
 */
using Tuner.Data;

namespace TDStruct
{
    public class Sign_reward : ITDStruct
    {
		public int Id;
		public int Times;
		public int Month;
		public int VIP;
		public int Reward_id;

        public override void Init(Row row)
        {
			Id = row.GetField(0).GetInt();
			Times = row.GetField(1).GetInt();
			Month = row.GetField(2).GetInt();
			VIP = row.GetField(3).GetInt();
			Reward_id = row.GetField(4).GetInt();
        }
    }
}
