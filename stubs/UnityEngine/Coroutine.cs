// Stand-in for Unity's Coroutine and yield instructions: a running IEnumerator stack and what it waits for.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Root;
        internal string m_MethodName;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Wait;
        internal float m_WaitUntil;
        internal int m_StepFrame;
        internal bool m_Done;

        /// <summary>Whether the coroutine may resume now; endOfFrame is true only in the end-of-frame pass.</summary>
        internal bool Ready(bool endOfFrame)
        {
            object w = m_Wait;
            if (w is WaitForEndOfFrame)
            {
                return endOfFrame;
            }
            if (endOfFrame)
            {
                return false;
            }
            if (w is WaitForSeconds)
            {
                return Time.time >= m_WaitUntil;
            }
            if (w is Coroutine)
            {
                return ((Coroutine)w).m_Done;
            }
            if (w is WWW)
            {
                return ((WWW)w).isDone;
            }
            if (w is AsyncOperation)
            {
                return ((AsyncOperation)w).isDone;
            }
            if (w is CustomYieldInstruction)
            {
                return !((CustomYieldInstruction)w).keepWaiting;
            }
            return m_StepFrame != Time.frameCount;
        }

        /// <summary>Runs the routine up to its next yield, descending into nested enumerators.</summary>
        internal void Step()
        {
            while (!m_Done)
            {
                if (m_Stack.Count == 0)
                {
                    m_Done = true;
                    return;
                }
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    m_Done = true;
                    return;
                }
                if (!moved)
                {
                    m_Stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    m_Stack.Push((IEnumerator)y);
                    continue;
                }
                m_Wait = y;
                m_StepFrame = Time.frameCount;
                if (y is WaitForSeconds)
                {
                    m_WaitUntil = Time.time + ((WaitForSeconds)y).m_Seconds;
                }
                return;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// Ready has no case for this type, so the routine resumes on the next frame like a yield of
    /// null; Unity resumes it after the next fixed-timestep physics update instead.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> m_IsDone;

        /// <summary>
        /// With m_IsDone unset this reports done at once; Unity's isDone turns true only when the
        /// real load or request finishes.
        /// </summary>
        public bool isDone
        {
            get { return m_IsDone == null || m_IsDone(); }
        }
    }
}
