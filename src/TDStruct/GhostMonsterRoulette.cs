/*
 * Holds one roulette row read by Init from columns 0 to 7, though not in declaration order.
 */
using System.Collections.Generic;
using Tuner.Data;
namespace TDStruct
{
		public class GhostMonsterRoulette: Tuner.Data.ITDStruct
		{
				public int id;
				public int price;
				public List<int> LuckyScore = new List<int>();
				public int AddLucky;
				public List<int> LuckyScoreStorage = new List<int>();
				public int MaterialId;
				public string DouWeekDes_2017 = string.Empty;
				public string DouWeekDes_2018 = string.Empty;

				/// <summary>
				/// Column map: 2 AddLucky, 3 MaterialId, 4 LuckyScore, 5 LuckyScoreStorage. The
				/// order of the assignments has no effect because each field is set once.
				/// </summary>
				public override void Init (Row row)
				{
						this.id = row.GetField(0).GetInt();
						this.price = row.GetField(1).GetInt();
						LuckyScore = row.GetField(4).GetIntList();
						this.AddLucky = row.GetField(2).GetInt();
						LuckyScoreStorage = row.GetField(5).GetIntList();
						this.MaterialId = row.GetField(3).GetInt();
						this.DouWeekDes_2017 = row.GetField(6).GetString();
						this.DouWeekDes_2018 = row.GetField(7).GetString();
				}
		}
}
