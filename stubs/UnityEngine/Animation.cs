// Stand-in for Unity's legacy Animation: holds its clips by name and remembers what was asked to play; nothing moves.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationClip> m_Clips = new Dictionary<string, AnimationClip>();
        private readonly List<string> m_Queue = new List<string>();

        public void AddClip(AnimationClip clip, string newName)
        {
            m_Clips[newName] = clip;
        }

        /// <summary>Plays the named clip alone; false when no clip has that name.</summary>
        public bool Play(string animation)
        {
            if (!m_Clips.ContainsKey(animation))
            {
                return false;
            }
            m_Queue.Clear();
            m_Queue.Add(animation);
            return true;
        }

        public void PlayQueued(string animation, QueueMode queue)
        {
            if (queue == QueueMode.PlayNow)
            {
                m_Queue.Clear();
            }
            m_Queue.Add(animation);
        }

        public void CrossFadeQueued(string animation, float fadeLength, QueueMode queue)
        {
            PlayQueued(animation, queue);
        }
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2
    }
}
