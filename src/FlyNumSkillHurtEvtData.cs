/// <summary>
/// A damage or heal number event that adds no fields to its base.
/// </summary>
public class FlyNumSkillHurtEvtData : FlyNumHurtEvtData
{
}
