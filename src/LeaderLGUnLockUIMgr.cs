using UnityEngine;

/// <summary>
/// The outfit unlock panel of a hero whose outfit condition is not met yet, opened from the hero
/// list's outfit button; the panel itself is not brought in yet.
/// </summary>
public class LeaderLGUnLockUIMgr : MonoBehaviour
{
    public void Init(int leaderId)
    {
    }
}
