namespace TDStruct
{
    /**
     * Mission: kind, opening level, predecessor and completion condition.
     */
    public class task : Tuner.Data.ITDStruct
    {
        public int MissionId;
        public int MissionType;
        public int PlayerLevel;
        public int PreMission;
        public int Condition;
        public int Condition_id;
        public int Condition_num;
        /// <summary>
        /// The screen the mission's go button opens, as an EUIType value.
        /// </summary>
        public int Goto;

        public override void Init(Tuner.Data.Row row)
        {
            MissionId = row.GetField(0).GetInt();
            MissionType = row.GetField(1).GetInt();
            PlayerLevel = row.GetField(2).GetInt();
            PreMission = row.GetField(3).GetInt();
            Condition = row.GetField(4).GetInt();
            Condition_id = row.GetField(5).GetInt();
            Condition_num = row.GetField(6).GetInt();
            Goto = row.GetField(7).GetInt();
        }
    }
}
