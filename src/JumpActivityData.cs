/// <summary>
/// Opens the activity entrance on an activity.
/// </summary>
public class JumpActivityData
{
    public EActivityType ActivityType { get; set; }
}
