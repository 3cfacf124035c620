using UnityEngine;

/// <summary>
/// Scales a panel from nothing up to the scale it had at Init to show it, and back down to hide it,
/// over m_duration seconds of the owner's Update calls; each end is reported to the owner.
/// </summary>
public class ScaleAnimationProperty
{
    private Transform m_transform;
    private ScaleAnimationInterface m_handler;
    private Vector3 m_fullScale = Vector3.one;
    private float m_duration = 0.2f;
    private float m_time;
    private bool m_playing;
    private bool m_showing;

    public void Init(GameObject panel, ScaleAnimationInterface handler)
    {
        m_transform = panel.transform;
        m_handler = handler;
        m_fullScale = m_transform.localScale;
    }

    public void PlayShowAnimation()
    {
        Play(true);
    }

    public void PlayHideAnimation()
    {
        Play(false);
    }

    private void Play(bool show)
    {
        m_showing = show;
        m_time = 0f;
        m_playing = true;
        m_transform.localScale = show ? Vector3.zero : m_fullScale;
    }

    public void Update()
    {
        if (!m_playing || m_transform == null)
        {
            return;
        }
        m_time += Time.deltaTime;
        float rate = Mathf.Clamp01(m_time / m_duration);
        m_transform.localScale = m_fullScale * (m_showing ? rate : 1f - rate);
        if (rate < 1f)
        {
            return;
        }
        m_playing = false;
        if (m_handler == null)
        {
            return;
        }
        if (m_showing)
        {
            m_handler.ShowAnimationEndCallback();
        }
        else
        {
            m_handler.CloseAnimationEndCallback();
        }
    }

    public void Destroy()
    {
        m_playing = false;
        m_handler = null;
        m_transform = null;
    }
}
