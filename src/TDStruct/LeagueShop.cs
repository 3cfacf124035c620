/*
 * Holds one row of a league shop table with eight item slots laid side by side. Init reads the ID
 * from column 0 and then six columns per slot, so slot n starts at column 1 + 6 × (n − 1): item
 * id, namebeizhu in two language columns, pinzhibeizhu, item number and item price. Of each slot's
 * two text columns, only the one matching CommonUseConfig.m_Language when Init runs is stored; the
 * other stays string.Empty. The namebeizhu1 to namebeizhu8 properties choose between the _cn and
 * _tw fields at read time, so the language must be set before Init and then left unchanged.
 */
using Tuner;
using Tuner.Data;
namespace TDStruct
{
    /// <summary>
    /// Each slot is a group of numbered fields, so code that reads a given slot must name its
    /// numbered fields. A ninth slot would need new fields, a new property and six more column
    /// reads starting at column 49.
    /// </summary>
    public class LeagueShop : ITDStruct
    {
        public int ID;
        /// <summary>
        /// Slot 1 uses columns 1–6. The string fields start as string.Empty, so a language column
        /// that is never read yields an empty string instead of null.
        /// </summary>
        public int itemid1;
        public string namebeizhu1_cn = string.Empty;
        public string namebeizhu1_tw = string.Empty;
        public int pinzhibeizhu1;
        public int itemnumber1;
        public int itemprice1;
        /// <summary>
        /// Slot 2 uses columns 7–12.
        /// </summary>
        public int itemid2;
        public string namebeizhu2_cn = string.Empty;
        public string namebeizhu2_tw = string.Empty;
        public int pinzhibeizhu2;
        public int itemnumber2;
        public int itemprice2;
        /// <summary>
        /// Slot 3 uses columns 13–18: itemid3 from 13, the text pair from 14 and 15, then 16, 17
        /// and 18.
        /// </summary>
        public int itemid3;
        public string namebeizhu3_cn = string.Empty;
        public string namebeizhu3_tw = string.Empty;
        public int pinzhibeizhu3;
        public int itemnumber3;
        public int itemprice3;
        /// <summary>
        /// Slot 4 uses columns 19–24.
        /// </summary>
        public int itemid4;
        public string namebeizhu4_cn = string.Empty;
        public string namebeizhu4_tw = string.Empty;
        public int pinzhibeizhu4;
        public int itemnumber4;
        public int itemprice4;
        /// <summary>
        /// Slot 5 uses columns 25–30.
        /// </summary>
        public int itemid5;
        public string namebeizhu5_cn = string.Empty;
        public string namebeizhu5_tw = string.Empty;
        public int pinzhibeizhu5;
        public int itemnumber5;
        public int itemprice5;
        /// <summary>
        /// Slot 6 uses columns 31–36.
        /// </summary>
        public int itemid6;
        public string namebeizhu6_cn = string.Empty;
        public string namebeizhu6_tw = string.Empty;
        public int pinzhibeizhu6;
        public int itemnumber6;
        public int itemprice6;
        /// <summary>
        /// Slot 7 uses columns 37–42.
        /// </summary>
        public int itemid7;
        public string namebeizhu7_cn = string.Empty;
        public string namebeizhu7_tw = string.Empty;
        public int pinzhibeizhu7;
        public int itemnumber7;
        public int itemprice7;
        /// <summary>
        /// Slot 8 uses columns 43–48; column 48 is the last one Init reads.
        /// </summary>
        public int itemid8;
        public string namebeizhu8_cn = string.Empty;
        public string namebeizhu8_tw = string.Empty;
        public int pinzhibeizhu8;
        public int itemnumber8;
        public int itemprice8;
        /// <summary>
        /// Only two languages have their own column. Under enEn, enJa_JP or any other language, the
        /// default case returns namebeizhu1_cn, which Init fills only under enZh_cn, so the result
        /// is string.Empty. The properties for slots 2 to 8 follow the same rule.
        /// </summary>
        public string namebeizhu1{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return namebeizhu1_cn;
        				case ELanguage.enZh_TW:
        					return namebeizhu1_tw;
        				default :
        					return namebeizhu1_cn;
        			}
        		}
        	}
        public string namebeizhu2{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return namebeizhu2_cn;
        				case ELanguage.enZh_TW:
        					return namebeizhu2_tw;
        				default :
        					return namebeizhu2_cn;
        			}
        		}
        	}
        public string namebeizhu3{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return namebeizhu3_cn;
        				case ELanguage.enZh_TW:
        					return namebeizhu3_tw;
        				default :
        					return namebeizhu3_cn;
        			}
        		}
        	}
        public string namebeizhu4{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return namebeizhu4_cn;
        				case ELanguage.enZh_TW:
        					return namebeizhu4_tw;
        				default :
        					return namebeizhu4_cn;
        			}
        		}
        	}
        public string namebeizhu5{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return namebeizhu5_cn;
        				case ELanguage.enZh_TW:
        					return namebeizhu5_tw;
        				default :
        					return namebeizhu5_cn;
        			}
        		}
        	}
        public string namebeizhu6{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return namebeizhu6_cn;
        				case ELanguage.enZh_TW:
        					return namebeizhu6_tw;
        				default :
        					return namebeizhu6_cn;
        			}
        		}
        	}
        public string namebeizhu7{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return namebeizhu7_cn;
        				case ELanguage.enZh_TW:
        					return namebeizhu7_tw;
        				default :
        					return namebeizhu7_cn;
        			}
        		}
        	}
        public string namebeizhu8{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return namebeizhu8_cn;
        				case ELanguage.enZh_TW:
        					return namebeizhu8_tw;
        				default :
        					return namebeizhu8_cn;
        			}
        		}
        	}
        /// <summary>
        /// Reads 49 columns, 0 through 48, strictly by position, so any change in the table's
        /// column order shifts every later read. Example: for slot 5 the base is 1 + 6 × 4 = 25, so
        /// itemid5 comes from 25, the text pair from 26 and 27, and pinzhibeizhu5, itemnumber5 and
        /// itemprice5 from 28, 29 and 30.
        /// </summary>
        public override void Init(Row row)
        {
            this.ID = row.GetField(0).GetInt();
            this.itemid1 = row.GetField(1).GetInt();
            // At most one of the slot's two text columns is read. Under enEn or enJa_JP neither is
            // read, and both fields stay empty for every slot.
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.namebeizhu1_cn = row.GetField(2).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.namebeizhu1_tw = row.GetField(3).GetString();
            }
            // The three integer columns after each text pair are read for every language, so the
            // numeric part of a slot never depends on m_Language.
            this.pinzhibeizhu1 = row.GetField(4).GetInt();
            this.itemnumber1 = row.GetField(5).GetInt();
            this.itemprice1 = row.GetField(6).GetInt();
            // The column for each slot's item id is 6 more than the previous one: 1, 7, 13, 19,
            // 25, 31, 37, 43.
            this.itemid2 = row.GetField(7).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.namebeizhu2_cn = row.GetField(8).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.namebeizhu2_tw = row.GetField(9).GetString();
            }
            this.pinzhibeizhu2 = row.GetField(10).GetInt();
            this.itemnumber2 = row.GetField(11).GetInt();
            this.itemprice2 = row.GetField(12).GetInt();
            this.itemid3 = row.GetField(13).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.namebeizhu3_cn = row.GetField(14).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.namebeizhu3_tw = row.GetField(15).GetString();
            }
            this.pinzhibeizhu3 = row.GetField(16).GetInt();
            this.itemnumber3 = row.GetField(17).GetInt();
            this.itemprice3 = row.GetField(18).GetInt();
            this.itemid4 = row.GetField(19).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.namebeizhu4_cn = row.GetField(20).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.namebeizhu4_tw = row.GetField(21).GetString();
            }
            this.pinzhibeizhu4 = row.GetField(22).GetInt();
            this.itemnumber4 = row.GetField(23).GetInt();
            this.itemprice4 = row.GetField(24).GetInt();
            this.itemid5 = row.GetField(25).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.namebeizhu5_cn = row.GetField(26).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.namebeizhu5_tw = row.GetField(27).GetString();
            }
            this.pinzhibeizhu5 = row.GetField(28).GetInt();
            this.itemnumber5 = row.GetField(29).GetInt();
            this.itemprice5 = row.GetField(30).GetInt();
            this.itemid6 = row.GetField(31).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.namebeizhu6_cn = row.GetField(32).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.namebeizhu6_tw = row.GetField(33).GetString();
            }
            this.pinzhibeizhu6 = row.GetField(34).GetInt();
            this.itemnumber6 = row.GetField(35).GetInt();
            this.itemprice6 = row.GetField(36).GetInt();
            this.itemid7 = row.GetField(37).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.namebeizhu7_cn = row.GetField(38).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.namebeizhu7_tw = row.GetField(39).GetString();
            }
            this.pinzhibeizhu7 = row.GetField(40).GetInt();
            this.itemnumber7 = row.GetField(41).GetInt();
            this.itemprice7 = row.GetField(42).GetInt();
            this.itemid8 = row.GetField(43).GetInt();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.namebeizhu8_cn = row.GetField(44).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.namebeizhu8_tw = row.GetField(45).GetString();
            }
            this.pinzhibeizhu8 = row.GetField(46).GetInt();
            this.itemnumber8 = row.GetField(47).GetInt();
            this.itemprice8 = row.GetField(48).GetInt();
        }
    }
}
