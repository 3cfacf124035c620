// Stand-in for Unity's MonoBehaviour: a game script whose Awake/Start/Update/... the LifeCycle calls, with coroutines and Invoke.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_OnEnableCalled;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return LifeCycle.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            object result;
            if (!LifeCycle.Call(this, methodName, value, true, out result))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = result as IEnumerator;
            return routine == null ? null : LifeCycle.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            LifeCycle.StopCoroutines(this, c => c.m_MethodName == methodName);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            LifeCycle.StopCoroutines(this, c => c.m_Root == routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            LifeCycle.StopCoroutines(this, c => c == routine);
        }

        public void StopAllCoroutines()
        {
            LifeCycle.StopCoroutines(this, c => true);
        }

        public void Invoke(string methodName, float time)
        {
            LifeCycle.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            LifeCycle.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            LifeCycle.CancelInvoke(this, null);
        }

        public void CancelInvoke(string methodName)
        {
            LifeCycle.CancelInvoke(this, methodName);
        }

        public bool IsInvoking()
        {
            return LifeCycle.IsInvoking(this, null);
        }

        public bool IsInvoking(string methodName)
        {
            return LifeCycle.IsInvoking(this, methodName);
        }
    }
}
