using UnityEngine;

/// <summary>
/// The outfit panel of a hero whose outfit condition is met, opened from the hero list's outfit
/// button; the panel itself is not brought in yet.
/// </summary>
public class LeaderLGInfoUIMgr : MonoBehaviour
{
    public void Init(int leaderId)
    {
    }
}
