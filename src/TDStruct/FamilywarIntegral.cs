/*
 * Holds one row of a family-war score table: a range start value and the score given for it, read
 * as ints from columns 0 and 1.
 */
using UnityEngine;
namespace TDStruct {
    public class FamilywarIntegral:Tuner.Data.ITDStruct
    {
        public FamilywarIntegral() { }
        /// <summary>
        /// 范围起始点
        /// </summary>
        public int RangeStart;           
               
        /// <summary>
        /// 给予创造者积分
        /// </summary>
        public int Integral;           
                  
        /// <summary>
        /// RangeStart comes from column 0 and Integral from column 1. This table has no separate ID
        /// column.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                RangeStart = row.GetField(0).GetInt();
                Integral = row.GetField(1).GetInt();
                }

    }
}
