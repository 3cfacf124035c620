/*
 * Event payloads for opening the formation screen, refreshing city data and showing leader growth.
 * Apart from its empty constructor, ShowEmbattleEvent has one constructor per source: area map,
 * network PVE, main, activity, rank, family war and league PVE. Each constructor sets the
 * formation type, the source type and only the fields that source uses. Every other property keeps
 * its type default of 0, false or null. Each constructor's source argument defaults to the
 * matching EFromType, so callers usually pass only the data.
 */
using System.Collections.Generic;

public class ShowEmbattleEvent
{
    /// <summary>
    /// A bare new ShowEmbattleEvent() binds here, not to the all-optional overload below, so m_type
    /// and m_FromType stay at their enums' zero values.
    /// </summary>
    public ShowEmbattleEvent() { }
    /// <summary>
    /// Area-map path: only the city, area and PVE flag are set, so the level, activity and match
    /// properties read 0 or null.
    /// </summary>
    public ShowEmbattleEvent(int cityId, int areaId, bool isPve, EFormationType aType = EFormationType.enAttack, EFromType fromType = EFromType.enAreaMap)
    {
        m_cityId = cityId;
        m_areaId = areaId;
        m_isPve = isPve;
        m_type = aType;
        m_FromType = fromType;
    }

    //net pve
    public ShowEmbattleEvent(int levelId, bool isHero, int AttckNum, bool isPve, bool IsEnoughHealth = true, EFormationType aType = EFormationType.enAttack, EFromType fromType = EFromType.enPve)
    {
        // Only this overload sets m_IsHero and m_AttackNum; m_IsEnoughHealth is true unless the
        // caller passes false.
        m_LevelId = levelId;
        m_AttackNum = AttckNum;
        m_isPve = isPve;
        m_IsEnoughHealth = IsEnoughHealth;
        m_IsHero = isHero;
        m_type = aType;
        m_FromType = fromType;
    }

    /// <summary>
    /// Sets only the two type properties, and m_isPve stays false; reaching it needs at least one
    /// argument, since an empty call picks the parameterless constructor.
    /// </summary>
    public ShowEmbattleEvent(EFormationType aType = EFormationType.enAttack, EFromType fromType = EFromType.enMain)
    {
        m_type = aType;
        m_FromType = fromType;
    }

    /// <summary>
    /// Only this overload sets m_IsEnoughChallengeTimes; note the argument order: activity id, item
    /// id, then level id.
    /// </summary>
    public ShowEmbattleEvent(int ActivityId, int ActivityItemID ,int levelid, bool isPve, bool IsEnoughHealth = true, bool IsEnoughChallengeTimes = true, EFormationType aType = EFormationType.enAttack, EFromType fromType = EFromType.enActivity)
    {
        m_ActivityId = ActivityId;
        m_ActivityItemID = ActivityItemID;
        m_isPve = isPve;
        m_IsEnoughHealth = IsEnoughHealth;
        m_IsEnoughChallengeTimes = IsEnoughChallengeTimes;
        m_type = aType;
        m_FromType = fromType;
        m_LevelId = levelid;
    }

    /// <summary>
    /// The only constructor whose formation type defaults to enRank rather than enAttack; m_isPve
    /// is left false.
    /// </summary>
    public ShowEmbattleEvent(Msg.TournamentMatchS2C OpponentsData, bool IsEnoughPvpNum, EFormationType FormationT = EFormationType.enRank, EFromType aType = EFromType.enRank)
    {
        m_OpponentData = OpponentsData;
        m_IsEnoughPvpNum = IsEnoughPvpNum;
        m_type = FormationT;
        m_FromType = aType;
    }

    public ShowEmbattleEvent(Msg.FamilyWarMatchS2C FWMData, EFormationType FormationT = EFormationType.enAttack, EFromType FormType = EFromType.enFamilyWar)
    {
        m_FamilyWarMatchData = FWMData;
        m_FromType = FormType;
        m_type = FormationT;
    }

    /// <summary>
    /// The league level goes into m_LeaguePVELevelid, not m_LevelId, which stays 0 on this path.
    /// </summary>
    public ShowEmbattleEvent(IntoBattleParam param, int LeagueLevelId, EFormationType formationType = EFormationType.enAttack, EFromType formT = EFromType.enLeaguePve)
    {
        m_FightParam = param;
        m_FromType = formT;
        m_type = formationType;
        m_LeaguePVELevelid = LeagueLevelId;
    }
    /// <summary>
    /// The private setters mean these values are fixed once a constructor has run.
    /// </summary>
    public bool m_isPve { get; private set; }
    public int m_cityId { get; private set; }
    public int m_areaId { get; private set; }
    public int m_LevelId { get; private set; }
    public EFormationType m_type { get; private set; }
    public EFromType m_FromType { get; private set; }
    public bool m_IsEnoughHealth { get; private set; }
    public bool m_IsEnoughChallengeTimes { get; private set; }
    public bool m_IsHero { get; private set; }
    public int m_ActivityId { get; private set; }
    public int m_AttackNum { get; private set; }
    public int m_ActivityItemID { get; private set; }
    public Msg.TournamentMatchS2C m_OpponentData { get; private set; }
    public bool m_IsEnoughPvpNum { get; private set; }
    public Msg.FamilyWarMatchS2C m_FamilyWarMatchData { get; private set; }
    public IntoBattleParam m_FightParam { get; private set; }
    public int m_LeaguePVELevelid { get; private set; }
}

public class CityOpenDataRefreshEvent
{
    /// <summary>
    /// The constructor replaces this initial list with the caller's reference, so a null argument
    /// leaves the field null.
    /// </summary>
    public List<int> m_citys = new List<int>();

    public CityOpenDataRefreshEvent(List<int> citys)
    {
        m_citys = citys;
    }
}

public class ShowLeaderGrowEvent
{
    /// <summary>
    /// Replaced by the constructor argument in the same way, and m_curIndex is not checked against
    /// this list's count.
    /// </summary>
    public List<int> m_leaderList = new List<int>();
    public int m_curIndex;
    public LeaderUIManager.LeaderUIType m_UIType;
    public ShowLeaderGrowEvent(List<int> leaderList, int curIndex, LeaderUIManager.LeaderUIType type = LeaderUIManager.LeaderUIType.enDetails)
    {
        m_leaderList = leaderList;
        m_curIndex = curIndex;
        m_UIType = type;
    }
}
