using UnityEngine;

/// <summary>
/// The ranking list screen. Not brought in yet: only the entry that the main city's code opens it
/// by; its view is the root object alone.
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
