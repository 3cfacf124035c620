using UnityEngine;

/// <summary>
/// The arena screen. Not brought in yet: only the entry that the main city's code opens it by; its
/// view is the root object alone.
/// </summary>
public class ArenaUIManager : MonoBehaviour, IJumper
{
    public enum EArenaPanel
    {
        Battle,
    }

    public void Init(EArenaPanel panel, Msg.TournamentMatchS2C match = null, bool isFromFightToArena = false)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
