/*
 * Holds one row of a level map data table, which Init reads from columns 0 to 34 in a fixed order.
 * The only language-dependent columns are the four background music columns, 11 to 14. Only the
 * one matching CommonUseConfig.m_Language when Init runs is stored, and the bgMusic property picks
 * a field by the language current when it is read. Every other column is read for every language,
 * and column 34 is parsed into an integer list by GetIntList.
 */
using Tuner;
using Tuner.Data;
using System.Collections.Generic;
namespace TDStruct
{
    public class LevelmapData : ITDStruct
    {
        public int ID;
        public int Xsize;
        public int Zsize;
        public int ALocation;
        public int BLocation;
        public int EnemyALocation;
        public int EnemyBLocation;
        /// <summary>
        /// Bundle and file names stay as the raw strings from columns 7, 8 and 10. hasCollisionFile
        /// is read separately from column 9 as an integer, and this class does not compare it with
        /// CollisionFile.
        /// </summary>
        public string mapBundle = string.Empty;
        public string mapSceneDataBundle = string.Empty;
        public int hasCollisionFile;
        public string CollisionFile = string.Empty;
        /// <summary>
        /// These columns are in the order cn, tw, jp, en (11–14), which differs from the case order
        /// in bgMusic, so when adding a language check both places by name rather than by position.
        /// </summary>
        public string bgMusic_cn = string.Empty;
        public string bgMusic_tw = string.Empty;
        public string bgMusic_jp = string.Empty;
        public string bgMusic_en = string.Empty;
        /// <summary>
        /// Columns 15–28 hold plain integers. minYEuler and maxYEuler (29 and 30) are kept as
        /// strings, and IconSize (31) is the only float.
        /// </summary>
        public int searchNodeMax;
        public int MaxY;
        public int MinY;
        public int maxYmaxX;
        public int maxYminX;
        public int minYmaxX;
        public int minYminX;
        public int maxYmaxZ;
        public int maxYminZ;
        public int minYmaxZ;
        public int minYminZ;
        public string Initiate = string.Empty;
        public int minYFov;
        public int maxYFov;
        public string minYEuler = string.Empty;
        public string maxYEuler = string.Empty;
        public float IconSize;
        public string OurHomeDir = string.Empty;
        public string EnemyHomeDir = string.Empty;
        public List<int> Dead_line = new List<int>();
        /// <summary>
        /// Any language outside the four cases falls back to bgMusic_cn, which Init fills only
        /// under enZh_cn, so in that case the result is empty.
        /// </summary>
        public string bgMusic{
        		get{
        			switch(CommonUseConfig.m_Language)
        			{
        				case ELanguage.enZh_cn:
        					return bgMusic_cn;
        				case ELanguage.enZh_TW:
        					return bgMusic_tw;
        				case ELanguage.enEn:
        					return bgMusic_en;
        				case ELanguage.enJa_JP:
        					return bgMusic_jp;
        				default :
        					return bgMusic_cn;
        			}
        		}
        	}
        public override void Init(Row row)
        {
            this.ID = row.GetField(0).GetInt();
            this.Xsize = row.GetField(1).GetInt();
            this.Zsize = row.GetField(2).GetInt();
            this.ALocation = row.GetField(3).GetInt();
            this.BLocation = row.GetField(4).GetInt();
            this.EnemyALocation = row.GetField(5).GetInt();
            this.EnemyBLocation = row.GetField(6).GetInt();
            this.mapBundle = row.GetField(7).GetString();
            this.mapSceneDataBundle = row.GetField(8).GetString();
            this.hasCollisionFile = row.GetField(9).GetInt();
            this.CollisionFile = row.GetField(10).GetString();
            if (CommonUseConfig.m_Language == ELanguage.enZh_cn){
            this.bgMusic_cn = row.GetField(11).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enZh_TW){
            this.bgMusic_tw = row.GetField(12).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enJa_JP){
            this.bgMusic_jp = row.GetField(13).GetString();
            }
            if (CommonUseConfig.m_Language == ELanguage.enEn){
            this.bgMusic_en = row.GetField(14).GetString();
            }
            this.searchNodeMax = row.GetField(15).GetInt();
            this.MaxY = row.GetField(16).GetInt();
            this.MinY = row.GetField(17).GetInt();
            this.maxYmaxX = row.GetField(18).GetInt();
            this.maxYminX = row.GetField(19).GetInt();
            this.minYmaxX = row.GetField(20).GetInt();
            this.minYminX = row.GetField(21).GetInt();
            this.maxYmaxZ = row.GetField(22).GetInt();
            this.maxYminZ = row.GetField(23).GetInt();
            this.minYmaxZ = row.GetField(24).GetInt();
            this.minYminZ = row.GetField(25).GetInt();
            this.Initiate = row.GetField(26).GetString();
            this.minYFov = row.GetField(27).GetInt();
            this.maxYFov = row.GetField(28).GetInt();
            this.minYEuler = row.GetField(29).GetString();
            this.maxYEuler = row.GetField(30).GetString();
            this.IconSize = row.GetField(31).GetFloat();
            this.OurHomeDir = row.GetField(32).GetString();
            this.EnemyHomeDir = row.GetField(33).GetString();
            // Dead_line's initial empty list is replaced by whatever GetIntList returns for column
            // 34.
            this.Dead_line = row.GetField(34).GetIntList();
        }
    }
}
