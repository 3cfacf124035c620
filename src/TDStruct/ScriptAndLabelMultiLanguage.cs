/*
 * Holds one six-column row with a key and four language strings. Unlike the other localized tables
 * here, Init reads all four language columns whatever CommonUseConfig.m_Language is, and no getter
 * selects among them.
 */
using Tuner.Data;
using System.Text;

namespace TDStruct
{
    public class ScriptAndLabelMultiLanguage : ITDStruct
    {
		public int ID;
		public string Key = string.Empty;
		public string ChineseKey = string.Empty;
		public string TaiwaneseKey = string.Empty;
		public string JapanKey = string.Empty;
		public string EnglishKey = string.Empty;

        public override void Init(Row row)
        {
			ID = row.GetField(0).GetInt();
			Key = row.GetField(1).GetString();
			ChineseKey = row.GetField(2).GetString();
			TaiwaneseKey = row.GetField(3).GetString();
			JapanKey = row.GetField(4).GetString();
			EnglishKey = row.GetField(5).GetString();
        }
    }
}
