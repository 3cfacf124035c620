namespace TDStruct
{
    /**
     * Fate between a commander and its partners: kind, conditions and the passive skill it grants.
     */
    public class fate : Tuner.Data.ITDStruct
    {
        public int ID;
        public int LeaderId;
        public int Type;
        public string Conditions = string.Empty;
        public int Talent_Skill;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            LeaderId = row.GetField(1).GetInt();
            Type = row.GetField(2).GetInt();
            Conditions = row.GetField(3).GetString();
            Talent_Skill = row.GetField(4).GetInt();
        }
    }
}
