using UnityEngine;

/// <summary>
/// The ranking list screen. Not brought in yet: only the entry that the main city's code opens it
/// by; its view is not shipped, so opening it stops at the missing view.
/// </summary>
public class RankingListUIManager : MonoBehaviour, IJumper
{
    public void Init(ERankingListTab tab)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
