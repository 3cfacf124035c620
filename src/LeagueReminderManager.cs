using System.Collections.Generic;

/// <summary>
/// Whether the league button shows its reminder badge.
/// </summary>
public class LeagueReminderManager
{
    /// <summary>
    /// Applicants to the player's league that are still waiting for an answer.
    /// </summary>
    public List<Msg.LeagueApplicant> TempLeagueApplicantList = new List<Msg.LeagueApplicant>();

    public bool IsShoReminder()
    {
        return TempLeagueApplicantList.Count > 0;
    }
}
