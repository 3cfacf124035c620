using UnityEngine;

/// <summary>
/// The activity entrance screen. Not brought in yet: only the entry that the main city's code opens
/// it by; its view is not shipped, so opening it stops at the missing view.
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
