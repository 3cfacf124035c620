/*
 * Holds one row of a lottery-draw table: an ID, a reward item ID and count, and a ball colour
 * code, all read as ints from columns 0 to 3 by Init.
 */
using UnityEngine;
namespace TDStruct {
    public class DrawLottery:Tuner.Data.ITDStruct
    {
        public DrawLottery() { }
        /// <summary>
        /// ID
        /// </summary>
        public int ID;           
               
        /// <summary>
        /// 奖励物品ID
        /// </summary>
        public int Item_ID;           
               
        /// <summary>
        /// 奖励物品数量
        /// </summary>
        public int Item_num;           
               
        /// <summary>
        /// 球体颜色
        /// </summary>
        public int Ball_Colour;           
                  
        /// <summary>
        /// Reads columns 0 to 3 in declaration order. No text here depends on the language setting.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                ID = row.GetField(0).GetInt();
                Item_ID = row.GetField(1).GetInt();
                Item_num = row.GetField(2).GetInt();
                Ball_Colour = row.GetField(3).GetInt();
                }

    }
}
