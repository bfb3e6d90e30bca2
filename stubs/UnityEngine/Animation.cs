// Stand-in for the Unity engine's legacy Animation, AnimationClip, AnimationState and Animator: plain, not the real engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Loop = 2 }

    public sealed class AnimationClip : Object
    {
        public float length = 1f;
        public WrapMode wrapMode;
    }

    public sealed class AnimationState
    {
        public AnimationClip clip;
        public float time;
        public float speed = 1f;
        public WrapMode wrapMode;
        public bool enabled;
        public float normalizedTime { get { return time / clip.length; } set { time = value * clip.length; } }
    }

    // Each playing state advances time by deltaTime*speed. A Loop clip runs on (normalizedTime
    // past 1); any other clip holds at its end (normalizedTime 1, still playing) until Stop or
    // another clip's Play, so the scripts' "normalizedTime > 0.95" hand-offs are always seen.
    public sealed class Animation : Behaviour, IEnumerable
    {
        public AnimationClip clip;
        [SerializeField] List<AnimationClip> clips = new List<AnimationClip>();
        [SerializeField] List<string> names = new List<string>();
        Dictionary<string, AnimationState> stateTable;

        Dictionary<string, AnimationState> states
        {
            get
            {
                if (stateTable == null)
                {
                    stateTable = new Dictionary<string, AnimationState>();
                    for (int i = 0; i < clips.Count; i++) stateTable[names[i]] = new AnimationState { clip = clips[i], wrapMode = clips[i].wrapMode };
                }
                return stateTable;
            }
        }

        public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : null; } }

        public void AddClip(AnimationClip clip, string newName)
        {
            clips.Add(clip);
            names.Add(newName);
            states[newName] = new AnimationState { clip = clip, wrapMode = clip.wrapMode };
        }
        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s == null ? null : s.clip; }

        // Its states, as Unity's foreach over an Animation gives them.
        public IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }

        public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

        // Plays the default clip.
        public bool Play()
        {
            if (clip == null) return false;
            if (this[clip.name] == null) AddClip(clip, clip.name);
            return Play(clip.name);
        }
        // Stops the others; a clip already playing goes on from where it is. False if no such clip.
        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null) { Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!"); return false; }
            foreach (AnimationState s in states.Values) if (s != state && s.enabled) { s.enabled = false; s.time = 0; }
            if (!state.enabled) { state.enabled = true; state.time = 0; }
            return true;
        }
        public void CrossFade(string animation) { Play(animation); }
        public void Stop() { foreach (AnimationState s in states.Values) { s.enabled = false; s.time = 0; } }

        internal override void Live(bool on) { if (on) Play(); }

        internal void Advance(float deltaTime)
        {
            foreach (AnimationState s in states.Values)
            {
                if (!s.enabled) continue;
                s.time += deltaTime * s.speed;
                if (s.wrapMode != WrapMode.Loop && s.time > s.clip.length) s.time = s.clip.length;
            }
        }
    }

    public sealed class Animator : Behaviour { }
}
