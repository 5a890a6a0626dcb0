// Stand-in for Unity's UnityEngine.Animator, AnimatorStateInfo and RuntimeAnimatorController: there are no clips;
// the animator keeps its parameters, and its current state is the one the host (or a controller's trigger) set.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Every state lasts one second of game time (normalizedTime 0 to 1).</summary>
    public class Animator : Behaviour
    {
        // How long a state entered by a trigger stays after it finished, as Unity's exit transition back to the entry state.
        private const float OneShotEnd = 1.1f;
        private string stateName = "";
        private float stateStart;
        private float enteredAt;
        private bool oneShot;

        public float speed { get; set; } = 1f;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        /// <summary>Host hook: the bool parameters set so far.</summary>
        internal Dictionary<string, bool> Bools { get; } = new Dictionary<string, bool>();

        /// <summary>Host hook: every trigger set, in order.</summary>
        internal List<string> Triggers { get; } = new List<string>();

        public void SetBool(string name, bool value) => Bools[name] = value;

        public bool GetBool(string name) => Bools.TryGetValue(name, out bool value) && value;

        /// <summary>A trigger the controller maps to a state enters that state, which plays once.</summary>
        public void SetTrigger(string name)
        {
            Triggers.Add(name);
            if (runtimeAnimatorController != null && runtimeAnimatorController.TriggerStates.TryGetValue(name, out string state))
            {
                SetCurrentState(state);
                oneShot = true;
            }
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            float normalizedTime = stateStart + (Time.time - enteredAt);
            if (oneShot && normalizedTime >= OneShotEnd)
            {
                SetCurrentState("");
                normalizedTime = 0f;
            }
            return new AnimatorStateInfo(stateName, normalizedTime);
        }

        /// <summary>There are no transitions: no state is ever next.</summary>
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo("", 0f);

        /// <summary>Host hook: makes name the current state at normalizedTime, from where it advances with game time.</summary>
        internal void SetCurrentState(string name, float normalizedTime = 0f)
        {
            stateName = name;
            stateStart = normalizedTime;
            enteredAt = Time.time;
            oneShot = false;
        }
    }

    public struct AnimatorStateInfo
    {
        private readonly string name;

        internal AnimatorStateInfo(string name, float normalizedTime)
        {
            this.name = name;
            this.normalizedTime = normalizedTime;
        }

        public float normalizedTime { get; }

        public bool IsName(string name) => this.name == name;
    }

    public class RuntimeAnimatorController : Object
    {
        /// <summary>Host hook: the state each trigger leads to (none by default: triggers change no state).</summary>
        internal Dictionary<string, string> TriggerStates { get; } = new Dictionary<string, string>();
    }
}
