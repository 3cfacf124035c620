/*
 * Holds one commander row as fourteen public fields. Init reads columns 0 to 13 by position, using
 * GetInt for numbers and GetString for text, so the four strings stay empty and the numbers stay 0
 * until Init runs.
 */
namespace TDStruct
{
    /**
     * Commander: base stats, art and rarity of each commander.
     */
    public class leader : Tuner.Data.ITDStruct
    {
        public int LeaderId;
        public string LeaderName = string.Empty;
        public int MemberId;
        public int Quality;
        public int Family;
        public int property;
        public int Cost;
        public int Force;
        public int Guide;
        public int Ploy;
        public int Random;
        public string Card = string.Empty;
        public string squareFaceId = string.Empty;
        public string Corner = string.Empty;

        /// <summary>
        /// Only columns 1, 11, 12 and 13 are read as strings, and every other column is read as an
        /// integer; for example, Random comes from column 10 and Corner, the last, from column 13.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            LeaderId = row.GetField(0).GetInt();
            LeaderName = row.GetField(1).GetString();
            MemberId = row.GetField(2).GetInt();
            Quality = row.GetField(3).GetInt();
            Family = row.GetField(4).GetInt();
            property = row.GetField(5).GetInt();
            Cost = row.GetField(6).GetInt();
            Force = row.GetField(7).GetInt();
            Guide = row.GetField(8).GetInt();
            Ploy = row.GetField(9).GetInt();
            Random = row.GetField(10).GetInt();
            Card = row.GetField(11).GetString();
            squareFaceId = row.GetField(12).GetString();
            Corner = row.GetField(13).GetString();
        }
    }
}
