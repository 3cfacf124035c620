/*
 * Holds a large set of player and feature state as public auto-properties. These mix nested
 * message objects, lists of records, plain lists of ints and longs, scalar counters and flags, and
 * times held either as long or as string. The one method here, SerializeToBytes, hands an instance
 * to the class's static Serialize over an in-memory stream and returns the bytes written.
 * Serialize therefore fixes the wire layout of every property listed. No property has logic of its
 * own, so any consistency between related values rests with whoever fills them.
 */
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	public partial class PlayerLoginGetInfoS2C
	{

		/// <summary>
		/// Serialize an instance in C# type to protobuf binary format
		/// </summary>
		public static byte[] SerializeToBytes(global::Msg.PlayerLoginGetInfoS2C instance)
		{
			// A new stream is made for each call. ToArray copies the written bytes inside the
			// using block, so the returned array stays valid after the stream is disposed.
			using(var ms = new MemoryStream())
			{
				global::Msg.PlayerLoginGetInfoS2C.Serialize(ms, instance);
			return ms.ToArray();
			}
		}
		/// <summary>
		/// PlayerInfo and PlayerRes each hold one nested message object rather than a list.
		/// </summary>
		public global::Msg.PlayerInfo PlayerInfo
		{
			get;
			set;
		}
		public global::Msg.PlayerRes PlayerRes
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.BuildingInfo> Buildings
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.LeaderInfo> Leaders
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.TechnologyInfo> TechnologyInfos
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.GiftInfo> GiftInfos
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.Equip> EquipInfos
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.PVE> PveInfos
		{
			get;
			set;
		}
		/// <summary>
		/// This and the next two properties are lists of plain ints, so each entry carries a single
		/// number rather than a record.
		/// </summary>
		public System.Collections.Generic.List<int> PassedTargetTask
		{
			get;
			set;
		}
		public System.Collections.Generic.List<int> PassedDayTask
		{
			get;
			set;
		}
		public System.Collections.Generic.List<int> PassedAchievementsTask
		{
			get;
			set;
		}
		/// <summary>
		/// The type of this property is itself a message class, so a whole message of that kind
		/// travels inside this one as a single property.
		/// </summary>
		public Msg.TaskStateChangeS2C TaskState
		{
			get;
			set;
		}
		/// <summary>
		/// Several lists share an element type. Formation is used here, by TournamentFormation and
		/// by CrossDressFormation, StoreGoods by two lists, and Bugy by two lists.
		/// </summary>
		public System.Collections.Generic.List<Msg.Formation> AtkFormation
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.Formation> TournamentFormation
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.StoreGoods> MallBuyInfo
		{
			get;
			set;
		}
		public Msg.SwearInfo SwearHeroInfo
		{
			get;
			set;
		}
		/// <summary>
		/// Mail and SysMessage are named without the Msg prefix. Inside namespace Msg they resolve
		/// by normal C# lookup, which searches this namespace first.
		/// </summary>
		public System.Collections.Generic.List<Mail> Mails
		{
			get;
			set;
		}
		public System.Collections.Generic.List<SysMessage> SysMsgs
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.Part> Parts
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.Material> Materials
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.ChallengeActivity> ChallengeActivity
		{
			get;
			set;
		}
		public Msg.PlayerTournamentInfo TournamentInfo
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.ActivityClassification> Classification
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.Activity> Activity
		{
			get;
			set;
		}
		/// <summary>
		/// The property shares its name with its type. C# allows this, and the compiler picks the
		/// type or the property from context.
		/// </summary>
		public PlayerActivity PlayerActivity
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.Bugy> AttackBugy
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.Bugy> TournamentBugy
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.FunctionsBuild> FunctionsBuilds
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.BlockFunctionsBuild> BlockFunctionsBuild
		{
			get;
			set;
		}
		public System.Collections.Generic.List<int> ClearChalengeActivity
		{
			get;
			set;
		}
		public Msg.FamilyWar FamilyWar
		{
			get;
			set;
		}
		public Msg.SwearEquipInfo SwearEquipInfo
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.FriendApplicant> FriendApplicant
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.Friend> Friend
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.GiveStrength> GiveStrength
		{
			get;
			set;
		}
		public int CampaignBattleChapterId
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.CampaignBattleLevel> CampaignBattleLevels
		{
			get;
			set;
		}
		public System.Collections.Generic.List<int> Applicant
		{
			get;
			set;
		}
		public string ClientCorpsUrl
		{
			get;
			set;
		}
		public int InfiniteCityLevel
		{
			get;
			set;
		}
		public int InfiniteCityResetCount
		{
			get;
			set;
		}
		public int InfiniteCityPassLevelCount
		{
			get;
			set;
		}
		public int InfiniteCityScore
		{
			get;
			set;
		}
		/// <summary>
		/// Holds one InfiniteCity object, not a list.
		/// </summary>
		public Msg.InfiniteCity InfiniteCitys
		{
			get;
			set;
		}
		public int InfiniteCityStar
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.InfiniteCityBattleLeader> LeadersBlood
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.ScoreGoods> InfiniteCityScoreGoods
		{
			get;
			set;
		}
		public int InfiniteCitySkillId
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.InfiniteCityLeaderId> LeadersOnBattle
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.FunctionsItem> FunctionsItems
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.StoreGoods> FriendPointBuyInfo
		{
			get;
			set;
		}
		/// <summary>
		/// Times appear in two forms in this class. Some are long values like this one, and some
		/// are strings such as ZhitianKamikiOpenTime, which need parsing before any numeric
		/// comparison.
		/// </summary>
		public long InfiniteCityRefreshTime
		{
			get;
			set;
		}
		public System.Collections.Generic.List<int> CloseFunctionId
		{
			get;
			set;
		}
		/// <summary>
		/// A single string, whereas the other friend-related properties are lists of records.
		/// </summary>
		public string InfiniteCityFriends
		{
			get;
			set;
		}
		public long InfiniteCityOpenTime
		{
			get;
			set;
		}
		public string InviteCode
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.InviteCodePlayerInfo> InviteCodePlayers
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.InviteCodeStateInfo> InviteCodeStates
		{
			get;
			set;
		}
		/// <summary>
		/// Typed int, while yes/no values further down, such as HeroLevelDayRewardGet, are bool.
		/// </summary>
		public int IsInvited
		{
			get;
			set;
		}
		public long InviteCodeOpenTime
		{
			get;
			set;
		}
		public long KamikiCardExchangeOpenTime
		{
			get;
			set;
		}
		public long KamikiCardExchangeEndTime
		{
			get;
			set;
		}
		public Msg.PlayerLeagueInfo PlayerleagueInfo
		{
			get;
			set;
		}
		public Msg.LeagueInfo LeagueInfo
		{
			get;
			set;
		}
		public long LeagueOpenTime
		{
			get;
			set;
		}
		public long LeagueWarOpenTime
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.TalentInfo> TalentInfos
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.SweepFarWarBoxModel> SweepFarWarBoxLevels
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.SpecialTaskState> SpecialTaskTates
		{
			get;
			set;
		}
		public long SpecialTaskOpenTime
		{
			get;
			set;
		}
		public int InfiniteMaxLevel
		{
			get;
			set;
		}
		public long CountryWarOpenTime
		{
			get;
			set;
		}
		public long CountryWarEndTime
		{
			get;
			set;
		}
		public int CountryWarSeasonNo
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.SysEvent> SysEvents
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.CountryWarBattle> CountryWarBattles
		{
			get;
			set;
		}
		public int TimeZoneHours
		{
			get;
			set;
		}
		public int BindingTwitterRewardGetTimes
		{
			get;
			set;
		}
		public int DailyFriendPoint
		{
			get;
			set;
		}
		public int MeAssistedFriendTimes
		{
			get;
			set;
		}
		/// <summary>
		/// The type is a push message class, carried whole as one property of this message.
		/// </summary>
		public Msg.SeverGodsInfoS2CPush SevenGodsInfo
		{
			get;
			set;
		}
		public Msg.CollectExchangeInfoS2CPush CollectExchangeInfo
		{
			get;
			set;
		}
		/// <summary>
		/// The only float property, so it can hold fractional values, with about seven significant
		/// decimal digits of precision.
		/// </summary>
		public float Recharge
		{
			get;
			set;
		}
		public Msg.SoulEquipCollectS2CPush SoulEquipCollect
		{
			get;
			set;
		}
		public int PowerLevel
		{
			get;
			set;
		}
		public bool HeroLevelDayRewardGet
		{
			get;
			set;
		}
		public string ZhitianKamikiOpenTime
		{
			get;
			set;
		}
		public string ZhitianKamikiEndTime
		{
			get;
			set;
		}
		public string WutianKamikiOpenTime
		{
			get;
			set;
		}
		public string WutianKamikiEndTime
		{
			get;
			set;
		}
		public string ShangshanKamikiOpenTime
		{
			get;
			set;
		}
		public string ShangshanKamikiEndTime
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.StrangerChatModel> StrangetChatModels
		{
			get;
			set;
		}
		/// <summary>
		/// The elements are long rather than int, so values beyond the 32-bit range fit.
		/// </summary>
		public System.Collections.Generic.List<long> ReadedLeagueChatId
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.GemStone> GemStones
		{
			get;
			set;
		}
		public bool FacebookRewardCanGet
		{
			get;
			set;
		}
		public int FacebookRewardGetTimes
		{
			get;
			set;
		}
		public bool IsFirstMonthCardRewardCanGet
		{
			get;
			set;
		}
		public bool IsFirstMonthCardRewardGet
		{
			get;
			set;
		}
		public string Channel
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.GhostMonster> GhostMonsters
		{
			get;
			set;
		}
		public Msg.SwearGhostMonsterInfo SwearGhostMonsterInfo
		{
			get;
			set;
		}
		public Msg.Christmas ChristmasInfo
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.NewYearActivityTime> NewYearActivityTime
		{
			get;
			set;
		}
		/// <summary>
		/// Typed as one ProtoHashInt2String object rather than a .NET dictionary.
		/// </summary>
		public Msg.ProtoHashInt2String ServerMaxCapa
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.TryAtkTournamentResult> TryAtkTournamentResults
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.Shop> Shops
		{
			get;
			set;
		}
		public System.Collections.Generic.List<int> HuanwuShopDefaultValue4
		{
			get;
			set;
		}
		public Msg.Anniversary Anniversary
		{
			get;
			set;
		}
		public Msg.AnniversaryTime AnniversaryTime
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.LeaderStarActivityIndexs> LeaderStarActivityIndexs
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.ServerActivityTimeModule> ServerActivityTimeModule
		{
			get;
			set;
		}
		public Msg.BinGo Bingo
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.SoulCalibur> SoulCaliburInfos
		{
			get;
			set;
		}
		public bool SoulCaliburStep
		{
			get;
			set;
		}
		public int LeagueWarWeekTimeNum
		{
			get;
			set;
		}
		public System.Collections.Generic.List<Msg.Formation> CrossDressFormation
		{
			get;
			set;
		}
		public Msg.PlayerCrossDress PlayerCrossDressInfo
		{
			get;
			set;
		}
		public Msg.RegressionActivity RegressionActivityInfo
		{
			get;
			set;
		}
		public Msg.RecallActivity RecallActivityInfo
		{
			get;
			set;
		}
		public Msg.MineInfo MineInfo
		{
			get;
			set;
		}
		public long CrossDressTime
		{
			get;
			set;
		}
		public Msg.FourSacrifices FourSacrifices
		{
			get;
			set;
		}
		/// <summary>
		/// A flat List&lt;int&gt;, not a Dictionary.
		/// </summary>
		public System.Collections.Generic.List<int> ActivityIsFriendMap
		{
			get;
			set;
		}
		/// <summary>
		/// Like every property here, this is a get/set auto-property with no validation, so any
		/// value can be assigned, including null for reference types.
		/// </summary>
		public Msg.SwearSacrificeInfo SwearSacrificeInfo
		{
			get;
			set;
		}

	}

}
