/*
 * Holds one advancement cost row as eleven integers read by position in Init. Columns 0 to 2 are
 * the key, member and star level, followed by four material and count pairs.
 */
namespace TDStruct
{
    /**
     * Advancement cost per army type and star level: four materials and their counts.
     */
    public class leader_Advanced : Tuner.Data.ITDStruct
    {
        public int ID;
        public int member;
        public int star_level;
        public int material_1;
        public int counts_1;
        public int material_2;
        public int counts_2;
        public int material_3;
        public int counts_3;
        public int material_4;
        public int counts_4;

        /// <summary>
        /// Material N comes from column 2N + 1 and its count from column 2N + 2. For N = 3 that is
        /// columns 7 and 8.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            member = row.GetField(1).GetInt();
            star_level = row.GetField(2).GetInt();
            material_1 = row.GetField(3).GetInt();
            counts_1 = row.GetField(4).GetInt();
            material_2 = row.GetField(5).GetInt();
            counts_2 = row.GetField(6).GetInt();
            material_3 = row.GetField(7).GetInt();
            counts_3 = row.GetField(8).GetInt();
            material_4 = row.GetField(9).GetInt();
            counts_4 = row.GetField(10).GetInt();
        }
    }
}
