using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One-shot timers run from Update. AddTimer and AddBattleTimer count game time (Time.deltaTime,
/// so they follow Time.timeScale); AddBattleRealTimeTimer counts real time. A timer whose check
/// object was destroyed is dropped without running.
/// </summary>
public class TimerHelper : MonoBehaviour
{
    public delegate void timerCallback(object param);

    private class Timer
    {
        public float m_left;
        public bool m_realTime;
        public object m_param;
        public object m_checkObj;
        public timerCallback m_callback;
    }

    private List<Timer> m_timers = new List<Timer>();

    public void AddTimer(float delay, object param, object checkObj, timerCallback callback)
    {
        Add(delay, false, param, checkObj, callback);
    }

    public void AddBattleTimer(float delay, object param, object checkObj, timerCallback callback)
    {
        Add(delay, false, param, checkObj, callback);
    }

    public void AddBattleRealTimeTimer(float delay, object param, object checkObj, timerCallback callback)
    {
        Add(delay, true, param, checkObj, callback);
    }

    private void Add(float delay, bool realTime, object param, object checkObj, timerCallback callback)
    {
        Timer timer = new Timer();
        timer.m_left = delay;
        timer.m_realTime = realTime;
        timer.m_param = param;
        timer.m_checkObj = checkObj;
        timer.m_callback = callback;
        m_timers.Add(timer);
    }

    void Update()
    {
        // Callbacks may add timers, so the due ones are taken out before any of them runs.
        List<Timer> due = new List<Timer>();
        for (int i = m_timers.Count - 1; i >= 0; i--)
        {
            Timer timer = m_timers[i];
            timer.m_left -= timer.m_realTime ? Time.unscaledDeltaTime : Time.deltaTime;
            if (timer.m_left <= 0f)
            {
                m_timers.RemoveAt(i);
                due.Insert(0, timer);
            }
        }
        foreach (Timer timer in due)
        {
            Object checkObj = timer.m_checkObj as Object;
            if (timer.m_checkObj is Object && checkObj == null)
            {
                continue;
            }
            if (timer.m_callback != null)
            {
                timer.m_callback(timer.m_param);
            }
        }
    }
}
