/*
 * Holds one level row of the god soul experience table, read by Init from columns 0 to 7 in
 * declaration order. It has three need values and three provide values for blue, purple and
 * golden, plus cardcost.
 */
using Tuner.Data;
namespace TDStruct
{
		public class GodSoul_exp: Tuner.Data.ITDStruct
		{
				public int level;
				public int needblueExp;
				public int needpurpleExp;
				public int needgoldenExp;
				public int provideblueExp;
				public int providepurpleExp;
				public int providegoldenExp;
				public int cardcost;

				public override void Init (Row row)
				{
						this.level = row.GetField(0).GetInt();
						this.needblueExp = row.GetField(1).GetInt();
						this.needpurpleExp = row.GetField(2).GetInt();
						this.needgoldenExp = row.GetField(3).GetInt();
						this.provideblueExp = row.GetField(4).GetInt();
						this.providepurpleExp = row.GetField(5).GetInt();
						this.providegoldenExp = row.GetField(6).GetInt();
						this.cardcost = row.GetField(7).GetInt();
				}
		}
}
