namespace TDStruct
{
    /**
     * A kind of passive effect: its PassiveSkillEffectType and whether it is good, bad, an
     * immunity, and clearable.
     */
    public class talent_skill_effect : Tuner.Data.ITDStruct
    {
        public int ID;
        public int Effect_Type;
        public int IsGood;
        public int IsBad;
        public int IsImmune;
        public int CanClear;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            Effect_Type = row.GetField(1).GetInt();
            IsGood = row.GetField(2).GetInt();
            IsBad = row.GetField(3).GetInt();
            IsImmune = row.GetField(4).GetInt();
            CanClear = row.GetField(5).GetInt();
        }
    }
}
