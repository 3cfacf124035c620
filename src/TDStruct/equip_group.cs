/*
 * Holds one equipment set row as eleven integers. Init reads column 0 as the key, columns 1 to 5
 * as the equipment ids and columns 6 to 10 as the set effects, each by position.
 */
namespace TDStruct
{
    /**
     * Equipment set: up to five equipment ids and the passive skill each set size grants.
     */
    public class equip_group : Tuner.Data.ITDStruct
    {
        public int ID;
        public int EquipId1;
        public int EquipId2;
        public int EquipId3;
        public int EquipId4;
        public int EquipId5;
        public int GroupEffect1;
        public int GroupEffect2;
        public int GroupEffect3;
        public int GroupEffect4;
        public int GroupEffect5;

        /// <summary>
        /// EquipIdN comes from column N and GroupEffectN from column N + 5. For example,
        /// GroupEffect3 is read from column 8.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            EquipId1 = row.GetField(1).GetInt();
            EquipId2 = row.GetField(2).GetInt();
            EquipId3 = row.GetField(3).GetInt();
            EquipId4 = row.GetField(4).GetInt();
            EquipId5 = row.GetField(5).GetInt();
            GroupEffect1 = row.GetField(6).GetInt();
            GroupEffect2 = row.GetField(7).GetInt();
            GroupEffect3 = row.GetField(8).GetInt();
            GroupEffect4 = row.GetField(9).GetInt();
            GroupEffect5 = row.GetField(10).GetInt();
        }
    }
}
