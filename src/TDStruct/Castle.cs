using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    public class Castle : ITDStruct
    {
        public int ID;
        public string Name_cn = string.Empty;
        public string Name_tw = string.Empty;
        public string Name_jp = string.Empty;
        public string Name_en = string.Empty;
        /// <summary>
        /// Returns the slot for the current language. Slots that Init skipped hold string.Empty, so
        /// reading after a language change yields an empty name.
        /// </summary>
        public string Name
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return Name_cn;
		                case ELanguage.enZh_TW:
			                return Name_tw;
		                case ELanguage.enEn:
			                return Name_en;
		                case ELanguage.enJa_JP:
			                return Name_jp;
		                default:
			                return Name_cn;
                }

            }
        }
        public int Type;
        public int Level;
        public int CastleArea;
        public int Needcoin;
        public int NeedFood;
        public int NeedWood;
        public int NeedIron;
        public int Times;
        public int Order;
        public int Army;
        public int MoveArmy;
        public int DisneyArmy;
        public int Durable;
        /// <summary>
        /// Picture and PanelPicture are single, language-independent strings from columns 18 and
        /// 19.
        /// </summary>
        public string Picture = string.Empty;
        public string PanelPicture = string.Empty;
        public int Power;
        public int AddFormationlv;
        public int DefenceDurable;
        public int DistrictNumber;
        /// <summary>
        /// The two float fields are read with GetFloat from columns 24 and 25; all other numeric
        /// columns use GetInt.
        /// </summary>
        public float SelfDurableDestruction;
        public float SelfMoveSpeed;
        public string BuildIntroduce1_cn = string.Empty;
        public string BuildIntroduce1_tw = string.Empty;
        public string BuildIntroduce1_jp = string.Empty;
        public string BuildIntroduce1_en = string.Empty;
        /// <summary>
        /// Example: with m_Language set to enZh_TW both at load and at read, this returns column
        /// 27. With m_Language set to any value outside the four, it returns BuildIntroduce1_cn.
        /// </summary>
        public string BuildIntroduce1
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return BuildIntroduce1_cn;
		                case ELanguage.enZh_TW:
			                return BuildIntroduce1_tw;
		                case ELanguage.enEn:
			                return BuildIntroduce1_en;
		                case ELanguage.enJa_JP:
			                return BuildIntroduce1_jp;
		                default:
			                return BuildIntroduce1_cn;
                }

            }
        }
        public string BuildIntroduce2_cn = string.Empty;
        public string BuildIntroduce2_tw = string.Empty;
        public string BuildIntroduce2_jp = string.Empty;
        public string BuildIntroduce2_en = string.Empty;
        /// <summary>
        /// Uses the same selection as BuildIntroduce1, over the second block of slots.
        /// </summary>
        public string BuildIntroduce2
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return BuildIntroduce2_cn;
		                case ELanguage.enZh_TW:
			                return BuildIntroduce2_tw;
		                case ELanguage.enEn:
			                return BuildIntroduce2_en;
		                case ELanguage.enJa_JP:
			                return BuildIntroduce2_jp;
		                default:
			                return BuildIntroduce2_cn;
                }

            }
        }

        /// <summary>
        /// Layout read here: 0 is ID, 1–4 Name, 5–23 ints and the two picture strings, 24–25
        /// floats, 26–29 the first introduction, 30–33 the second introduction.
        /// </summary>
        public override void Init(Row row)
        {
            ID = row.GetField(0).GetInt();
            // Only one of these four ifs matches a given language. Three of columns 1–4 are
            // therefore never read, and their fields keep string.Empty.
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            Name_cn = row.GetField(1).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            Name_tw = row.GetField(2).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            Name_jp = row.GetField(3).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            Name_en = row.GetField(4).GetString();
          }
            // Columns 5 through 17 are thirteen integers read in declared order, Type first and
            // Durable last.
            Type = row.GetField(5).GetInt();
            Level = row.GetField(6).GetInt();
            CastleArea = row.GetField(7).GetInt();
            Needcoin = row.GetField(8).GetInt();
            NeedFood = row.GetField(9).GetInt();
            NeedWood = row.GetField(10).GetInt();
            NeedIron = row.GetField(11).GetInt();
            Times = row.GetField(12).GetInt();
            Order = row.GetField(13).GetInt();
            Army = row.GetField(14).GetInt();
            MoveArmy = row.GetField(15).GetInt();
            DisneyArmy = row.GetField(16).GetInt();
            Durable = row.GetField(17).GetInt();
            Picture = row.GetField(18).GetString();
            PanelPicture = row.GetField(19).GetString();
            // Power through DistrictNumber come from columns 20–23, after the picture strings.
            Power = row.GetField(20).GetInt();
            AddFormationlv = row.GetField(21).GetInt();
            DefenceDurable = row.GetField(22).GetInt();
            DistrictNumber = row.GetField(23).GetInt();
            SelfDurableDestruction = row.GetField(24).GetFloat();
            SelfMoveSpeed = row.GetField(25).GetFloat();
            // The two introduction blocks follow the same cn, tw, jp, en column order as Name.
            // Under enJa_JP, the reads land on columns 28 and 32.
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            BuildIntroduce1_cn = row.GetField(26).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            BuildIntroduce1_tw = row.GetField(27).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            BuildIntroduce1_jp = row.GetField(28).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            BuildIntroduce1_en = row.GetField(29).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            BuildIntroduce2_cn = row.GetField(30).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            BuildIntroduce2_tw = row.GetField(31).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            BuildIntroduce2_jp = row.GetField(32).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            BuildIntroduce2_en = row.GetField(33).GetString();
          }
        }
    }
}
