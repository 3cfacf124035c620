/// <summary>
/// A talent skill as the battle holds it: the Msg.TalentSkill fields plus the skill's name.
/// </summary>
public class TalentSkillClient
{
    public int Id;
    public int Level;
    public int State;
    public string m_skillName;
}
