// Stand-in for NGUI's TweenAlpha: tweens the alpha of the UIRect on its object, or under it.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    private UIRect m_rect;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (m_rect == null)
        {
            m_rect = GetComponent<UIRect>();
            if (m_rect == null)
            {
                m_rect = GetComponentInChildren<UIRect>();
            }
        }
        if (m_rect != null)
        {
            m_rect.alpha = Mathf.Lerp(from, to, factor);
        }
    }
}
