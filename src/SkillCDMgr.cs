/// <summary>
/// A unit's skill cool-down: seconds since its last cast, which the skill waits on.
/// </summary>
public class SkillCDMgr
{
    public float m_accTime;

    public void ReduceCurCD(float seconds)
    {
        m_accTime += seconds;
    }
}
