using System.Collections.Generic;

namespace TDStruct
{
    /**
     * One talent skill's condition as it is used: which talent_skill_condition row, its chance,
     * its pop-up label, its cast and hit effects, its cool-down in seconds and its effect
     * instances (talent_skill_effect_instance ids).
     */
    public class talent_skill_condition_instance : Tuner.Data.ITDStruct
    {
        public int ID;
        public int ConditionId;
        public float Probability;
        public int IsPopLabel;
        public int PopCd;
        public int IsCast;
        public string HitEffect = string.Empty;
        public string OtherParam = string.Empty;
        public float CD;
        public List<int> Effects = new List<int>();

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            ConditionId = row.GetField(1).GetInt();
            Probability = row.GetField(2).GetFloat();
            IsPopLabel = row.GetField(3).GetInt();
            PopCd = row.GetField(4).GetInt();
            IsCast = row.GetField(5).GetInt();
            HitEffect = row.GetField(6).GetString();
            OtherParam = row.GetField(7).GetString();
            CD = row.GetField(8).GetFloat();
            Effects = row.GetField(9).GetIntList();
        }
    }
}
