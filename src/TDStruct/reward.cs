/*
 * Holds one reward row as sixteen integers. Init reads columns 0 to 15 by position: the key, five
 * resource amounts in columns 1 to 5, then five item id and count pairs.
 */
namespace TDStruct
{
    /**
     * Reward bundle: resource amounts and up to five item ids with their counts.
     */
    public class reward : Tuner.Data.ITDStruct
    {
        public int ID;
        public int Reward_coin;
        public int Reward_food;
        public int Reward_gold;
        public int Reward_hummer;
        public int Reward_power;
        public int Items_1;
        public int Counts_1;
        public int Items_2;
        public int Counts_2;
        public int Items_3;
        public int Counts_3;
        public int Items_4;
        public int Counts_4;
        public int Items_5;
        public int Counts_5;

        /// <summary>
        /// Items_N comes from column 2N + 4 and Counts_N from column 2N + 5, so Items_5 and
        /// Counts_5 take columns 14 and 15. Each slot's id and count sit in neighbouring columns.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            Reward_coin = row.GetField(1).GetInt();
            Reward_food = row.GetField(2).GetInt();
            Reward_gold = row.GetField(3).GetInt();
            Reward_hummer = row.GetField(4).GetInt();
            Reward_power = row.GetField(5).GetInt();
            Items_1 = row.GetField(6).GetInt();
            Counts_1 = row.GetField(7).GetInt();
            Items_2 = row.GetField(8).GetInt();
            Counts_2 = row.GetField(9).GetInt();
            Items_3 = row.GetField(10).GetInt();
            Counts_3 = row.GetField(11).GetInt();
            Items_4 = row.GetField(12).GetInt();
            Counts_4 = row.GetField(13).GetInt();
            Items_5 = row.GetField(14).GetInt();
            Counts_5 = row.GetField(15).GetInt();
        }
    }
}
