using System.Collections.Generic;

/// <summary>
/// The training ground's gifts, technologies and talents, from the login message.
/// </summary>
public class TranningGroundDataMgr
{
    public List<Msg.GiftInfo> m_GiftList = new List<Msg.GiftInfo>();
    public List<Msg.TechnologyInfo> m_TechnologyList = new List<Msg.TechnologyInfo>();
    public List<Msg.TalentInfo> m_TalentInfoList = new List<Msg.TalentInfo>();
}
