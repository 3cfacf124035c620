// Stand-in for NGUI's UITweener: each Update moves a 0..1 factor over duration after delay, applies it, and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Update moves the factor by deltaTime over duration once the delay has passed. Loop wraps the
/// factor, PingPong bounces it, and Once clamps it, disables the component and runs onFinished.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private bool m_started;
    private float m_delayLeft;
    private float m_factor;
    private float m_direction = 1f;

    void Update()
    {
        if (!m_started)
        {
            m_started = true;
            m_delayLeft = delay;
        }
        // This uses scaled time, whereas NGUI tweens ignore the time scale by default, so with
        // timeScale at 0 a tween stalls here.
        float delta = Time.deltaTime;
        if (m_delayLeft > 0f)
        {
            m_delayLeft -= delta;
            if (m_delayLeft > 0f)
            {
                return;
            }
            delta = -m_delayLeft;
        }
        m_factor += duration > 0f ? m_direction * delta / duration : m_direction;

        if (style == Style.Loop)
        {
            if (m_factor > 1f)
            {
                m_factor -= Mathf.Floor(m_factor);
            }
        }
        else if (style == Style.PingPong)
        {
            if (m_factor > 1f)
            {
                m_factor = 1f - (m_factor - Mathf.Floor(m_factor));
                m_direction = -m_direction;
            }
            else if (m_factor < 0f)
            {
                m_factor = -m_factor;
                m_factor -= Mathf.Floor(m_factor);
                m_direction = -m_direction;
            }
        }

        if (style == Style.Once && (duration == 0f || m_factor > 1f || m_factor < 0f))
        {
            m_factor = Mathf.Clamp01(m_factor);
            OnUpdate(m_factor, true);
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
        else
        {
            OnUpdate(m_factor, false);
        }
    }

    public void SetOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Set(onFinished, del);
    }

    public void AddOnFinished(EventDelegate.Callback del)
    {
        EventDelegate.Add(onFinished, del);
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    public void Play(bool forward)
    {
        m_direction = forward ? 1f : -1f;
        enabled = true;
        Update();
    }

    /// <summary>
    /// Goes back to the start of the current direction and waits out the delay again.
    /// </summary>
    public void ResetToBeginning()
    {
        m_started = false;
        m_factor = m_direction < 0f ? 1f : 0f;
        OnUpdate(m_factor, false);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);
}
