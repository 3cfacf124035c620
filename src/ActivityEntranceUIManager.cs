using UnityEngine;

/// <summary>
/// The activity entrance screen. Not brought in yet: only the entry that the main city's code opens
/// it by; its view is the root object alone.
/// </summary>
public class ActivityEntranceUIManager : MonoBehaviour, IJumper
{
    public void Init(EActivityType activityType)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
