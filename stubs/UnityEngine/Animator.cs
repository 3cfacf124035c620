// Stand-in for Unity's Animator: keeps the parameters and the state that Play asks for.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> m_Parameters = new Dictionary<string, object>();
        private string m_State = "";

        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public bool applyRootMotion { get; set; }

        public void Play(string stateName)
        {
            Play(stateName, -1, 0f);
        }

        public void Play(string stateName, int layer)
        {
            Play(stateName, layer, 0f);
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            m_State = stateName;
        }

        public void CrossFade(string stateName, float transitionDuration)
        {
            m_State = stateName;
        }

        public void SetTrigger(string name)
        {
            m_Parameters[name] = true;
        }

        public void ResetTrigger(string name)
        {
            m_Parameters[name] = false;
        }

        public void SetBool(string name, bool value)
        {
            m_Parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            object v;
            return m_Parameters.TryGetValue(name, out v) && v is bool && (bool)v;
        }

        public void SetInteger(string name, int value)
        {
            m_Parameters[name] = value;
        }

        public int GetInteger(string name)
        {
            object v;
            return m_Parameters.TryGetValue(name, out v) && v is int ? (int)v : 0;
        }

        public void SetFloat(string name, float value)
        {
            m_Parameters[name] = value;
        }

        public float GetFloat(string name)
        {
            object v;
            return m_Parameters.TryGetValue(name, out v) && v is float ? (float)v : 0f;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(m_State);
        }
    }

    public struct AnimatorStateInfo
    {
        private readonly string m_Name;

        internal AnimatorStateInfo(string name)
        {
            m_Name = name;
        }

        public float normalizedTime
        {
            get { return 1f; }
        }

        public float length
        {
            get { return 0f; }
        }

        public bool IsName(string name)
        {
            return m_Name == name;
        }
    }

    public class RuntimeAnimatorController : Object
    {
    }
}
