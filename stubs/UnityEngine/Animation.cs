// Stand-in for the Unity engine: Animation, AnimationState and Animator. They record what is asked and
// animate nothing.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class TrackedReference
    {
    }

    public class AnimationState : TrackedReference
    {
        public float speed { get; set; } = 1f;
    }

    public class Animation : Behaviour, IEnumerable
    {
        // No clips are loaded, so an Animation holds no states unless the stand-in adds them.
        internal readonly List<AnimationState> states = new List<AnimationState>();

        public IEnumerator GetEnumerator() { return states.GetEnumerator(); }
    }

    public class Animator : Behaviour
    {
        internal int playedState;

        public void Play(int hash) { playedState = hash; }
        public void Play(string stateName) { playedState = StringToHash(stateName); }

        // A fixed hash of the name (FNV-1a), the same in every run.
        public static int StringToHash(string name)
        {
            uint h = 2166136261;
            foreach (char c in name)
                h = (h ^ c) * 16777619;
            return (int)h;
        }
    }
}
