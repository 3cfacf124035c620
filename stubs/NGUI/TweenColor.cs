// Stand-in for NGUI's TweenColor: tweens the colour of the widget on its object.
using UnityEngine;

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    private UIWidget m_widget;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (m_widget == null)
        {
            m_widget = GetComponent<UIWidget>();
        }
        if (m_widget != null)
        {
            m_widget.color = Color.Lerp(from, to, factor);
        }
    }
}
