/*
 * Holds one row of the AI_skill table; Init copies columns 0 to 5 in field order, reading
 * CurePercent and time as floats and the rest as ints.
 */
namespace TDStruct
{
    /**
     * 武将技能触发策略表
     */
    public class AI_skill : Tuner.Data.ITDStruct
    {
		/**
		 * AI编号
		 */
		public int ID;
		
		/**
		 * 技能能发动的冷却回合数
		 */
		public int CD;
		
		/**
		 * 兵力不足时，回复兵力的比例
		 */
		public float CurePercent;
		
		/**
		 * 时间（支持3位小数）
		 */
		public float time;
		
		/**
		 * 默认触发次数
		 */
		public int NormalTriggerCount;
		
		/**
		 * 怒气触发的次数
		 */
		public int ATKTriggerCount;
		
		public AI_skill()
		{
		}

        /// <summary>
        /// Indexes follow the field order, so changing the table's columns means changing them
        /// here.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
            ID = row.GetField(0).GetInt();
            CD = row.GetField(1).GetInt();
            CurePercent = row.GetField(2).GetFloat();
            time = row.GetField(3).GetFloat();
            NormalTriggerCount = row.GetField(4).GetInt();
            ATKTriggerCount = row.GetField(5).GetInt();
        }
    }
}
