/*
 * Holds one chapter reward row. Init reads Id, ChapterId, StarNum and Reward_id as integers from
 * columns 0 to 3 in declaration order.
 */
using Tuner.Data;
 
namespace TDStruct
{
    public class battleChapterReward : ITDStruct
    {
        public int Id;
        public int ChapterId;
        public int StarNum;
        public int Reward_id;
 
        public override void Init(Row row)
        {  
            Id = row.GetField(0).GetInt();
            ChapterId = row.GetField(1).GetInt();
            StarNum = row.GetField(2).GetInt();
            Reward_id = row.GetField(3).GetInt();
        }
    }
}
