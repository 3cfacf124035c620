using System.Collections.Generic;
using Tuner.Data;
using UnityEngine;

namespace TDStruct
{
    public class BigEvents : ITDStruct
    {
        public int ID;
        public int Index;
        public int GroupID;
        public int TaskType;
        /// <summary>
        /// The three list fields start as empty lists, so they are not null before Init. Init then
        /// replaces them with whatever GetIntList returns for columns 4, 5 and 8.
        /// </summary>
        public List<int> param1 = new List<int>();
        public List<int> Reward = new List<int>();
        public int TimeLimit;
        public int preTaskID;
        public List<int> Unlock = new List<int>();
        public int UnlockCardPack;
        public string Name_cn = string.Empty;
        public string Name_tw = string.Empty;
        public string Name_jp = string.Empty;
        public string Name_en = string.Empty;
        /// <summary>
        /// Like the other three text properties, this returns the slot Init filled only while the
        /// language is unchanged. For any other listed language it gives string.Empty, and unlisted
        /// languages use Name_cn.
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
        public string Des_cn = string.Empty;
        public string Des_tw = string.Empty;
        public string Des_jp = string.Empty;
        public string Des_en = string.Empty;
        /// <summary>
        /// Returns Des_en for enEn, Des_tw for enZh_TW, Des_jp for enJa_JP, and Des_cn otherwise.
        /// </summary>
        public string Des
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return Des_cn;
		                case ELanguage.enZh_TW:
			                return Des_tw;
		                case ELanguage.enEn:
			                return Des_en;
		                case ELanguage.enJa_JP:
			                return Des_jp;
		                default:
			                return Des_cn;
                }

            }
        }
        public string Goal_cn = string.Empty;
        public string Goal_tw = string.Empty;
        public string Goal_jp = string.Empty;
        public string Goal_en = string.Empty;
        public string Goal
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return Goal_cn;
		                case ELanguage.enZh_TW:
			                return Goal_tw;
		                case ELanguage.enEn:
			                return Goal_en;
		                case ELanguage.enJa_JP:
			                return Goal_jp;
		                default:
			                return Goal_cn;
                }

            }
        }
        /// <summary>
        /// Picture names are the same for every language and come from columns 22 and 23.
        /// </summary>
        public string backgroundPic = string.Empty;
        public string CardPacksPic = string.Empty;
        public string RewardDes_cn = string.Empty;
        public string RewardDes_tw = string.Empty;
        public string RewardDes_jp = string.Empty;
        public string RewardDes_en = string.Empty;
        public string RewardDes
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {		
		                case ELanguage.enZh_cn:
			                return RewardDes_cn;
		                case ELanguage.enZh_TW:
			                return RewardDes_tw;
		                case ELanguage.enEn:
			                return RewardDes_en;
		                case ELanguage.enJa_JP:
			                return RewardDes_jp;
		                default:
			                return RewardDes_cn;
                }

            }
        }
        /// <summary>
        /// This field is not localized and is not read by any property in this class; it holds the
        /// last column.
        /// </summary>
        public string 策划用 = string.Empty;

        /// <summary>
        /// Order of reads: ids and type (0–3), lists and scalars (4–9), Name (10–13), Des (14–17),
        /// Goal (18–21), pictures (22–23), RewardDes (24–27), then column 28.
        /// </summary>
        public override void Init(Row row)
        {
            ID = row.GetField(0).GetInt();
            Index = row.GetField(1).GetInt();
            GroupID = row.GetField(2).GetInt();
            TaskType = row.GetField(3).GetInt();
            // param1 and Reward are adjacent list columns. Unlock is read three columns later, at
            // 8, after TimeLimit and preTaskID.
            param1 = row.GetField(4).GetIntList();
            Reward = row.GetField(5).GetIntList();
            TimeLimit = row.GetField(6).GetInt();
            preTaskID = row.GetField(7).GetInt();
            Unlock = row.GetField(8).GetIntList();
            UnlockCardPack = row.GetField(9).GetInt();
            // Each localized block checks the language four times. Under enEn, only columns 13,
            // 17, 21 and 27 are read among the text columns, and the other slots keep their
            // initial string.Empty.
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            Name_cn = row.GetField(10).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            Name_tw = row.GetField(11).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            Name_jp = row.GetField(12).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            Name_en = row.GetField(13).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            Des_cn = row.GetField(14).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            Des_tw = row.GetField(15).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            Des_jp = row.GetField(16).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            Des_en = row.GetField(17).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            Goal_cn = row.GetField(18).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            Goal_tw = row.GetField(19).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            Goal_jp = row.GetField(20).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            Goal_en = row.GetField(21).GetString();
          }
            backgroundPic = row.GetField(22).GetString();
            CardPacksPic = row.GetField(23).GetString();
            if(CommonUseConfig.m_Language == ELanguage.enZh_cn){
            RewardDes_cn = row.GetField(24).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enZh_TW){
            RewardDes_tw = row.GetField(25).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enJa_JP){
            RewardDes_jp = row.GetField(26).GetString();
          }if(CommonUseConfig.m_Language == ELanguage.enEn){
            RewardDes_en = row.GetField(27).GetString();
          }
            // Column 28 is read for every language into 策划用 as plain text.
            策划用 = row.GetField(28).GetString();
        }
    }
}
