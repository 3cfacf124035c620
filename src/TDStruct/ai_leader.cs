/*
 * Holds one leader stat row of 22 columns. Init reads each field from a fixed index, mixing
 * integers, strings and floats, with no language selection.
 */
using Tuner.Data;
 
namespace TDStruct
{
    public class ai_leader : ITDStruct
    {
        public int Id;
        public int LeaderId;
        public string leadername = string.Empty;
        public string note3 = string.Empty;
        public string note1 = string.Empty;
        public int LeaderLevel;
        public int note2;
        public int HP;
        public int ATK;
        public int Defense;
        public int SpellATK;
        public int SpellDefense;
        public int ATKSpeed;
        public float Crit;
        public float Miss;
        public float Hit;
        public float GrowCurve;
        public int Capability;
        public int AI;
        public int star;
        public int period;
        public string NOTE2 = string.Empty;


        /// <summary>
        /// Column order matches declaration order here, so the nth field comes from column n-1.
        /// Columns 13 to 16 are the only ones parsed with GetFloat, matching the float fields Crit,
        /// Miss, Hit and GrowCurve.
        /// </summary>
        public override void Init(Row row)
        {
            Id = row.GetField(0).GetInt();
            LeaderId = row.GetField(1).GetInt();
            // Columns 2 to 4 are strings, as is the last column, 21, read into NOTE2.
            leadername = row.GetField(2).GetString();
            note3 = row.GetField(3).GetString();
            note1 = row.GetField(4).GetString();
            LeaderLevel = row.GetField(5).GetInt();
            note2 = row.GetField(6).GetInt();
            // Columns 5 to 12 are integer stats, from LeaderLevel through ATKSpeed.
            HP = row.GetField(7).GetInt();
            ATK = row.GetField(8).GetInt();
            Defense = row.GetField(9).GetInt();
            SpellATK = row.GetField(10).GetInt();
            SpellDefense = row.GetField(11).GetInt();
            ATKSpeed = row.GetField(12).GetInt();
            Crit = row.GetField(13).GetFloat();
            Miss = row.GetField(14).GetFloat();
            Hit = row.GetField(15).GetFloat();
            GrowCurve = row.GetField(16).GetFloat();
            Capability = row.GetField(17).GetInt();
            AI = row.GetField(18).GetInt();
            star = row.GetField(19).GetInt();
            period = row.GetField(20).GetInt();
            NOTE2 = row.GetField(21).GetString();
        }
    }
}
