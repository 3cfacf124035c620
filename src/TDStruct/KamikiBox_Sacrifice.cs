/*
 * Holds one row of the sacrifice reward box table, filled column by column by Init.
 */
namespace TDStruct
{
    /**
     * Reward box of the sacrifice event.
     */
    public class KamikiBox_Sacrifice : Tuner.Data.ITDStruct
    {
        public int id;
        public int type;
        public int KamikiBoxType;
        public int swearValue;
        public int giftbag;
        public string picture = string.Empty;

        /// <summary>
        /// Reads columns 0 to 5 in field order: the picture column as text and all the others as
        /// integers.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            id = row.GetField(0).GetInt();
            type = row.GetField(1).GetInt();
            KamikiBoxType = row.GetField(2).GetInt();
            swearValue = row.GetField(3).GetInt();
            giftbag = row.GetField(4).GetInt();
            picture = row.GetField(5).GetString();
        }
    }
}
