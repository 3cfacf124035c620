using UnityEngine;

/// <summary>
/// The outfit panel of a hero whose outfit condition is met, opened from the hero list's outfit
/// button; the panel itself comes in with its own issue.
/// </summary>
public class LeaderLGInfoUIMgr : MonoBehaviour
{
    public void Init(int leaderId)
    {
    }
}
