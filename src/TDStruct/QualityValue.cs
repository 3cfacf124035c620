/*
 * Maps one two-column row, an integer Quality and a float parameter, read by position.
 */
using Tuner.Data;

namespace TDStruct
{
    public class QualityValue : ITDStruct
    {
		public int Quality;
		public float QualityParam;

        public override void Init(Row row)
        {
			Quality = row.GetField(0).GetInt();
			QualityParam = row.GetField(1).GetFloat();
        }
    }
}
