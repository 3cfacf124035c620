// Stand-in for NGUI's UIPanel: holds the alpha, depth and clip rectangle of a group of widgets.
using UnityEngine;

public class UIPanel : UIRect
{
    public int depth;
    public Vector2 clipOffset;
    public Vector4 baseClipRegion;

    private float m_alpha = 1f;

    public override float alpha
    {
        get { return m_alpha; }
        set { m_alpha = Mathf.Clamp01(value); }
    }
}
