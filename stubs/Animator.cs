// Stand-in for Unity's Animator, AnimatorStateInfo and StateMachineBehaviour. AddState stands for the
// controller asset's states; nothing is animated, but each state's clock and behaviours run per frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private class State
        {
            public string name;
            public float length;
            public StateMachineBehaviour[] behaviours;
        }

        private readonly List<State> states = new List<State>();
        private State current;
        private float normalizedTime;

        /// <summary>
        /// The first state added is the default one, played on the first frame after the Animator is enabled.
        /// </summary>
        public void AddState(string name, float length, params StateMachineBehaviour[] behaviours)
        {
            states.Add(new State { name = name, length = length, behaviours = behaviours });
        }

        public void Play(string stateName)
        {
            State state = states.Find(s => s.name == stateName);
            if (state == null)
            {
                Debug.LogWarning("Animator.Play: state could not be found: " + stateName);
                return;
            }
            current = state;
            normalizedTime = 0;
            foreach (StateMachineBehaviour behaviour in state.behaviours)
            {
                behaviour.OnStateEnter(this, GetCurrentAnimatorStateInfo(0), 0);
            }
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(normalizedTime, current == null ? 0 : current.length);
        }

        private void OnEnable()
        {
            current = null;
        }

        /// <summary>
        /// normalizedTime grows by deltaTime / length, past 1 too, then OnStateUpdate runs on the
        /// state's behaviours until one of them leaves the state.
        /// </summary>
        internal void Advance(float deltaTime)
        {
            if (current == null && states.Count > 0)
            {
                Play(states[0].name);
            }
            State state = current;
            if (state == null)
            {
                return;
            }
            normalizedTime += deltaTime / state.length;
            foreach (StateMachineBehaviour behaviour in state.behaviours)
            {
                if (current == state)
                {
                    behaviour.OnStateUpdate(this, GetCurrentAnimatorStateInfo(0), 0);
                }
            }
        }
    }

    public struct AnimatorStateInfo
    {
        public AnimatorStateInfo(float normalizedTime, float length)
        {
            this.normalizedTime = normalizedTime;
            this.length = length;
        }

        public float normalizedTime { get; }
        public float length { get; }
    }

    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }

        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }
}
