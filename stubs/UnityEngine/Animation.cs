// Stand-in for UnityEngine's Animation, AnimationClip, AnimationState, WrapMode and ParticleSystem (Unity 4.x API), written from the game's callers. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationClip : Object
    {
        internal AnimationClip() { }
    }

    public class AnimationState
    {
        internal AnimationState() { }

        public float time { get; set; }
    }

    // One state per clip of the animation (here: its default clip), found by the clip's name.
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();

        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }

        public AnimationState this[string name]
        {
            get
            {
                if (name == null || clip == null || clip.name != name) return null;
                if (!m_states.TryGetValue(name, out var state)) m_states[name] = state = new AnimationState();
                return state;
            }
        }

        // Plays the default clip from its start; false when there is none.
        public bool Play()
        {
            if (clip == null) return false;
            this[clip.name].time = 0f;
            return true;
        }
    }

    // Simulated time of the system: Play starts it, Simulate advances (or restarts) it.
    public class ParticleSystem : Component
    {
        float m_time;

        public bool loop { get; set; } = true;

        public void Play() => m_time = 0f;

        public void Simulate(float t, bool withChildren, bool restart)
        {
            if (restart) m_time = 0f;
            m_time += t;
            if (withChildren)
                foreach (var child in GetComponentsInChildren<ParticleSystem>(true))
                    if (!ReferenceEquals(child, this)) child.Simulate(t, false, restart);
        }
    }
}
