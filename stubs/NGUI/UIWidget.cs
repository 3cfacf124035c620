// Stand-in for NGUI's UIWidget: a rectangle with colour, alpha, depth and size that is not drawn.
using UnityEngine;

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;

    // Nothing is rendered, so there is never a draw call.
    public UIDrawCall drawCall;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = Mathf.Clamp01(value); }
    }

    /// <summary>
    /// Rounds the position to whole pixels and the size to even numbers, as NGUI does for a widget
    /// without a source image.
    /// </summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        pos.x = Mathf.Round(pos.x);
        pos.y = Mathf.Round(pos.y);
        pos.z = Mathf.Round(pos.z);
        transform.localPosition = pos;
        width = Mathf.Max(2, (width + 1) / 2 * 2);
        height = Mathf.Max(2, (height + 1) / 2 * 2);
    }
}
