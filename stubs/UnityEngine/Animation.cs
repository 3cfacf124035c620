// Stand-in for Unity's legacy Animation: holds clips and states; a clip plays for its length (placeholder clips are 0 s long, so they end at once).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> m_States = new List<AnimationState>();

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public AnimationCullingType cullingType { get; set; }

        public AnimationState this[string name]
        {
            get
            {
                foreach (AnimationState s in m_States)
                {
                    if (s.name == name)
                    {
                        return s;
                    }
                }
                return null;
            }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_States)
                {
                    if (s.IsRunning())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            m_States.Add(new AnimationState(clip, newName));
            if (this.clip == null)
            {
                this.clip = clip;
            }
        }

        public void RemoveClip(string clipName)
        {
            m_States.RemoveAll(s => s.name == clipName);
        }

        public void RemoveClip(AnimationClip clip)
        {
            m_States.RemoveAll(s => s.clip == clip);
        }

        public int GetClipCount()
        {
            return m_States.Count;
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = this[name];
            return s == null ? null : s.clip;
        }

        private AnimationState StateOf(string name)
        {
            if (name == null && clip != null)
            {
                name = clip.name;
            }
            AnimationState s = name == null ? null : this[name];
            if (s == null && clip != null && clip.name == name)
            {
                AddClip(clip, name);
                s = this[name];
            }
            return s;
        }

        public bool Play()
        {
            return Play((string)null);
        }

        public bool Play(PlayMode mode)
        {
            return Play((string)null);
        }

        public bool Play(string animation)
        {
            AnimationState s = StateOf(animation);
            if (s == null)
            {
                return false;
            }
            foreach (AnimationState other in m_States)
            {
                if (other != s)
                {
                    other.Stop();
                }
            }
            s.Start(wrapMode);
            return true;
        }

        public bool Play(string animation, PlayMode mode)
        {
            return Play(animation);
        }

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public void CrossFade(string animation, float fadeLength)
        {
            Play(animation);
        }

        public void CrossFade(string animation, float fadeLength, PlayMode mode)
        {
            Play(animation);
        }

        public AnimationState PlayQueued(string animation)
        {
            return PlayQueued(animation, QueueMode.CompleteOthers);
        }

        public AnimationState PlayQueued(string animation, QueueMode queue)
        {
            AnimationState s = StateOf(animation);
            if (s != null)
            {
                if (queue == QueueMode.PlayNow || !isPlaying)
                {
                    Play(animation);
                }
                else
                {
                    s.Start(wrapMode, QueuedStart());
                }
            }
            return s;
        }

        public AnimationState CrossFadeQueued(string animation, float fadeLength, QueueMode queue)
        {
            return PlayQueued(animation, queue);
        }

        public AnimationState CrossFadeQueued(string animation)
        {
            return PlayQueued(animation, QueueMode.CompleteOthers);
        }

        private float QueuedStart()
        {
            float end = Time.time;
            foreach (AnimationState s in m_States)
            {
                if (s.IsRunning())
                {
                    end = Mathf.Max(end, s.EndTime());
                }
            }
            return end;
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && s.IsRunning();
        }

        public void Stop()
        {
            foreach (AnimationState s in m_States)
            {
                s.Stop();
            }
        }

        public void Stop(string name)
        {
            AnimationState s = this[name];
            if (s != null)
            {
                s.Stop();
            }
        }

        public void Rewind()
        {
        }

        public void Rewind(string name)
        {
        }

        public void Sample()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return m_States.ToArray().GetEnumerator();
        }
    }

    public class AnimationState
    {
        private float m_StartTime;
        private bool m_Playing;
        private WrapMode m_OwnerWrap;

        internal AnimationState(AnimationClip clip, string name)
        {
            this.clip = clip;
            this.name = name;
        }

        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; } = 1f;
        public float speed { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }

        public float length
        {
            get { return clip == null ? 0f : clip.length; }
        }

        public float time
        {
            get { return m_Playing ? (Time.time - m_StartTime) * speed : 0f; }
            set { m_StartTime = Time.time - (speed == 0f ? 0f : value / speed); }
        }

        public float normalizedTime
        {
            get { return length > 0f ? time / length : 1f; }
            set { time = value * length; }
        }

        internal void Start(WrapMode ownerWrap)
        {
            Start(ownerWrap, Time.time);
        }

        internal void Start(WrapMode ownerWrap, float at)
        {
            m_OwnerWrap = ownerWrap;
            m_StartTime = at;
            m_Playing = true;
            enabled = true;
        }

        internal void Stop()
        {
            m_Playing = false;
            enabled = false;
        }

        internal float EndTime()
        {
            return m_StartTime + (speed == 0f ? 0f : length / Mathf.Abs(speed));
        }

        internal bool IsRunning()
        {
            if (!m_Playing)
            {
                return false;
            }
            WrapMode w = wrapMode != WrapMode.Default ? wrapMode : m_OwnerWrap != WrapMode.Default ? m_OwnerWrap : clip != null ? clip.wrapMode : WrapMode.Once;
            if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever)
            {
                return true;
            }
            return Time.time < EndTime();
        }
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum AnimationBlendMode
    {
        Blend = 0,
        Additive = 1
    }

    public enum AnimationCullingType
    {
        AlwaysAnimate = 0,
        BasedOnRenderers = 1
    }
}
