/*
 * Converts the large player-state message into and out of protocol buffer wire format. Every
 * public Deserialize overload ends in Read. Read first gives each repeated field an empty list if
 * it has none, then loops over keys until the byte limit or the end of the stream. Fields 1 to 15
 * have one-byte keys and are matched on the raw byte. Fields 16 to 125 have two-byte keys, so Read
 * decodes them with ProtocolParser.ReadKey and dispatches on the field number. Serialize writes
 * the fields in ascending number order, with each nested message behind a length prefix measured
 * in a scratch MemoryStream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pb = global::SilentOrbit.ProtocolBuffers;

namespace Msg {

  [global::System.Serializable]
  public partial class PlayerLoginGetInfoS2C {
    /// <summary>
    /// Fields 1 to 15 fit in a one-byte key, since the number times 8 plus the wire type stays
    /// below 128. Fields 16 and above need a two-byte varint key.
    /// </summary>
    public const int PlayerInfoFieldID = 1;
    public const int PlayerResFieldID = 2;
    public const int BuildingsFieldID = 3;
    public const int LeadersFieldID = 4;
    public const int TechnologyInfosFieldID = 5;
    public const int GiftInfosFieldID = 6;
    public const int EquipInfosFieldID = 7;
    public const int PveInfosFieldID = 8;
    /// <summary>
    /// Fields 9 to 11 are repeated integers. Each value travels under its own key, which is 72, 80
    /// or 88 (field times 8, wire type 0).
    /// </summary>
    public const int PassedTargetTaskFieldID = 9;
    public const int PassedDayTaskFieldID = 10;
    public const int PassedAchievementsTaskFieldID = 11;
    public const int TaskStateFieldID = 12;
    public const int AtkFormationFieldID = 13;
    public const int TournamentFormationFieldID = 14;
    public const int MallBuyInfoFieldID = 15;
    public const int SwearHeroInfoFieldID = 16;
    public const int MailsFieldID = 17;
    public const int SysMsgsFieldID = 18;
    public const int PartsFieldID = 19;
    public const int MaterialsFieldID = 20;
    public const int ChallengeActivityFieldID = 21;
    public const int TournamentInfoFieldID = 22;
    public const int ClassificationFieldID = 23;
    public const int ActivityFieldID = 24;
    /// <summary>
    /// Field 25 is the first singular nested message past the one-byte range. Its key 202 is
    /// followed by the continuation byte 1.
    /// </summary>
    public const int PlayerActivityFieldID = 25;
    public const int AttackBugyFieldID = 26;
    public const int TournamentBugyFieldID = 27;
    public const int FunctionsBuildsFieldID = 28;
    public const int BlockFunctionsBuildFieldID = 29;
    public const int ClearChalengeActivityFieldID = 30;
    public const int FamilyWarFieldID = 31;
    public const int SwearEquipInfoFieldID = 32;
    public const int FriendApplicantFieldID = 33;
    public const int FriendFieldID = 34;
    public const int GiveStrengthFieldID = 35;
    public const int CampaignBattleChapterIdFieldID = 36;
    public const int CampaignBattleLevelsFieldID = 37;
    public const int ApplicantFieldID = 38;
    public const int ClientCorpsUrlFieldID = 39;
    public const int InfiniteCityLevelFieldID = 40;
    public const int InfiniteCityResetCountFieldID = 41;
    public const int InfiniteCityPassLevelCountFieldID = 42;
    public const int InfiniteCityScoreFieldID = 43;
    public const int InfiniteCitysFieldID = 44;
    public const int InfiniteCityStarFieldID = 45;
    public const int LeadersBloodFieldID = 46;
    public const int InfiniteCityScoreGoodsFieldID = 47;
    public const int InfiniteCitySkillIdFieldID = 48;
    public const int LeadersOnBattleFieldID = 49;
    public const int FunctionsItemsFieldID = 50;
    public const int FriendPointBuyInfoFieldID = 51;
    public const int InfiniteCityRefreshTimeFieldID = 52;
    public const int CloseFunctionIdFieldID = 53;
    public const int InfiniteCityFriendsFieldID = 54;
    public const int InfiniteCityOpenTimeFieldID = 55;
    public const int InviteCodeFieldID = 56;
    public const int InviteCodePlayersFieldID = 57;
    public const int InviteCodeStatesFieldID = 58;
    public const int IsInvitedFieldID = 59;
    public const int InviteCodeOpenTimeFieldID = 60;
    public const int KamikiCardExchangeOpenTimeFieldID = 61;
    public const int KamikiCardExchangeEndTimeFieldID = 62;
    /// <summary>
    /// Field 63 holds the PlayerLeagueInfo message, whose own Read and Serialize are shown above.
    /// </summary>
    public const int PlayerleagueInfoFieldID = 63;
    public const int LeagueInfoFieldID = 64;
    public const int LeagueOpenTimeFieldID = 65;
    public const int LeagueWarOpenTimeFieldID = 66;
    public const int TalentInfosFieldID = 67;
    public const int SweepFarWarBoxLevelsFieldID = 68;
    public const int SpecialTaskTatesFieldID = 69;
    public const int SpecialTaskOpenTimeFieldID = 70;
    public const int InfiniteMaxLevelFieldID = 71;
    public const int CountryWarOpenTimeFieldID = 72;
    public const int CountryWarEndTimeFieldID = 73;
    public const int CountryWarSeasonNoFieldID = 74;
    public const int SysEventsFieldID = 75;
    public const int CountryWarBattlesFieldID = 76;
    public const int TimeZoneHoursFieldID = 77;
    public const int BindingTwitterRewardGetTimesFieldID = 78;
    public const int DailyFriendPointFieldID = 79;
    public const int MeAssistedFriendTimesFieldID = 80;
    public const int SevenGodsInfoFieldID = 81;
    public const int CollectExchangeInfoFieldID = 82;
    /// <summary>
    /// Field 83 is the only fixed-width field here. It is sent as wire type 5, meaning four raw
    /// bytes with no varint.
    /// </summary>
    public const int RechargeFieldID = 83;
    public const int SoulEquipCollectFieldID = 84;
    public const int PowerLevelFieldID = 85;
    public const int HeroLevelDayRewardGetFieldID = 86;
    public const int ZhitianKamikiOpenTimeFieldID = 87;
    public const int ZhitianKamikiEndTimeFieldID = 88;
    public const int WutianKamikiOpenTimeFieldID = 89;
    public const int WutianKamikiEndTimeFieldID = 90;
    public const int ShangshanKamikiOpenTimeFieldID = 91;
    public const int ShangshanKamikiEndTimeFieldID = 92;
    public const int StrangetChatModelsFieldID = 93;
    public const int ReadedLeagueChatIdFieldID = 94;
    public const int GemStonesFieldID = 95;
    public const int FacebookRewardCanGetFieldID = 96;
    public const int FacebookRewardGetTimesFieldID = 97;
    public const int IsFirstMonthCardRewardCanGetFieldID = 98;
    public const int IsFirstMonthCardRewardGetFieldID = 99;
    /// <summary>
    /// Field 100 as a string gives key value 802, written as the two bytes 162 and 6.
    /// </summary>
    public const int ChannelFieldID = 100;
    public const int GhostMonstersFieldID = 101;
    public const int SwearGhostMonsterInfoFieldID = 102;
    public const int ChristmasInfoFieldID = 103;
    public const int NewYearActivityTimeFieldID = 104;
    public const int ServerMaxCapaFieldID = 105;
    public const int TryAtkTournamentResultsFieldID = 106;
    public const int ShopsFieldID = 107;
    public const int HuanwuShopDefaultValue4FieldID = 108;
    public const int AnniversaryFieldID = 109;
    public const int AnniversaryTimeFieldID = 110;
    public const int LeaderStarActivityIndexsFieldID = 111;
    public const int ServerActivityTimeModuleFieldID = 112;
    public const int BingoFieldID = 113;
    public const int SoulCaliburInfosFieldID = 114;
    public const int SoulCaliburStepFieldID = 115;
    public const int LeagueWarWeekTimeNumFieldID = 116;
    public const int CrossDressFormationFieldID = 117;
    public const int PlayerCrossDressInfoFieldID = 118;
    public const int RegressionActivityInfoFieldID = 119;
    public const int RecallActivityInfoFieldID = 120;
    public const int MineInfoFieldID = 121;
    public const int CrossDressTimeFieldID = 122;
    public const int FourSacrificesFieldID = 123;
    public const int ActivityIsFriendMapFieldID = 124;
    /// <summary>
    /// The highest field, 125, gives key value 1002 for wire type 2. That still fits in two varint
    /// bytes, which hold key values up to 16383.
    /// </summary>
    public const int SwearSacrificeInfoFieldID = 125;

    /// <summary>
    /// Reads to the end of the stream into a fresh instance, so every list starts empty.
    /// </summary>
    public static PlayerLoginGetInfoS2C Deserialize(Stream stream) {
      PlayerLoginGetInfoS2C instance = new PlayerLoginGetInfoS2C();
      Deserialize(stream, instance);
      return instance;
    }

    /// <summary>
    /// Reads a varint length first and stops exactly that many bytes later, for use when this
    /// message is embedded in another.
    /// </summary>
    public static PlayerLoginGetInfoS2C DeserializeLengthDelimited(Stream stream) {
      PlayerLoginGetInfoS2C instance = new PlayerLoginGetInfoS2C();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// The caller supplies the byte count instead of a prefix, and the read must end exactly that
    /// many bytes from the current position.
    /// </summary>
    public static PlayerLoginGetInfoS2C DeserializeLength(Stream stream, int length) {
      PlayerLoginGetInfoS2C instance = new PlayerLoginGetInfoS2C();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    /// <summary>
    /// The whole array is one message, read from position 0 to its end with no limit.
    /// </summary>
    public static PlayerLoginGetInfoS2C Deserialize(byte[] buffer) {
      PlayerLoginGetInfoS2C instance = new PlayerLoginGetInfoS2C();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fields absent from the buffer keep the instance's earlier values, and lists that already
    /// exist receive appended elements.
    /// </summary>
    public static PlayerLoginGetInfoS2C Deserialize(byte[] buffer, PlayerLoginGetInfoS2C instance) {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// A limit of -1 tells Read that the end of the stream is the end of the message.
    /// </summary>
    public static PlayerLoginGetInfoS2C Deserialize(Stream stream, PlayerLoginGetInfoS2C instance) {
      return Read(stream, instance, -1);
    }

    public static PlayerLoginGetInfoS2C DeserializeLengthDelimited(Stream stream, PlayerLoginGetInfoS2C instance) {
      // A prefix of 40 read ending at position 2 gives an absolute limit of 42. The stream must
      // therefore support Position.
      long limit = pb::ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      return Read(stream, instance, limit);
    }

    public static PlayerLoginGetInfoS2C DeserializeLength(Stream stream, int length, PlayerLoginGetInfoS2C instance) {
      return Read(stream, instance, stream.Position + length);
    }

    /// <summary>
    /// Read fills the instance from keys in any order, so fields sent out of order or more than
    /// once are handled. For a singular scalar the last value wins, list elements accumulate, and
    /// nested messages merge.
    /// </summary>
    static PlayerLoginGetInfoS2C Read(Stream stream, PlayerLoginGetInfoS2C instance, long limit) {
      // Every repeated field gets a list before any key is read, so the Add calls below never meet
      // null. Lists that already exist are kept, which is why reading into a reused instance
      // appends rather than replaces.
      if (instance.Buildings == null)
        instance.Buildings = new List<BuildingInfo>();
      if (instance.Leaders == null)
        instance.Leaders = new List<LeaderInfo>();
      if (instance.TechnologyInfos == null)
        instance.TechnologyInfos = new List<TechnologyInfo>();
      if (instance.GiftInfos == null)
        instance.GiftInfos = new List<GiftInfo>();
      if (instance.EquipInfos == null)
        instance.EquipInfos = new List<Equip>();
      if (instance.PveInfos == null)
        instance.PveInfos = new List<PVE>();
      // The three task lists hold plain integers, decoded one varint per key.
      if (instance.PassedTargetTask == null)
        instance.PassedTargetTask = new List<int>();
      if (instance.PassedDayTask == null)
        instance.PassedDayTask = new List<int>();
      if (instance.PassedAchievementsTask == null)
        instance.PassedAchievementsTask = new List<int>();
      if (instance.AtkFormation == null)
        instance.AtkFormation = new List<Formation>();
      if (instance.TournamentFormation == null)
        instance.TournamentFormation = new List<Formation>();
      if (instance.MallBuyInfo == null)
        instance.MallBuyInfo = new List<StoreGoods>();
      if (instance.Mails == null)
        instance.Mails = new List<Mail>();
      if (instance.SysMsgs == null)
        instance.SysMsgs = new List<SysMessage>();
      if (instance.Parts == null)
        instance.Parts = new List<Part>();
      if (instance.Materials == null)
        instance.Materials = new List<Material>();
      if (instance.ChallengeActivity == null)
        instance.ChallengeActivity = new List<ChallengeActivity>();
      if (instance.Classification == null)
        instance.Classification = new List<ActivityClassification>();
      if (instance.Activity == null)
        instance.Activity = new List<Activity>();
      if (instance.AttackBugy == null)
        instance.AttackBugy = new List<Bugy>();
      if (instance.TournamentBugy == null)
        instance.TournamentBugy = new List<Bugy>();
      if (instance.FunctionsBuilds == null)
        instance.FunctionsBuilds = new List<FunctionsBuild>();
      if (instance.BlockFunctionsBuild == null)
        instance.BlockFunctionsBuild = new List<BlockFunctionsBuild>();
      if (instance.ClearChalengeActivity == null)
        instance.ClearChalengeActivity = new List<int>();
      if (instance.FriendApplicant == null)
        instance.FriendApplicant = new List<FriendApplicant>();
      if (instance.Friend == null)
        instance.Friend = new List<Friend>();
      if (instance.GiveStrength == null)
        instance.GiveStrength = new List<GiveStrength>();
      if (instance.CampaignBattleLevels == null)
        instance.CampaignBattleLevels = new List<CampaignBattleLevel>();
      // Applicant is another integer list, filled by field 38 in the two-byte key range.
      if (instance.Applicant == null)
        instance.Applicant = new List<int>();
      if (instance.LeadersBlood == null)
        instance.LeadersBlood = new List<InfiniteCityBattleLeader>();
      if (instance.InfiniteCityScoreGoods == null)
        instance.InfiniteCityScoreGoods = new List<ScoreGoods>();
      if (instance.LeadersOnBattle == null)
        instance.LeadersOnBattle = new List<InfiniteCityLeaderId>();
      if (instance.FunctionsItems == null)
        instance.FunctionsItems = new List<FunctionsItem>();
      if (instance.FriendPointBuyInfo == null)
        instance.FriendPointBuyInfo = new List<StoreGoods>();
      if (instance.CloseFunctionId == null)
        instance.CloseFunctionId = new List<int>();
      if (instance.InviteCodePlayers == null)
        instance.InviteCodePlayers = new List<InviteCodePlayerInfo>();
      if (instance.InviteCodeStates == null)
        instance.InviteCodeStates = new List<InviteCodeStateInfo>();
      if (instance.TalentInfos == null)
        instance.TalentInfos = new List<TalentInfo>();
      if (instance.SweepFarWarBoxLevels == null)
        instance.SweepFarWarBoxLevels = new List<SweepFarWarBoxModel>();
      if (instance.SpecialTaskTates == null)
        instance.SpecialTaskTates = new List<SpecialTaskState>();
      if (instance.SysEvents == null)
        instance.SysEvents = new List<SysEvent>();
      if (instance.CountryWarBattles == null)
        instance.CountryWarBattles = new List<CountryWarBattle>();
      if (instance.StrangetChatModels == null)
        instance.StrangetChatModels = new List<StrangerChatModel>();
      // ReadedLeagueChatId is the only list of 64-bit integers. Its values are cast from ulong to
      // long without truncation.
      if (instance.ReadedLeagueChatId == null)
        instance.ReadedLeagueChatId = new List<long>();
      if (instance.GemStones == null)
        instance.GemStones = new List<GemStone>();
      if (instance.GhostMonsters == null)
        instance.GhostMonsters = new List<GhostMonster>();
      if (instance.NewYearActivityTime == null)
        instance.NewYearActivityTime = new List<NewYearActivityTime>();
      if (instance.TryAtkTournamentResults == null)
        instance.TryAtkTournamentResults = new List<TryAtkTournamentResult>();
      if (instance.Shops == null)
        instance.Shops = new List<Shop>();
      if (instance.HuanwuShopDefaultValue4 == null)
        instance.HuanwuShopDefaultValue4 = new List<int>();
      if (instance.LeaderStarActivityIndexs == null)
        instance.LeaderStarActivityIndexs = new List<LeaderStarActivityIndexs>();
      if (instance.ServerActivityTimeModule == null)
        instance.ServerActivityTimeModule = new List<ServerActivityTimeModule>();
      if (instance.SoulCaliburInfos == null)
        instance.SoulCaliburInfos = new List<SoulCalibur>();
      if (instance.CrossDressFormation == null)
        instance.CrossDressFormation = new List<Formation>();
      // This is the last list created. Singular scalars, strings and nested messages are not
      // reset, so on a reused instance they keep old values unless the input carries them again.
      if (instance.ActivityIsFriendMap == null)
        instance.ActivityIsFriendMap = new List<int>();
      while (true)
      {
        // Reaching the limit exactly ends the message. Overshooting means a field read past the
        // declared length, which throws instead of silently consuming bytes of the enclosing
        // message.
        if (limit >= 0 && stream.Position >= limit)
        {
          if (stream.Position == limit)
            break;
          throw new InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        // With no limit, end of stream ends the message normally. Within a limit, it means the
        // data was shorter than declared.
        if (keyByte == -1) {
          if (limit >= 0)
            throw new EndOfStreamException();
          break;
        }
        // Matching the raw byte covers only one-byte keys, which are fields 1 to 15 with their
        // expected wire type. Every other byte goes to the default branch below.
        switch (keyByte) {
          case 10:
            // The first entry creates the PlayerInfo. Later entries, or an instance that already
            // has one, merge into the existing object rather than replace it.
            if (instance.PlayerInfo == null)
              instance.PlayerInfo = Msg.PlayerInfo.DeserializeLengthDelimited(stream);
            else
              Msg.PlayerInfo.DeserializeLengthDelimited(stream, instance.PlayerInfo);
            continue;
          case 18:
            if (instance.PlayerRes == null)
              instance.PlayerRes = Msg.PlayerRes.DeserializeLengthDelimited(stream);
            else
              Msg.PlayerRes.DeserializeLengthDelimited(stream, instance.PlayerRes);
            continue;
          case 26:
            // Each occurrence of key 26 appends one BuildingInfo, read behind its own length
            // prefix. An empty list on the wire simply means no such keys.
            instance.Buildings.Add(Msg.BuildingInfo.DeserializeLengthDelimited(stream));
            continue;
          case 34:
            instance.Leaders.Add(Msg.LeaderInfo.DeserializeLengthDelimited(stream));
            continue;
          case 42:
            instance.TechnologyInfos.Add(Msg.TechnologyInfo.DeserializeLengthDelimited(stream));
            continue;
          case 50:
            instance.GiftInfos.Add(Msg.GiftInfo.DeserializeLengthDelimited(stream));
            continue;
          case 58:
            instance.EquipInfos.Add(Msg.Equip.DeserializeLengthDelimited(stream));
            continue;
          case 66:
            instance.PveInfos.Add(Msg.PVE.DeserializeLengthDelimited(stream));
            continue;
          case 72:
            // Only the one-value-per-key varint form is matched for these integer fields. The cast
            // keeps the low 32 bits, so a sign-extended -1 comes back as -1.
            instance.PassedTargetTask.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          case 80:
            instance.PassedDayTask.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          case 88:
            instance.PassedAchievementsTask.Add((int)pb::ProtocolParser.ReadUInt64(stream));
            continue;
          case 98:
            // The TaskStateChangeS2C message is merged in the same way as PlayerInfo.
            if (instance.TaskState == null)
              instance.TaskState = Msg.TaskStateChangeS2C.DeserializeLengthDelimited(stream);
            else
              Msg.TaskStateChangeS2C.DeserializeLengthDelimited(stream, instance.TaskState);
            continue;
          case 106:
            // Keys 106 and 114 both carry Formation messages but fill separate lists: field 13
            // goes to AtkFormation and field 14 to TournamentFormation.
            instance.AtkFormation.Add(Msg.Formation.DeserializeLengthDelimited(stream));
            continue;
          case 114:
            instance.TournamentFormation.Add(Msg.Formation.DeserializeLengthDelimited(stream));
            continue;
          case 122:
            // Key 122, which is 15 times 8 plus 2, is the highest one-byte key.
            instance.MallBuyInfo.Add(Msg.StoreGoods.DeserializeLengthDelimited(stream));
            continue;
          default: {
            // ReadKey is given the byte already consumed and reads any continuation bytes. For
            // example, bytes 130 then 1 give (130 & 127) + 1 × 128 = 130, which is field 16 with
            // wire type 2.
            var key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
            // This switch looks only at the field number. A one-byte key for fields 1 to 15 with
            // another wire type also arrives here, matches no case, and is skipped.
            switch (key.Field) {
              // A field number of 0 cannot appear in valid data and is reported as stream
              // corruption.
              case 0:
                throw new Exception("Invalid field id: 0, something went wrong in the stream");
              case 16:
                // Fields 16, 22, 25, 31 and 32 are singular nested messages. Each is created on
                // first sight and merged into on later entries.
                if (instance.SwearHeroInfo == null)
                  instance.SwearHeroInfo = Msg.SwearInfo.DeserializeLengthDelimited(stream);
                else
                  Msg.SwearInfo.DeserializeLengthDelimited(stream, instance.SwearHeroInfo);
                continue;
              case 17:
                // Fields 17 to 21 each append one length-prefixed element per key to their list.
                instance.Mails.Add(Msg.Mail.DeserializeLengthDelimited(stream));
                continue;
              case 18:
                instance.SysMsgs.Add(Msg.SysMessage.DeserializeLengthDelimited(stream));
                continue;
              case 19:
                instance.Parts.Add(Msg.Part.DeserializeLengthDelimited(stream));
                continue;
              case 20:
                instance.Materials.Add(Msg.Material.DeserializeLengthDelimited(stream));
                continue;
              case 21:
                instance.ChallengeActivity.Add(Msg.ChallengeActivity.DeserializeLengthDelimited(stream));
                continue;
              case 22:
                if (instance.TournamentInfo == null)
                  instance.TournamentInfo = Msg.PlayerTournamentInfo.DeserializeLengthDelimited(stream);
                else
                  Msg.PlayerTournamentInfo.DeserializeLengthDelimited(stream, instance.TournamentInfo);
                continue;
              case 23:
                // Fields 23, 24 and 26 to 29 are further message lists. Fields 26 and 27 both use
                // the Bugy type but fill AttackBugy and TournamentBugy respectively.
                instance.Classification.Add(Msg.ActivityClassification.DeserializeLengthDelimited(stream));
                continue;
              case 24:
                instance.Activity.Add(Msg.Activity.DeserializeLengthDelimited(stream));
                continue;
              case 25:
                if (instance.PlayerActivity == null)
                  instance.PlayerActivity = Msg.PlayerActivity.DeserializeLengthDelimited(stream);
                else
                  Msg.PlayerActivity.DeserializeLengthDelimited(stream, instance.PlayerActivity);
                continue;
              case 26:
                instance.AttackBugy.Add(Msg.Bugy.DeserializeLengthDelimited(stream));
                continue;
              case 27:
                instance.TournamentBugy.Add(Msg.Bugy.DeserializeLengthDelimited(stream));
                continue;
              case 28:
                instance.FunctionsBuilds.Add(Msg.FunctionsBuild.DeserializeLengthDelimited(stream));
                continue;
              case 29:
                instance.BlockFunctionsBuild.Add(Msg.BlockFunctionsBuild.DeserializeLengthDelimited(stream));
                continue;
              case 30:
                // Field 30 is a list of integers read one varint per key, like fields 9 to 11 but
                // with a two-byte key.
                instance.ClearChalengeActivity.Add((int)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 31:
                if (instance.FamilyWar == null)
                  instance.FamilyWar = Msg.FamilyWar.DeserializeLengthDelimited(stream);
                else
                  Msg.FamilyWar.DeserializeLengthDelimited(stream, instance.FamilyWar);
                continue;
              case 32:
                if (instance.SwearEquipInfo == null)
                  instance.SwearEquipInfo = Msg.SwearEquipInfo.DeserializeLengthDelimited(stream);
                else
                  Msg.SwearEquipInfo.DeserializeLengthDelimited(stream, instance.SwearEquipInfo);
                continue;
              case 33:
                instance.FriendApplicant.Add(Msg.FriendApplicant.DeserializeLengthDelimited(stream));
                continue;
              case 34:
                instance.Friend.Add(Msg.Friend.DeserializeLengthDelimited(stream));
                continue;
              case 35:
                instance.GiveStrength.Add(Msg.GiveStrength.DeserializeLengthDelimited(stream));
                continue;
              case 36:
                // A singular integer, where the last occurrence in the input wins.
                instance.CampaignBattleChapterId = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 37:
                instance.CampaignBattleLevels.Add(Msg.CampaignBattleLevel.DeserializeLengthDelimited(stream));
                continue;
              case 38:
                instance.Applicant.Add((int)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 39:
                // Strings are read from a length prefix followed by UTF-8 bytes. An empty string
                // arrives as length 0.
                instance.ClientCorpsUrl = pb::ProtocolParser.ReadString(stream);
                continue;
              case 40:
                // Fields 40 to 43, 45 and 48 are singular integers, each cast from the 64-bit
                // varint by keeping the low 32 bits.
                instance.InfiniteCityLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 41:
                instance.InfiniteCityResetCount = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 42:
                instance.InfiniteCityPassLevelCount = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 43:
                instance.InfiniteCityScore = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 44:
                // InfiniteCitys holds a single InfiniteCity message, merged like the other
                // singular nested fields.
                if (instance.InfiniteCitys == null)
                  instance.InfiniteCitys = Msg.InfiniteCity.DeserializeLengthDelimited(stream);
                else
                  Msg.InfiniteCity.DeserializeLengthDelimited(stream, instance.InfiniteCitys);
                continue;
              case 45:
                instance.InfiniteCityStar = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 46:
                // Fields 46, 47 and 49 to 51 are message lists. Field 51 reuses StoreGoods, the
                // same element type as MallBuyInfo.
                instance.LeadersBlood.Add(Msg.InfiniteCityBattleLeader.DeserializeLengthDelimited(stream));
                continue;
              case 47:
                instance.InfiniteCityScoreGoods.Add(Msg.ScoreGoods.DeserializeLengthDelimited(stream));
                continue;
              case 48:
                instance.InfiniteCitySkillId = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 49:
                instance.LeadersOnBattle.Add(Msg.InfiniteCityLeaderId.DeserializeLengthDelimited(stream));
                continue;
              case 50:
                instance.FunctionsItems.Add(Msg.FunctionsItem.DeserializeLengthDelimited(stream));
                continue;
              case 51:
                instance.FriendPointBuyInfo.Add(Msg.StoreGoods.DeserializeLengthDelimited(stream));
                continue;
              case 52:
                // Fields read with a long cast keep the full 64 bits, so values above the int
                // range survive.
                instance.InfiniteCityRefreshTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 53:
                // Field 53 is a list of integers, one varint per key.
                instance.CloseFunctionId.Add((int)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 54:
                instance.InfiniteCityFriends = pb::ProtocolParser.ReadString(stream);
                continue;
              case 55:
                instance.InfiniteCityOpenTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 56:
                // InviteCode and InfiniteCityFriends (field 54) are plain strings. When absent
                // they stay at their previous value, which is null on a fresh instance.
                instance.InviteCode = pb::ProtocolParser.ReadString(stream);
                continue;
              case 57:
                instance.InviteCodePlayers.Add(Msg.InviteCodePlayerInfo.DeserializeLengthDelimited(stream));
                continue;
              case 58:
                instance.InviteCodeStates.Add(Msg.InviteCodeStateInfo.DeserializeLengthDelimited(stream));
                continue;
              case 59:
                // IsInvited is carried as an integer varint, not through ReadBool.
                instance.IsInvited = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 60:
                instance.InviteCodeOpenTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 61:
                instance.KamikiCardExchangeOpenTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 62:
                instance.KamikiCardExchangeEndTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 63:
                // The PlayerLeagueInfo merge call appends any invites to the invite list of an
                // existing PlayerleagueInfo instead of replacing them.
                if (instance.PlayerleagueInfo == null)
                  instance.PlayerleagueInfo = Msg.PlayerLeagueInfo.DeserializeLengthDelimited(stream);
                else
                  Msg.PlayerLeagueInfo.DeserializeLengthDelimited(stream, instance.PlayerleagueInfo);
                continue;
              case 64:
                if (instance.LeagueInfo == null)
                  instance.LeagueInfo = Msg.LeagueInfo.DeserializeLengthDelimited(stream);
                else
                  Msg.LeagueInfo.DeserializeLengthDelimited(stream, instance.LeagueInfo);
                continue;
              case 65:
                // Fields 65, 66, 70, 72 and 73 are 64-bit values read with the full-width long
                // cast.
                instance.LeagueOpenTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 66:
                instance.LeagueWarOpenTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 67:
                // Fields 67 to 69 are message lists, each appending one element per key.
                instance.TalentInfos.Add(Msg.TalentInfo.DeserializeLengthDelimited(stream));
                continue;
              case 68:
                instance.SweepFarWarBoxLevels.Add(Msg.SweepFarWarBoxModel.DeserializeLengthDelimited(stream));
                continue;
              case 69:
                instance.SpecialTaskTates.Add(Msg.SpecialTaskState.DeserializeLengthDelimited(stream));
                continue;
              case 70:
                instance.SpecialTaskOpenTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 71:
                instance.InfiniteMaxLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 72:
                instance.CountryWarOpenTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 73:
                instance.CountryWarEndTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 74:
                instance.CountryWarSeasonNo = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 75:
                // SysEvents and CountryWarBattles (fields 75 and 76) append one nested message per
                // key.
                instance.SysEvents.Add(Msg.SysEvent.DeserializeLengthDelimited(stream));
                continue;
              case 76:
                instance.CountryWarBattles.Add(Msg.CountryWarBattle.DeserializeLengthDelimited(stream));
                continue;
              case 77:
                // A negative value such as -5 arrives as a sign-extended ten-byte varint. Keeping
                // the low 32 bits restores -5.
                instance.TimeZoneHours = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 78:
                instance.BindingTwitterRewardGetTimes = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 79:
                instance.DailyFriendPoint = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 80:
                instance.MeAssistedFriendTimes = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 81:
                // Fields 81, 82 and 84 hold message types whose names end in S2CPush. They are
                // merged here like any other singular nested field.
                if (instance.SevenGodsInfo == null)
                  instance.SevenGodsInfo = Msg.SeverGodsInfoS2CPush.DeserializeLengthDelimited(stream);
                else
                  Msg.SeverGodsInfoS2CPush.DeserializeLengthDelimited(stream, instance.SevenGodsInfo);
                continue;
              case 82:
                if (instance.CollectExchangeInfo == null)
                  instance.CollectExchangeInfo = Msg.CollectExchangeInfoS2CPush.DeserializeLengthDelimited(stream);
                else
                  Msg.CollectExchangeInfoS2CPush.DeserializeLengthDelimited(stream, instance.CollectExchangeInfo);
                continue;
              case 83:
                // Field 83 is fixed32, so exactly four bytes follow the key with no varint.
                // BinaryReader.ReadSingle reads them as a little-endian float.
                instance.Recharge = new BinaryReader(stream).ReadSingle();
                continue;
              case 84:
                if (instance.SoulEquipCollect == null)
                  instance.SoulEquipCollect = Msg.SoulEquipCollectS2CPush.DeserializeLengthDelimited(stream);
                else
                  Msg.SoulEquipCollectS2CPush.DeserializeLengthDelimited(stream, instance.SoulEquipCollect);
                continue;
              case 85:
                instance.PowerLevel = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 86:
                // Booleans come from a varint, where nonzero reads as true.
                instance.HeroLevelDayRewardGet = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 87:
                // Fields 87 to 92 carry their opening and ending times as strings, unlike the
                // varint time fields elsewhere in this message.
                instance.ZhitianKamikiOpenTime = pb::ProtocolParser.ReadString(stream);
                continue;
              case 88:
                instance.ZhitianKamikiEndTime = pb::ProtocolParser.ReadString(stream);
                continue;
              case 89:
                instance.WutianKamikiOpenTime = pb::ProtocolParser.ReadString(stream);
                continue;
              case 90:
                instance.WutianKamikiEndTime = pb::ProtocolParser.ReadString(stream);
                continue;
              case 91:
                instance.ShangshanKamikiOpenTime = pb::ProtocolParser.ReadString(stream);
                continue;
              case 92:
                instance.ShangshanKamikiEndTime = pb::ProtocolParser.ReadString(stream);
                continue;
              case 93:
                instance.StrangetChatModels.Add(Msg.StrangerChatModel.DeserializeLengthDelimited(stream));
                continue;
              case 94:
                // Field 94 adds one 64-bit value per key, keeping all 64 bits through the long
                // cast.
                instance.ReadedLeagueChatId.Add((long)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 95:
                instance.GemStones.Add(Msg.GemStone.DeserializeLengthDelimited(stream));
                continue;
              case 96:
                // Fields 96, 98 and 99 are booleans, and field 97 is an integer count.
                instance.FacebookRewardCanGet = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 97:
                instance.FacebookRewardGetTimes = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 98:
                instance.IsFirstMonthCardRewardCanGet = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 99:
                instance.IsFirstMonthCardRewardGet = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 100:
                // Channel is a singular string, and a later occurrence overwrites an earlier one.
                instance.Channel = pb::ProtocolParser.ReadString(stream);
                continue;
              case 101:
                instance.GhostMonsters.Add(Msg.GhostMonster.DeserializeLengthDelimited(stream));
                continue;
              case 102:
                if (instance.SwearGhostMonsterInfo == null)
                  instance.SwearGhostMonsterInfo = Msg.SwearGhostMonsterInfo.DeserializeLengthDelimited(stream);
                else
                  Msg.SwearGhostMonsterInfo.DeserializeLengthDelimited(stream, instance.SwearGhostMonsterInfo);
                continue;
              case 103:
                if (instance.ChristmasInfo == null)
                  instance.ChristmasInfo = Msg.Christmas.DeserializeLengthDelimited(stream);
                else
                  Msg.Christmas.DeserializeLengthDelimited(stream, instance.ChristmasInfo);
                continue;
              case 104:
                instance.NewYearActivityTime.Add(Msg.NewYearActivityTime.DeserializeLengthDelimited(stream));
                continue;
              case 105:
                // Fields 102, 103 and 105 are singular nested messages. Field 105 uses the
                // ProtoHashInt2String type.
                if (instance.ServerMaxCapa == null)
                  instance.ServerMaxCapa = Msg.ProtoHashInt2String.DeserializeLengthDelimited(stream);
                else
                  Msg.ProtoHashInt2String.DeserializeLengthDelimited(stream, instance.ServerMaxCapa);
                continue;
              case 106:
                instance.TryAtkTournamentResults.Add(Msg.TryAtkTournamentResult.DeserializeLengthDelimited(stream));
                continue;
              case 107:
                instance.Shops.Add(Msg.Shop.DeserializeLengthDelimited(stream));
                continue;
              case 108:
                // Field 108 is an integer list read one varint per key.
                instance.HuanwuShopDefaultValue4.Add((int)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 109:
                // Anniversary and AnniversaryTime (fields 109 and 110) are separate singular
                // messages, each merged on repeat.
                if (instance.Anniversary == null)
                  instance.Anniversary = Msg.Anniversary.DeserializeLengthDelimited(stream);
                else
                  Msg.Anniversary.DeserializeLengthDelimited(stream, instance.Anniversary);
                continue;
              case 110:
                if (instance.AnniversaryTime == null)
                  instance.AnniversaryTime = Msg.AnniversaryTime.DeserializeLengthDelimited(stream);
                else
                  Msg.AnniversaryTime.DeserializeLengthDelimited(stream, instance.AnniversaryTime);
                continue;
              case 111:
                instance.LeaderStarActivityIndexs.Add(Msg.LeaderStarActivityIndexs.DeserializeLengthDelimited(stream));
                continue;
              case 112:
                instance.ServerActivityTimeModule.Add(Msg.ServerActivityTimeModule.DeserializeLengthDelimited(stream));
                continue;
              case 113:
                // The property is named Bingo, but its message type is BinGo.
                if (instance.Bingo == null)
                  instance.Bingo = Msg.BinGo.DeserializeLengthDelimited(stream);
                else
                  Msg.BinGo.DeserializeLengthDelimited(stream, instance.Bingo);
                continue;
              case 114:
                instance.SoulCaliburInfos.Add(Msg.SoulCalibur.DeserializeLengthDelimited(stream));
                continue;
              case 115:
                // SoulCaliburStep is a boolean, while the neighbouring field 116 is an integer.
                instance.SoulCaliburStep = pb::ProtocolParser.ReadBool(stream);
                continue;
              case 116:
                instance.LeagueWarWeekTimeNum = (int)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 117:
                // Field 117 is a third Formation list, kept apart from the fields 13 and 14 lists
                // by its field number.
                instance.CrossDressFormation.Add(Msg.Formation.DeserializeLengthDelimited(stream));
                continue;
              case 118:
                if (instance.PlayerCrossDressInfo == null)
                  instance.PlayerCrossDressInfo = Msg.PlayerCrossDress.DeserializeLengthDelimited(stream);
                else
                  Msg.PlayerCrossDress.DeserializeLengthDelimited(stream, instance.PlayerCrossDressInfo);
                continue;
              case 119:
                if (instance.RegressionActivityInfo == null)
                  instance.RegressionActivityInfo = Msg.RegressionActivity.DeserializeLengthDelimited(stream);
                else
                  Msg.RegressionActivity.DeserializeLengthDelimited(stream, instance.RegressionActivityInfo);
                continue;
              case 120:
                if (instance.RecallActivityInfo == null)
                  instance.RecallActivityInfo = Msg.RecallActivity.DeserializeLengthDelimited(stream);
                else
                  Msg.RecallActivity.DeserializeLengthDelimited(stream, instance.RecallActivityInfo);
                continue;
              case 121:
                if (instance.MineInfo == null)
                  instance.MineInfo = Msg.MineInfo.DeserializeLengthDelimited(stream);
                else
                  Msg.MineInfo.DeserializeLengthDelimited(stream, instance.MineInfo);
                continue;
              case 122:
                // CrossDressTime keeps all 64 bits through the long cast.
                instance.CrossDressTime = (long)pb::ProtocolParser.ReadUInt64(stream);
                continue;
              case 123:
                if (instance.FourSacrifices == null)
                  instance.FourSacrifices = Msg.FourSacrifices.DeserializeLengthDelimited(stream);
                else
                  Msg.FourSacrifices.DeserializeLengthDelimited(stream, instance.FourSacrifices);
                continue;
              case 124:
                // Field 124 is an integer list read one varint per key.
                instance.ActivityIsFriendMap.Add((int)pb::ProtocolParser.ReadUInt64(stream));
                continue;
              case 125:
                // Field 125 is the highest field number this reader knows.
                if (instance.SwearSacrificeInfo == null)
                  instance.SwearSacrificeInfo = Msg.SwearSacrificeInfo.DeserializeLengthDelimited(stream);
                else
                  Msg.SwearSacrificeInfo.DeserializeLengthDelimited(stream, instance.SwearSacrificeInfo);
                continue;
              default:
                // Unknown field numbers are skipped according to their wire type, so newer senders
                // can add fields without breaking this reader.
                pb::ProtocolParser.SkipKey(stream, key);
                continue;
            }
          }
        }
      }
      return instance;
    }

    /// <summary>
    /// Fields are written in ascending number order. Nested messages, strings and lists are written
    /// only when not null, while every singular number and boolean is written even when zero or
    /// false. Each key is the varint of the field number times 8 plus the wire type, emitted as
    /// literal bytes.
    /// </summary>
    public static void Serialize(Stream stream, PlayerLoginGetInfoS2C instance) {
      if (instance.PlayerInfo != null) {
        stream.WriteByte(10);
        // The nested message is serialized into a scratch stream first, because its length must
        // precede its bytes. Only length bytes of GetBuffer, which may have spare capacity, are
        // copied out.
        using (var msField = new MemoryStream()) {
          Msg.PlayerInfo.Serialize(msField, instance.PlayerInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.PlayerRes != null) {
        stream.WriteByte(18);
        using (var msField = new MemoryStream()) {
          Msg.PlayerRes.Serialize(msField, instance.PlayerRes);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.Buildings != null) {
        // A repeated message gets its key once per element. A null list and an empty list both
        // produce no bytes.
        foreach (var element in instance.Buildings) {
          stream.WriteByte(26);
          using (var msElement = new MemoryStream()) {
            Msg.BuildingInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.Leaders != null) {
        foreach (var element in instance.Leaders) {
          stream.WriteByte(34);
          using (var msElement = new MemoryStream()) {
            Msg.LeaderInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.TechnologyInfos != null) {
        foreach (var element in instance.TechnologyInfos) {
          stream.WriteByte(42);
          using (var msElement = new MemoryStream()) {
            Msg.TechnologyInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.GiftInfos != null) {
        foreach (var element in instance.GiftInfos) {
          stream.WriteByte(50);
          using (var msElement = new MemoryStream()) {
            Msg.GiftInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.EquipInfos != null) {
        foreach (var element in instance.EquipInfos) {
          stream.WriteByte(58);
          using (var msElement = new MemoryStream()) {
            Msg.Equip.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.PveInfos != null) {
        foreach (var element in instance.PveInfos) {
          stream.WriteByte(66);
          using (var msElement = new MemoryStream()) {
            Msg.PVE.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.PassedTargetTask != null) {
        // Each integer element gets its own key, with no packing. A negative element is
        // sign-extended to 64 bits and so takes ten varint bytes.
        foreach (var element in instance.PassedTargetTask) {
          stream.WriteByte(72);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.PassedDayTask != null) {
        foreach (var element in instance.PassedDayTask) {
          stream.WriteByte(80);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.PassedAchievementsTask != null) {
        foreach (var element in instance.PassedAchievementsTask) {
          stream.WriteByte(88);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      // Key 98 is field 12 times 8 plus wire type 2.
      if (instance.TaskState != null) {
        stream.WriteByte(98);
        using (var msField = new MemoryStream()) {
          Msg.TaskStateChangeS2C.Serialize(msField, instance.TaskState);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.AtkFormation != null) {
        foreach (var element in instance.AtkFormation) {
          stream.WriteByte(106);
          using (var msElement = new MemoryStream()) {
            Msg.Formation.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.TournamentFormation != null) {
        foreach (var element in instance.TournamentFormation) {
          stream.WriteByte(114);
          using (var msElement = new MemoryStream()) {
            Msg.Formation.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // MallBuyInfo uses key 122, the last key that fits in one byte.
      if (instance.MallBuyInfo != null) {
        foreach (var element in instance.MallBuyInfo) {
          stream.WriteByte(122);
          using (var msElement = new MemoryStream()) {
            Msg.StoreGoods.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SwearHeroInfo != null) {
        // From field 16 on, keys need two bytes. Field 16 with wire type 2 is 130, written as 130
        // (the low seven bits 2 plus the continuation flag 128) and then 1 (130 shifted right by
        // 7).
        stream.WriteByte(130);
        stream.WriteByte(1);
        using (var msField = new MemoryStream()) {
          Msg.SwearInfo.Serialize(msField, instance.SwearHeroInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.Mails != null) {
        foreach (var element in instance.Mails) {
          // Field 17 with wire type 2 is 138, split into the bytes 138 and 1.
          stream.WriteByte(138);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.Mail.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SysMsgs != null) {
        foreach (var element in instance.SysMsgs) {
          stream.WriteByte(146);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.SysMessage.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.Parts != null) {
        foreach (var element in instance.Parts) {
          stream.WriteByte(154);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.Part.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.Materials != null) {
        foreach (var element in instance.Materials) {
          stream.WriteByte(162);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.Material.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.ChallengeActivity != null) {
        foreach (var element in instance.ChallengeActivity) {
          stream.WriteByte(170);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.ChallengeActivity.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.TournamentInfo != null) {
        // Field 22 with wire type 2 is 178, written as the bytes 178 and 1.
        stream.WriteByte(178);
        stream.WriteByte(1);
        using (var msField = new MemoryStream()) {
          Msg.PlayerTournamentInfo.Serialize(msField, instance.TournamentInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.Classification != null) {
        foreach (var element in instance.Classification) {
          stream.WriteByte(186);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.ActivityClassification.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.Activity != null) {
        foreach (var element in instance.Activity) {
          stream.WriteByte(194);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.Activity.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.PlayerActivity != null) {
        stream.WriteByte(202);
        stream.WriteByte(1);
        using (var msField = new MemoryStream()) {
          Msg.PlayerActivity.Serialize(msField, instance.PlayerActivity);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.AttackBugy != null) {
        foreach (var element in instance.AttackBugy) {
          stream.WriteByte(210);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.Bugy.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.TournamentBugy != null) {
        foreach (var element in instance.TournamentBugy) {
          stream.WriteByte(218);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.Bugy.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.FunctionsBuilds != null) {
        foreach (var element in instance.FunctionsBuilds) {
          stream.WriteByte(226);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.FunctionsBuild.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.BlockFunctionsBuild != null) {
        foreach (var element in instance.BlockFunctionsBuild) {
          stream.WriteByte(234);
          stream.WriteByte(1);
          using (var msElement = new MemoryStream()) {
            Msg.BlockFunctionsBuild.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.ClearChalengeActivity != null) {
        foreach (var element in instance.ClearChalengeActivity) {
          // Field 30 with wire type 0 is 240, written as the bytes 240 and 1. One key pair is
          // written per list element.
          stream.WriteByte(240);
          stream.WriteByte(1);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.FamilyWar != null) {
        // Field 31 with wire type 2 is 250, the largest key whose second byte is 1.
        stream.WriteByte(250);
        stream.WriteByte(1);
        using (var msField = new MemoryStream()) {
          Msg.FamilyWar.Serialize(msField, instance.FamilyWar);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.SwearEquipInfo != null) {
        // Field 32 with wire type 2 is 258. Its bytes are 130 (258 & 127 = 2, plus 128) and 2 (258
        // >> 7).
        stream.WriteByte(130);
        stream.WriteByte(2);
        using (var msField = new MemoryStream()) {
          Msg.SwearEquipInfo.Serialize(msField, instance.SwearEquipInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.FriendApplicant != null) {
        foreach (var element in instance.FriendApplicant) {
          stream.WriteByte(138);
          stream.WriteByte(2);
          using (var msElement = new MemoryStream()) {
            Msg.FriendApplicant.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.Friend != null) {
        foreach (var element in instance.Friend) {
          stream.WriteByte(146);
          stream.WriteByte(2);
          using (var msElement = new MemoryStream()) {
            Msg.Friend.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.GiveStrength != null) {
        foreach (var element in instance.GiveStrength) {
          stream.WriteByte(154);
          stream.WriteByte(2);
          using (var msElement = new MemoryStream()) {
            Msg.GiveStrength.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // CampaignBattleChapterId is written even when zero. Field 36 with wire type 0 gives key
      // 288, split into the bytes 160 and 2.
      stream.WriteByte(160);
      stream.WriteByte(2);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CampaignBattleChapterId);
      if (instance.CampaignBattleLevels != null) {
        foreach (var element in instance.CampaignBattleLevels) {
          stream.WriteByte(170);
          stream.WriteByte(2);
          using (var msElement = new MemoryStream()) {
            Msg.CampaignBattleLevel.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.Applicant != null) {
        foreach (var element in instance.Applicant) {
          stream.WriteByte(176);
          stream.WriteByte(2);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      // A null ClientCorpsUrl is left out, and an empty one is written with length 0.
      if (instance.ClientCorpsUrl != null) {
        stream.WriteByte(186);
        stream.WriteByte(2);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ClientCorpsUrl));
      }
      // Fields 40 to 43 are always written, each as a key pair followed by a varint.
      stream.WriteByte(192);
      stream.WriteByte(2);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InfiniteCityLevel);
      stream.WriteByte(200);
      stream.WriteByte(2);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InfiniteCityResetCount);
      stream.WriteByte(208);
      stream.WriteByte(2);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InfiniteCityPassLevelCount);
      stream.WriteByte(216);
      stream.WriteByte(2);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InfiniteCityScore);
      // Field 44 with wire type 2 gives key 354, split into the bytes 226 and 2.
      if (instance.InfiniteCitys != null) {
        stream.WriteByte(226);
        stream.WriteByte(2);
        using (var msField = new MemoryStream()) {
          Msg.InfiniteCity.Serialize(msField, instance.InfiniteCitys);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      stream.WriteByte(232);
      stream.WriteByte(2);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InfiniteCityStar);
      if (instance.LeadersBlood != null) {
        foreach (var element in instance.LeadersBlood) {
          stream.WriteByte(242);
          stream.WriteByte(2);
          using (var msElement = new MemoryStream()) {
            Msg.InfiniteCityBattleLeader.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.InfiniteCityScoreGoods != null) {
        foreach (var element in instance.InfiniteCityScoreGoods) {
          stream.WriteByte(250);
          stream.WriteByte(2);
          using (var msElement = new MemoryStream()) {
            Msg.ScoreGoods.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // Field 48 with wire type 0 gives key 384, exactly 3 × 128, so the bytes are 128 and 3.
      stream.WriteByte(128);
      stream.WriteByte(3);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InfiniteCitySkillId);
      if (instance.LeadersOnBattle != null) {
        foreach (var element in instance.LeadersOnBattle) {
          stream.WriteByte(138);
          stream.WriteByte(3);
          using (var msElement = new MemoryStream()) {
            Msg.InfiniteCityLeaderId.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.FunctionsItems != null) {
        foreach (var element in instance.FunctionsItems) {
          stream.WriteByte(146);
          stream.WriteByte(3);
          using (var msElement = new MemoryStream()) {
            Msg.FunctionsItem.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.FriendPointBuyInfo != null) {
        foreach (var element in instance.FriendPointBuyInfo) {
          stream.WriteByte(154);
          stream.WriteByte(3);
          using (var msElement = new MemoryStream()) {
            Msg.StoreGoods.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // A 64-bit time is cast to ulong and written as a varint. A negative value would take ten
      // bytes.
      stream.WriteByte(160);
      stream.WriteByte(3);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InfiniteCityRefreshTime);
      if (instance.CloseFunctionId != null) {
        foreach (var element in instance.CloseFunctionId) {
          stream.WriteByte(168);
          stream.WriteByte(3);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      // A null InfiniteCityFriends string is left out, so the reader keeps its previous value.
      if (instance.InfiniteCityFriends != null) {
        stream.WriteByte(178);
        stream.WriteByte(3);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.InfiniteCityFriends));
      }
      stream.WriteByte(184);
      stream.WriteByte(3);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InfiniteCityOpenTime);
      if (instance.InviteCode != null) {
        stream.WriteByte(194);
        stream.WriteByte(3);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.InviteCode));
      }
      if (instance.InviteCodePlayers != null) {
        foreach (var element in instance.InviteCodePlayers) {
          stream.WriteByte(202);
          stream.WriteByte(3);
          using (var msElement = new MemoryStream()) {
            Msg.InviteCodePlayerInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.InviteCodeStates != null) {
        foreach (var element in instance.InviteCodeStates) {
          stream.WriteByte(210);
          stream.WriteByte(3);
          using (var msElement = new MemoryStream()) {
            Msg.InviteCodeStateInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // Fields 59 to 62 are always written, so a zero IsInvited or a zero time still appears on
      // the wire.
      stream.WriteByte(216);
      stream.WriteByte(3);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.IsInvited);
      stream.WriteByte(224);
      stream.WriteByte(3);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InviteCodeOpenTime);
      stream.WriteByte(232);
      stream.WriteByte(3);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.KamikiCardExchangeOpenTime);
      stream.WriteByte(240);
      stream.WriteByte(3);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.KamikiCardExchangeEndTime);
      // PlayerLeagueInfo.Serialize always writes its three number fields, so this nested length is
      // at least 6. Field 63 with wire type 2 gives key 506, split into the bytes 250 and 3.
      if (instance.PlayerleagueInfo != null) {
        stream.WriteByte(250);
        stream.WriteByte(3);
        using (var msField = new MemoryStream()) {
          Msg.PlayerLeagueInfo.Serialize(msField, instance.PlayerleagueInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.LeagueInfo != null) {
        // Field 64 with wire type 2 gives key 514, split into the bytes 130 and 4.
        stream.WriteByte(130);
        stream.WriteByte(4);
        using (var msField = new MemoryStream()) {
          Msg.LeagueInfo.Serialize(msField, instance.LeagueInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // LeagueOpenTime and LeagueWarOpenTime are always written, as 64-bit varints.
      stream.WriteByte(136);
      stream.WriteByte(4);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeagueOpenTime);
      stream.WriteByte(144);
      stream.WriteByte(4);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeagueWarOpenTime);
      if (instance.TalentInfos != null) {
        foreach (var element in instance.TalentInfos) {
          stream.WriteByte(154);
          stream.WriteByte(4);
          using (var msElement = new MemoryStream()) {
            Msg.TalentInfo.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SweepFarWarBoxLevels != null) {
        foreach (var element in instance.SweepFarWarBoxLevels) {
          stream.WriteByte(162);
          stream.WriteByte(4);
          using (var msElement = new MemoryStream()) {
            Msg.SweepFarWarBoxModel.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SpecialTaskTates != null) {
        foreach (var element in instance.SpecialTaskTates) {
          stream.WriteByte(170);
          stream.WriteByte(4);
          using (var msElement = new MemoryStream()) {
            Msg.SpecialTaskState.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // Fields 70 and 72 to 74 are always written. Field 71 between them is the integer
      // InfiniteMaxLevel.
      stream.WriteByte(176);
      stream.WriteByte(4);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.SpecialTaskOpenTime);
      stream.WriteByte(184);
      stream.WriteByte(4);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.InfiniteMaxLevel);
      stream.WriteByte(192);
      stream.WriteByte(4);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarOpenTime);
      stream.WriteByte(200);
      stream.WriteByte(4);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarEndTime);
      stream.WriteByte(208);
      stream.WriteByte(4);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CountryWarSeasonNo);
      if (instance.SysEvents != null) {
        foreach (var element in instance.SysEvents) {
          stream.WriteByte(218);
          stream.WriteByte(4);
          using (var msElement = new MemoryStream()) {
            Msg.SysEvent.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.CountryWarBattles != null) {
        foreach (var element in instance.CountryWarBattles) {
          stream.WriteByte(226);
          stream.WriteByte(4);
          using (var msElement = new MemoryStream()) {
            Msg.CountryWarBattle.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // TimeZoneHours is sign-extended when negative. For example, -8 becomes a ten-byte varint
      // that Read casts back to -8.
      stream.WriteByte(232);
      stream.WriteByte(4);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.TimeZoneHours);
      stream.WriteByte(240);
      stream.WriteByte(4);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.BindingTwitterRewardGetTimes);
      stream.WriteByte(248);
      stream.WriteByte(4);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.DailyFriendPoint);
      // Field 80 with wire type 0 gives key 640, exactly 5 × 128, so the bytes are 128 and 5.
      stream.WriteByte(128);
      stream.WriteByte(5);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MeAssistedFriendTimes);
      if (instance.SevenGodsInfo != null) {
        stream.WriteByte(138);
        stream.WriteByte(5);
        using (var msField = new MemoryStream()) {
          Msg.SeverGodsInfoS2CPush.Serialize(msField, instance.SevenGodsInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.CollectExchangeInfo != null) {
        stream.WriteByte(146);
        stream.WriteByte(5);
        using (var msField = new MemoryStream()) {
          Msg.CollectExchangeInfoS2CPush.Serialize(msField, instance.CollectExchangeInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // Field 83 with wire type 5 gives key 669, split into the bytes 157 and 5. Exactly four
      // bytes of the float follow, with no length prefix.
      stream.WriteByte(157);
      stream.WriteByte(5);
      stream.Write(BitConverter.GetBytes(instance.Recharge), 0, 4);
      if (instance.SoulEquipCollect != null) {
        stream.WriteByte(162);
        stream.WriteByte(5);
        using (var msField = new MemoryStream()) {
          Msg.SoulEquipCollectS2CPush.Serialize(msField, instance.SoulEquipCollect);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      stream.WriteByte(168);
      stream.WriteByte(5);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PowerLevel);
      stream.WriteByte(176);
      stream.WriteByte(5);
      // Booleans are written as a varint even when false, so key 176, 5 is always present.
      pb::ProtocolParser.WriteBool(stream, instance.HeroLevelDayRewardGet);
      // Fields 87 to 92 are strings, each left out when null.
      if (instance.ZhitianKamikiOpenTime != null) {
        stream.WriteByte(186);
        stream.WriteByte(5);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ZhitianKamikiOpenTime));
      }
      if (instance.ZhitianKamikiEndTime != null) {
        stream.WriteByte(194);
        stream.WriteByte(5);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ZhitianKamikiEndTime));
      }
      if (instance.WutianKamikiOpenTime != null) {
        stream.WriteByte(202);
        stream.WriteByte(5);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.WutianKamikiOpenTime));
      }
      if (instance.WutianKamikiEndTime != null) {
        stream.WriteByte(210);
        stream.WriteByte(5);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.WutianKamikiEndTime));
      }
      if (instance.ShangshanKamikiOpenTime != null) {
        stream.WriteByte(218);
        stream.WriteByte(5);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ShangshanKamikiOpenTime));
      }
      if (instance.ShangshanKamikiEndTime != null) {
        stream.WriteByte(226);
        stream.WriteByte(5);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ShangshanKamikiEndTime));
      }
      if (instance.StrangetChatModels != null) {
        foreach (var element in instance.StrangetChatModels) {
          stream.WriteByte(234);
          stream.WriteByte(5);
          using (var msElement = new MemoryStream()) {
            Msg.StrangerChatModel.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // Each 64-bit chat id gets its own key pair, 240 and 5.
      if (instance.ReadedLeagueChatId != null) {
        foreach (var element in instance.ReadedLeagueChatId) {
          stream.WriteByte(240);
          stream.WriteByte(5);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.GemStones != null) {
        foreach (var element in instance.GemStones) {
          stream.WriteByte(250);
          stream.WriteByte(5);
          using (var msElement = new MemoryStream()) {
            Msg.GemStone.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // Field 96 with wire type 0 gives key 768, exactly 6 × 128, so the bytes are 128 and 6.
      stream.WriteByte(128);
      stream.WriteByte(6);
      pb::ProtocolParser.WriteBool(stream, instance.FacebookRewardCanGet);
      stream.WriteByte(136);
      stream.WriteByte(6);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.FacebookRewardGetTimes);
      stream.WriteByte(144);
      stream.WriteByte(6);
      pb::ProtocolParser.WriteBool(stream, instance.IsFirstMonthCardRewardCanGet);
      stream.WriteByte(152);
      stream.WriteByte(6);
      pb::ProtocolParser.WriteBool(stream, instance.IsFirstMonthCardRewardGet);
      // Field 100 with wire type 2 gives key 802, split into the bytes 162 and 6.
      if (instance.Channel != null) {
        stream.WriteByte(162);
        stream.WriteByte(6);
        pb::ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Channel));
      }
      if (instance.GhostMonsters != null) {
        foreach (var element in instance.GhostMonsters) {
          stream.WriteByte(170);
          stream.WriteByte(6);
          using (var msElement = new MemoryStream()) {
            Msg.GhostMonster.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.SwearGhostMonsterInfo != null) {
        stream.WriteByte(178);
        stream.WriteByte(6);
        using (var msField = new MemoryStream()) {
          Msg.SwearGhostMonsterInfo.Serialize(msField, instance.SwearGhostMonsterInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.ChristmasInfo != null) {
        stream.WriteByte(186);
        stream.WriteByte(6);
        using (var msField = new MemoryStream()) {
          Msg.Christmas.Serialize(msField, instance.ChristmasInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.NewYearActivityTime != null) {
        foreach (var element in instance.NewYearActivityTime) {
          stream.WriteByte(194);
          stream.WriteByte(6);
          using (var msElement = new MemoryStream()) {
            Msg.NewYearActivityTime.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // Field 105 with wire type 2 gives key 842, split into the bytes 202 and 6.
      if (instance.ServerMaxCapa != null) {
        stream.WriteByte(202);
        stream.WriteByte(6);
        using (var msField = new MemoryStream()) {
          Msg.ProtoHashInt2String.Serialize(msField, instance.ServerMaxCapa);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.TryAtkTournamentResults != null) {
        foreach (var element in instance.TryAtkTournamentResults) {
          stream.WriteByte(210);
          stream.WriteByte(6);
          using (var msElement = new MemoryStream()) {
            Msg.TryAtkTournamentResult.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.Shops != null) {
        foreach (var element in instance.Shops) {
          stream.WriteByte(218);
          stream.WriteByte(6);
          using (var msElement = new MemoryStream()) {
            Msg.Shop.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // Field 108 with wire type 0 is key 864, split into the bytes 224 and 6, written once per
      // list element.
      if (instance.HuanwuShopDefaultValue4 != null) {
        foreach (var element in instance.HuanwuShopDefaultValue4) {
          stream.WriteByte(224);
          stream.WriteByte(6);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      if (instance.Anniversary != null) {
        stream.WriteByte(234);
        stream.WriteByte(6);
        using (var msField = new MemoryStream()) {
          Msg.Anniversary.Serialize(msField, instance.Anniversary);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.AnniversaryTime != null) {
        stream.WriteByte(242);
        stream.WriteByte(6);
        using (var msField = new MemoryStream()) {
          Msg.AnniversaryTime.Serialize(msField, instance.AnniversaryTime);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.LeaderStarActivityIndexs != null) {
        foreach (var element in instance.LeaderStarActivityIndexs) {
          stream.WriteByte(250);
          stream.WriteByte(6);
          using (var msElement = new MemoryStream()) {
            Msg.LeaderStarActivityIndexs.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // Field 112 with wire type 2 gives key 898, split into the bytes 130 and 7.
      if (instance.ServerActivityTimeModule != null) {
        foreach (var element in instance.ServerActivityTimeModule) {
          stream.WriteByte(130);
          stream.WriteByte(7);
          using (var msElement = new MemoryStream()) {
            Msg.ServerActivityTimeModule.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.Bingo != null) {
        stream.WriteByte(138);
        stream.WriteByte(7);
        using (var msField = new MemoryStream()) {
          Msg.BinGo.Serialize(msField, instance.Bingo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.SoulCaliburInfos != null) {
        foreach (var element in instance.SoulCaliburInfos) {
          stream.WriteByte(146);
          stream.WriteByte(7);
          using (var msElement = new MemoryStream()) {
            Msg.SoulCalibur.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      // SoulCaliburStep is always written. Field 115 with wire type 0 gives key 920, split into
      // the bytes 152 and 7.
      stream.WriteByte(152);
      stream.WriteByte(7);
      pb::ProtocolParser.WriteBool(stream, instance.SoulCaliburStep);
      stream.WriteByte(160);
      stream.WriteByte(7);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.LeagueWarWeekTimeNum);
      if (instance.CrossDressFormation != null) {
        foreach (var element in instance.CrossDressFormation) {
          stream.WriteByte(170);
          stream.WriteByte(7);
          using (var msElement = new MemoryStream()) {
            Msg.Formation.Serialize(msElement, element);
            var length = (uint)msElement.Length;
            pb::ProtocolParser.WriteUInt32(stream, length);
            stream.Write(msElement.GetBuffer(), 0, (int)length);
          }
        }
      }
      if (instance.PlayerCrossDressInfo != null) {
        stream.WriteByte(178);
        stream.WriteByte(7);
        using (var msField = new MemoryStream()) {
          Msg.PlayerCrossDress.Serialize(msField, instance.PlayerCrossDressInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.RegressionActivityInfo != null) {
        stream.WriteByte(186);
        stream.WriteByte(7);
        using (var msField = new MemoryStream()) {
          Msg.RegressionActivity.Serialize(msField, instance.RegressionActivityInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.RecallActivityInfo != null) {
        stream.WriteByte(194);
        stream.WriteByte(7);
        using (var msField = new MemoryStream()) {
          Msg.RecallActivity.Serialize(msField, instance.RecallActivityInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.MineInfo != null) {
        stream.WriteByte(202);
        stream.WriteByte(7);
        using (var msField = new MemoryStream()) {
          Msg.MineInfo.Serialize(msField, instance.MineInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      // CrossDressTime is always written. Field 122 with wire type 0 gives key 976, split into the
      // bytes 208 and 7.
      stream.WriteByte(208);
      stream.WriteByte(7);
      pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.CrossDressTime);
      if (instance.FourSacrifices != null) {
        stream.WriteByte(218);
        stream.WriteByte(7);
        using (var msField = new MemoryStream()) {
          Msg.FourSacrifices.Serialize(msField, instance.FourSacrifices);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
      if (instance.ActivityIsFriendMap != null) {
        foreach (var element in instance.ActivityIsFriendMap) {
          // Field 124 with wire type 0 gives key 992, split into the bytes 224 and 7, once per
          // element.
          stream.WriteByte(224);
          stream.WriteByte(7);
          pb::ProtocolParser.WriteUInt64(stream, (ulong)element);
        }
      }
      // SwearSacrificeInfo is the last field. Field 125 with wire type 2 gives key 1002, split
      // into the bytes 234 and 7.
      if (instance.SwearSacrificeInfo != null) {
        stream.WriteByte(234);
        stream.WriteByte(7);
        using (var msField = new MemoryStream()) {
          Msg.SwearSacrificeInfo.Serialize(msField, instance.SwearSacrificeInfo);
          var length = (uint)msField.Length;
          pb::ProtocolParser.WriteUInt32(stream, length);
          stream.Write(msField.GetBuffer(), 0, (int)length);
        }
      }
    }

  }

}

#endregion Designer generated code
