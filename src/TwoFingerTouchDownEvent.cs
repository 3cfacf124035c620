using UnityEngine;

/// <summary>
/// The screen positions of the two fingers touching the screen.
/// </summary>
public class TwoFingerTouchDownEvent
{
    public Vector3 m_pos1;
    public Vector3 m_pos2;
}
