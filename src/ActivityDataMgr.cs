using System.Collections.Generic;

/// <summary>
/// Operating activities, challenge activities, the campaign, invite codes and the special tasks,
/// from the login message.
/// </summary>
public class ActivityDataMgr
{
    public List<Msg.SpecialTaskState> specialTaskTates = new List<Msg.SpecialTaskState>();
    public long specialTaskOpenTime;
    public List<Msg.ChallengeActivity> m_ChallengActivityList = new List<Msg.ChallengeActivity>();
    public List<int> m_ClearChalengeActivityList = new List<int>();
    public List<int> m_CanSweepList = new List<int>();
    /// <summary>
    /// The activity tabs; a tab with IsNewServerActivity non-zero belongs to the new-server
    /// activities screen, the others to the operating activities screen.
    /// </summary>
    public List<Msg.ActivityClassification> m_TabList = new List<Msg.ActivityClassification>();
    public List<Msg.Activity> m_OperatingActivityList = new List<Msg.Activity>();
    public Msg.PlayerActivity m_ActivityProgressData;
    public int m_OpenCampaignId;
    public List<Msg.CampaignBattleLevel> m_CampaignBattleLevlList = new List<Msg.CampaignBattleLevel>();
    public string m_InviteCode = string.Empty;
    public int mIsInvited;
    public List<Msg.InviteCodePlayerInfo> mInvitePlayerList = new List<Msg.InviteCodePlayerInfo>();
    public List<Msg.InviteCodeStateInfo> mInviteCodeStateList = new List<Msg.InviteCodeStateInfo>();
    public long mInviteOpenTime;

    bool m_hasSpecialActivity;

    /// <summary>
    /// Runs once the login message has filled the lists.
    /// </summary>
    public void Init()
    {
        m_hasSpecialActivity = HasSpecialActivity();
    }

    bool HasSpecialActivity()
    {
        return specialTaskTates != null && specialTaskTates.Count > 0;
    }

    /// <summary>
    /// The activity button shows the special-activity sprite while special tasks are listed.
    /// </summary>
    public string GetActivitySpriteName(ActivitySpriteEnum type)
    {
        switch (type)
        {
            case ActivitySpriteEnum.Build_Activity:
                return HasSpecialActivity() ? "special_activity_icon" : "activity_icon";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Called every second by the main city: when special tasks appear or go away, listeners of
    /// OnSpecialActivityTypeChange are told so they can change the sprite.
    /// </summary>
    public void CheckISChangeState()
    {
        bool hasSpecial = HasSpecialActivity();
        if (hasSpecial != m_hasSpecialActivity)
        {
            m_hasSpecialActivity = hasSpecial;
            SingletonMgr.GetEventMgr().DispatchEvent((int)EventIDEnum.OnSpecialActivityTypeChange, null);
        }
    }

    public bool HasNewServerActivities()
    {
        for (int i = 0; i < m_TabList.Count; i++)
        {
            if (m_TabList[i].IsNewServerActivity != 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Like the operating activities' badge: a new-server tab inside its Begin–End window (both
    /// ends inclusive) whose id the player has not checked yet.
    /// </summary>
    public bool CheckNewServerRemaind()
    {
        long now = SingletonMgr.GetHeartBeatMgr().GetServerTime();
        List<int> checkedIds = SingletonMgr.GetDataPool().m_CheckedSysActivityClassificationIds;
        for (int i = 0; i < m_TabList.Count; i++)
        {
            Msg.ActivityClassification tab = m_TabList[i];
            if (tab.IsNewServerActivity != 0 && now >= tab.Begin && now <= tab.End && !checkedIds.Contains(tab.Id))
            {
                return true;
            }
        }
        return false;
    }
}
