/*
 * Holds one row of an equipment enhancement table: ID, star level, quality ID, level limit,
 * success rate, material ID and count, coin cost and a float damage increase. Init reads them as
 * ints from columns 0 to 7 and a float from column 8, with no language-dependent fields.
 */
using UnityEngine;
namespace TDStruct {
    /// <summary>
    /// 装备强化
    /// </summary>
    public class Equip_star:Tuner.Data.ITDStruct
    {
        public Equip_star() { }
        /// <summary>
        /// ID
        /// </summary>
        public int ID;           
               
        /// <summary>
        /// 星级
        /// </summary>
        public int Star;           
               
        /// <summary>
        /// 品质ID
        /// </summary>
        public int EquipQuality;           
               
        /// <summary>
        /// 强化等级限制
        /// </summary>
        public int LevelLimit;           
               
        /// <summary>
        /// 成功几率
        /// </summary>
        public int Successrate;           
               
        /// <summary>
        /// 需求材料ID
        /// </summary>
        public int NeedMaterialID;           
               
        /// <summary>
        /// 需求材料
        /// </summary>
        public int NeedMaterial;           
               
        /// <summary>
        /// 需求银钱
        /// </summary>
        public int NeedCoin;           
               
        /// <summary>
        /// 伤害提升
        /// </summary>
        public float AtkSpell;           
                  
        /// <summary>
        /// Reads columns 0 to 8 in declaration order. Successrate is kept as the raw int from
        /// column 4 and is not scaled here.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                ID = row.GetField(0).GetInt();
                Star = row.GetField(1).GetInt();
                EquipQuality = row.GetField(2).GetInt();
                LevelLimit = row.GetField(3).GetInt();
                Successrate = row.GetField(4).GetInt();
                NeedMaterialID = row.GetField(5).GetInt();
                NeedMaterial = row.GetField(6).GetInt();
                NeedCoin = row.GetField(7).GetInt();
                AtkSpell = row.GetField(8).GetFloat();
                }

    }
}
