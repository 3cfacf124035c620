/*
 * Holds one row of a building level table, which Init reads as 34 columns in strict order from
 * index 0 to 33. None of the text is localized, so every field is filled whatever the language.
 * Numeric columns are parsed as int or float as each field declares, while HouseIdSet and
 * TowerNumber are kept as unparsed strings.
 */
using System.Text;

namespace TDStruct
{
	public class buildList : Tuner.Data.ITDStruct
	{
		public int Id;
		public int BuildType;
		public int Level;
		public string HouseIdSet = string.Empty;
		public int NeedFood;
		public int NeedPerson;
		public int UpgrageTime;
		public int PlayerLevel;
		public int Cost;
		public int FarmSpeed;
		public int FarmCapacity;
		public int MaxFood;
		public int ShopSpeed;
		public int ShopCapacity;
		public int MaxCoin;
		public int Person;
		public int MaxOnStage;
		public int MaxCardNum;
		public int MaxEquipNum;
		public int CompositionEquipOdds;
		public float ATK;
		public float Spell;
		public float Defense;
		public float SpellDefense;
		public float HP_PVP;
		public string TowerNumber = string.Empty;
		public float HomeATK;
		public float HomeATKdistance;
		public int OutPutItem;
		public int OutPutNum;
		public int OutPutLimit;
		public float Tenacity;
		public float Mana;
		public float Phase;

		/// <summary>
		/// Each index must match the table's column position, so adding a column in the middle
		/// shifts every later GetField index. Each field's getter, GetInt or GetFloat, must also
		/// match that column's type.
		/// </summary>
		public override void Init(Tuner.Data.Row row)
		{
			 Id = row.GetField(0).GetInt();
			 BuildType = row.GetField(1).GetInt();
			 Level = row.GetField(2).GetInt();
			 HouseIdSet = row.GetField(3).GetString();
			 NeedFood = row.GetField(4).GetInt();
			 NeedPerson = row.GetField(5).GetInt();
			 UpgrageTime = row.GetField(6).GetInt();
			 PlayerLevel = row.GetField(7).GetInt();
			 Cost = row.GetField(8).GetInt();
			 FarmSpeed = row.GetField(9).GetInt();
			 FarmCapacity = row.GetField(10).GetInt();
			 MaxFood = row.GetField(11).GetInt();
			 ShopSpeed = row.GetField(12).GetInt();
			 ShopCapacity = row.GetField(13).GetInt();
			 MaxCoin = row.GetField(14).GetInt();
			 Person = row.GetField(15).GetInt();
			 MaxOnStage = row.GetField(16).GetInt();
			 MaxCardNum = row.GetField(17).GetInt();
			 MaxEquipNum = row.GetField(18).GetInt();
			 CompositionEquipOdds = row.GetField(19).GetInt();
			 // From column 20 to 24 parsing switches from int to float for ATK, Spell, Defense,
			 // SpellDefense and HP_PVP.
			 ATK = row.GetField(20).GetFloat();
			 Spell = row.GetField(21).GetFloat();
			 Defense = row.GetField(22).GetFloat();
			 SpellDefense = row.GetField(23).GetFloat();
			 HP_PVP = row.GetField(24).GetFloat();
			 // TowerNumber at column 25 is kept as a string, unlike the int TowerNumber in
			 // buildfansuo.
			 TowerNumber = row.GetField(25).GetString();
			 HomeATK = row.GetField(26).GetFloat();
			 HomeATKdistance = row.GetField(27).GetFloat();
			 OutPutItem = row.GetField(28).GetInt();
			 OutPutNum = row.GetField(29).GetInt();
			 OutPutLimit = row.GetField(30).GetInt();
			 Tenacity = row.GetField(31).GetFloat();
			 Mana = row.GetField(32).GetFloat();
			 Phase = row.GetField(33).GetFloat();
		}
	}
}
