using UnityEngine;

/// <summary>
/// The glow a passive effect puts on a soldier while it lasts; removing the component ends it.
/// </summary>
public class BreathColorEffect : MonoBehaviour
{
    public Color m_color;

    public void Init(Color color)
    {
        m_color = color;
    }
}
