using UnityEngine;

/// <summary>
/// The league list screen. Not brought in yet: only the entry that the main city's code opens it
/// by; its view is the root object alone.
/// </summary>
public class LeagueListUI : MonoBehaviour, IJumper
{
    public void Init()
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
