/*
 * Holds one row of the AI table; Init copies columns 0 to 9 in field order, reading Priority_3 and
 * beizhu as strings and the rest as ints.
 */
namespace TDStruct
{
    /**
     * 策略表
     */
    public class AI : Tuner.Data.ITDStruct
    {
		/**
		 * 怪物ID
		 */
		public int ID;
		
		/**
		 * 优先选择
		 */
		public int Priority_1;
		
		/**
		 * 次优选择
		 */
		public int Priority_2;
		
		/**
		 * 再次优
		 */
		public string Priority_3 = string.Empty;
		
		/**
		 * AI类型
		 */
		public int Priority_4;
		
		/**
		 * 触发类型
		 */
		public int Priority_5;
		
		/**
		 * 触发系数
		 */
		public int fight;
		
		/**
		 * 警戒范围
		 */
		public int Warn;
		
		/**
		 * 技能AI
		 */
		public int SkillAi;
		
		/**
		 * 备注
		 */
		public string beizhu = string.Empty;
		
		public AI()
		{
		}

        /// <summary>
        /// Column positions are fixed, so a column added to or moved in the table needs the
        /// matching index changed here.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {

            ID = row.GetField(0).GetInt();
            Priority_1 = row.GetField(1).GetInt();
            Priority_2 = row.GetField(2).GetInt();
            Priority_3 = row.GetField(3).GetString();
            Priority_4 = row.GetField(4).GetInt();
            Priority_5 = row.GetField(5).GetInt();
            fight = row.GetField(6).GetInt();
            Warn = row.GetField(7).GetInt();
            SkillAi = row.GetField(8).GetInt();
            beizhu = row.GetField(9).GetString();
        }
    }
}
