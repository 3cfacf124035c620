/*
 * Holds one castle row from a data table with 48 columns. Init copies each column by its fixed
 * index into a field, integer and string lists included. The Name and Description properties
 * choose the localized variant for CommonUseConfig.m_Language. Init loads only the name and
 * description columns of the language current at load time and leaves the other variants
 * string.Empty, so the getters return text only while that same language is set.
 */
using System;
using System.Collections.Generic;
using Tuner.Data;
using UnityEngine;
 
namespace TDStruct
{
    public class WorldCastle : ITDStruct
    {
        public int ID;
        /// <summary>
        /// Only the variant matching the language at Init time is filled; the rest keep
        /// string.Empty.
        /// </summary>
        public string Name_cn = string.Empty;
        public string Name_tw = string.Empty;
        public string Name_jp = string.Empty;
        public string Name_en = string.Empty;
        public int Type;
        public int Main_City;
        public List<int> GroupID = new List<int>();
        public int WorldCastleTitle;
        public int WorldDisplay;
        public int Level;
        public int points;
        public int HpLimit;
        public int CastleArea;
        public int Army;
        public int Durable;
        public int ExDurable;
        public int ArmyLevel;
        public int SidePictureArmyLevel;
        public string Picture = string.Empty;
        public List<string> SidePicture = new List<string>();
        public string PanelPicture = string.Empty;
        public string Description_cn = string.Empty;
        public string Description_tw = string.Empty;
        public string Description_jp = string.Empty;
        public string Description_en = string.Empty;
        public int Time;
        public int Power;
        public List<int> AiFormation = new List<int>();
        public List<int> SideAiFormation = new List<int>();
        public int SidePower;
        public int CenterPoint;
        public int CityCoin;
        public int CityFood;
        public int CityIron;
        public int CityWood;
        public int Coin;
        public int Food;
        public int Iron;
        public int Wood;
        public int FirstbloodCoin;
        public int FirstbloodFood;
        public int FirstbloodIron;
        public int FirstbloodWood;
        public List<int> FirstbloodTop3Reward = new List<int>();
        public string note1 = string.Empty;
        public int LimitOpentime;
        public int port;


        /// <summary>
        /// Switches on the same language setting Init used. An unlisted language falls to Name_cn,
        /// which Init fills only for enZh_cn, so such a language reads an empty name.
        /// </summary>
        public string Name
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {
                    case TDCommon.ELanguage.enZh_cn:
                        return Name_cn;

                    case TDCommon.ELanguage.enZh_TW:
                        return Name_tw;

                    case TDCommon.ELanguage.enEn:
                        return Name_en;

                    case TDCommon.ELanguage.enJa_JP:
                        return Name_jp;
                    default:
                        return Name_cn;
                }
            }
        }

        /// <summary>
        /// Same selection as Name over Description_cn, _tw, _en and _jp, with the same fallback to
        /// Description_cn.
        /// </summary>
        public string Description
        {
            get
            {
                switch(CommonUseConfig.m_Language)
                {
                    case TDCommon.ELanguage.enZh_cn:
                        return Description_cn;

                    case TDCommon.ELanguage.enZh_TW:
                        return Description_tw;

                    case TDCommon.ELanguage.enEn:
                        return Description_en;

                    case TDCommon.ELanguage.enJa_JP:
                        return Description_jp;
                    default:
                        return Description_cn;
                }
            }
        }
        /// <summary>
        /// Reads columns 0 to 47 in table order, so inserting or removing a column shifts every
        /// index after it. Example: with enEn set, column 4 becomes Name_en and column 25 becomes
        /// Description_en. Columns 1 to 3 and 22 to 24 are never read.
        /// </summary>
        public override void Init(Row row)
        {
            ID = row.GetField(0).GetInt();
            // The four language checks are separate ifs, but a single m_Language value matches at
            // most one, so at most one name column is stored.
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                Name_cn = row.GetField(1).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                 Name_tw = row.GetField(2).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                Name_jp = row.GetField(3).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                Name_en = row.GetField(4).GetString();
            }
            // From here to column 21, every column is read regardless of language.
            Type = row.GetField(5).GetInt();
            Main_City = row.GetField(6).GetInt();
            GroupID = row.GetField(7).GetIntList();
            WorldCastleTitle = row.GetField(8).GetInt();
            WorldDisplay = row.GetField(9).GetInt();
            Level = row.GetField(10).GetInt();
            points = row.GetField(11).GetInt();
            HpLimit = row.GetField(12).GetInt();
            CastleArea = row.GetField(13).GetInt();
            Army = row.GetField(14).GetInt();
            Durable = row.GetField(15).GetInt();
            ExDurable = row.GetField(16).GetInt();
            ArmyLevel = row.GetField(17).GetInt();
            SidePictureArmyLevel = row.GetField(18).GetInt();
            Picture = row.GetField(19).GetString();
            // Column 20 is the only one parsed with GetStrList, as a list of strings rather than a
            // single picture name.
            SidePicture = row.GetField(20).GetStrList();
            PanelPicture = row.GetField(21).GetString();
            // Description columns 22 to 25 follow the same one-language rule as the names in
            // columns 1 to 4.
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_cn)
            {
                Description_cn = row.GetField(22).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enZh_TW)
            {
                Description_tw = row.GetField(23).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enJa_JP)
            {
                Description_jp = row.GetField(24).GetString();
            }
            if (CommonUseConfig.m_Language == TDCommon.ELanguage.enEn)
            {
                Description_en = row.GetField(25).GetString();
            }
            // Columns 26 to 47 are language-independent and read unconditionally, ending with port
            // in the last column.
            Time = row.GetField(26).GetInt();
            Power = row.GetField(27).GetInt();
            // AiFormation, SideAiFormation and, further down, FirstbloodTop3Reward replace their
            // initial empty lists with the GetIntList result.
            AiFormation = row.GetField(28).GetIntList();
            SideAiFormation = row.GetField(29).GetIntList();
            SidePower = row.GetField(30).GetInt();
            CenterPoint = row.GetField(31).GetInt();
            CityCoin = row.GetField(32).GetInt();
            CityFood = row.GetField(33).GetInt();
            CityIron = row.GetField(34).GetInt();
            CityWood = row.GetField(35).GetInt();
            Coin = row.GetField(36).GetInt();
            Food = row.GetField(37).GetInt();
            Iron = row.GetField(38).GetInt();
            Wood = row.GetField(39).GetInt();
            FirstbloodCoin = row.GetField(40).GetInt();
            FirstbloodFood = row.GetField(41).GetInt();
            FirstbloodIron = row.GetField(42).GetInt();
            FirstbloodWood = row.GetField(43).GetInt();
            FirstbloodTop3Reward = row.GetField(44).GetIntList();
            note1 = row.GetField(45).GetString();
            LimitOpentime = row.GetField(46).GetInt();
            port = row.GetField(47).GetInt();
        }
    }
}
