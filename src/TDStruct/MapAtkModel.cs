/*
 * Holds one row of a map attack model table, which Init reads from columns 0 to 12 in a fixed
 * order with no language checks. AtkSpeed, Ratio1 and Ratio2 are floats and the other numbers are
 * integers.
 */
using Tuner;
using Tuner.Data;
namespace TDStruct
{
    public class MapAtkModel : ITDStruct
    {
        public int ModelId;
        public string Model = string.Empty;
        public float AtkSpeed;
        public int EffectId;
        public int Fight;
        public int Area;
        public float Ratio1;
        public float Ratio2;
        public int buildType;
        /// <summary>
        /// The values in columns 9 to 12 are stored as raw strings. This class does not parse them
        /// into numbers or lists.
        /// </summary>
        public string CharacterId = string.Empty;
        public string CommonAttackEffectId = string.Empty;
        public string TalentSkill = string.Empty;
        public string BirthPointGroup = string.Empty;
        public override void Init(Row row)
        {
            this.ModelId = row.GetField(0).GetInt();
            this.Model = row.GetField(1).GetString();
            this.AtkSpeed = row.GetField(2).GetFloat();
            this.EffectId = row.GetField(3).GetInt();
            this.Fight = row.GetField(4).GetInt();
            this.Area = row.GetField(5).GetInt();
            this.Ratio1 = row.GetField(6).GetFloat();
            this.Ratio2 = row.GetField(7).GetFloat();
            this.buildType = row.GetField(8).GetInt();
            this.CharacterId = row.GetField(9).GetString();
            this.CommonAttackEffectId = row.GetField(10).GetString();
            this.TalentSkill = row.GetField(11).GetString();
            this.BirthPointGroup = row.GetField(12).GetString();
        }
    }
}
