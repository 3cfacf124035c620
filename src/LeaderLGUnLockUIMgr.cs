using UnityEngine;

/// <summary>
/// The outfit unlock panel of a hero whose outfit condition is not met yet, opened from the hero
/// list's outfit button; the panel itself comes in with its own issue.
/// </summary>
public class LeaderLGUnLockUIMgr : MonoBehaviour
{
    public void Init(int leaderId)
    {
    }
}
