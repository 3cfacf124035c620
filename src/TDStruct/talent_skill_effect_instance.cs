namespace TDStruct
{
    /**
     * One effect of a talent skill as it is used: which talent_skill_effect row, the target it acts
     * on (PassiveConditionTarget), its values, extra parameter, time in seconds (-1: while the
     * condition holds), glow colour, icon, width and family.
     */
    public class talent_skill_effect_instance : Tuner.Data.ITDStruct
    {
        public int ID;
        public int EffectId;
        public int Target;
        public int NumType1;
        public float Value1;
        public int NumType2;
        public float Value2;
        public int NumType3;
        public float Value3;
        public string Param = string.Empty;
        public float EffectTime;
        public int BreathColor;
        public string Icon = string.Empty;
        public int EffectWidth;
        public int Family;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            EffectId = row.GetField(1).GetInt();
            Target = row.GetField(2).GetInt();
            NumType1 = row.GetField(3).GetInt();
            Value1 = row.GetField(4).GetFloat();
            NumType2 = row.GetField(5).GetInt();
            Value2 = row.GetField(6).GetFloat();
            NumType3 = row.GetField(7).GetInt();
            Value3 = row.GetField(8).GetFloat();
            Param = row.GetField(9).GetString();
            EffectTime = row.GetField(10).GetFloat();
            BreathColor = row.GetField(11).GetInt();
            Icon = row.GetField(12).GetString();
            EffectWidth = row.GetField(13).GetInt();
            Family = row.GetField(14).GetInt();
        }
    }
}
