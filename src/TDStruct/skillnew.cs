/*
 * Holds one active skill level row as nineteen public fields. Init reads columns 0 to 18 in
 * declaration order, each through the getter that matches its field type, so strings stay empty
 * and numbers stay 0 until Init runs.
 */
namespace TDStruct
{
    /**
     * Active skill per level.
     */
    public class skillnew : Tuner.Data.ITDStruct
    {
        public int ID;
        public int SkillId;
        public int level;
        public string SkillName = string.Empty;
        public int EffectId;
        public int ToAreaOrTeam;
        public int Is_SpellTime;
        public string TargetEffect = string.Empty;
        public string OtherTargetEffect = string.Empty;
        public string BuffTypeSet = string.Empty;
        public float Value1;
        public float Value2;
        public float Value3;
        public string SelfBuff = string.Empty;
        public float SelfBuffValue;
        public float Time;
        public int Anger;
        public float Cdtime;
        public string Des = string.Empty;

        /// <summary>
        /// Integer columns are 0, 1, 2, 4, 5, 6 and 16, float columns are 10, 11, 12, 14, 15 and
        /// 17, and the rest (3, 7, 8, 9, 13, 18) are strings. Inserting a column would make every
        /// later getter read a column of a different type.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            SkillId = row.GetField(1).GetInt();
            level = row.GetField(2).GetInt();
            SkillName = row.GetField(3).GetString();
            EffectId = row.GetField(4).GetInt();
            ToAreaOrTeam = row.GetField(5).GetInt();
            Is_SpellTime = row.GetField(6).GetInt();
            TargetEffect = row.GetField(7).GetString();
            OtherTargetEffect = row.GetField(8).GetString();
            BuffTypeSet = row.GetField(9).GetString();
            Value1 = row.GetField(10).GetFloat();
            Value2 = row.GetField(11).GetFloat();
            Value3 = row.GetField(12).GetFloat();
            SelfBuff = row.GetField(13).GetString();
            SelfBuffValue = row.GetField(14).GetFloat();
            Time = row.GetField(15).GetFloat();
            Anger = row.GetField(16).GetInt();
            Cdtime = row.GetField(17).GetFloat();
            Des = row.GetField(18).GetString();
        }
    }
}
