/*
 * Holds one cost row of five integers. Init reads columns 0 to 4 by position: the key, skill
 * quality and level, then the material id in column 3 and its count in column 4.
 */
namespace TDStruct
{
    /**
     * Material cost of a passive skill level per skill quality.
     */
    public class talent_material : Tuner.Data.ITDStruct
    {
        public int ID;
        public int gift_quality;
        public int level;
        public int material_id;
        public int counts;

        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            gift_quality = row.GetField(1).GetInt();
            level = row.GetField(2).GetInt();
            material_id = row.GetField(3).GetInt();
            counts = row.GetField(4).GetInt();
        }
    }
}
