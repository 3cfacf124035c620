/*
 * Holds one army formation row. Init reads ten columns in declaration order and keeps the three
 * formation columns and the three death-list columns as strings.
 */
using Tuner.Data;
 
namespace TDStruct
{
    public class armyFormation : ITDStruct
    {
        public int ID;
        public int MemberId;
        public int Modeltype;
        public string RunFormation = string.Empty;
        public string AttackFormation = string.Empty;
        public string IdleFormation = string.Empty;
        public int MemberNum;
        public string MoveDeathList = string.Empty;
        public string AttackDeathList = string.Empty;
        public string IdleDeathList = string.Empty;
 
        public override void Init(Row row)
        {  
            ID = row.GetField(0).GetInt();
            MemberId = row.GetField(1).GetInt();
            Modeltype = row.GetField(2).GetInt();
            // Columns 3 to 5 and 7 to 9 are stored as GetString returns them, with no parsing
            // here.
            RunFormation = row.GetField(3).GetString();
            AttackFormation = row.GetField(4).GetString();
            IdleFormation = row.GetField(5).GetString();
            MemberNum = row.GetField(6).GetInt();
            MoveDeathList = row.GetField(7).GetString();
            AttackDeathList = row.GetField(8).GetString();
            IdleDeathList = row.GetField(9).GetString();
        }
    }
}
