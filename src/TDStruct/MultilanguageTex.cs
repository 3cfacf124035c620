/*
 * Holds one row with an ID and three string keys from columns 1–3. Unlike the other localized rows
 * here, all three keys are read for every language, and no property chooses between them.
 */
using Tuner;
using Tuner.Data;
namespace TDStruct
{
    public class MultilanguageTex : ITDStruct
    {
        public int ID;
        public string ChineseKey = string.Empty;
        public string TaiwaneseKey = string.Empty;
        public string JapanKey = string.Empty;
        public override void Init(Row row)
        {
            this.ID = row.GetField(0).GetInt();
            this.ChineseKey = row.GetField(1).GetString();
            this.TaiwaneseKey = row.GetField(2).GetString();
            this.JapanKey = row.GetField(3).GetString();
        }
    }
}
