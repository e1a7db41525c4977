// Stand-in for the Unity engine: not the engine itself, only what the game's scripts call, so that
// they run for real on .NET. See README.md. No clip is played: the scene gives each animator a
// small table of states (a length, the state that follows, a pose, an event at the end and one on
// entry) and of transitions on bool parameters.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        private readonly string state;

        internal AnimatorStateInfo(string state)
        {
            this.state = state;
        }

        public bool IsName(string name)
        {
            return state == name;
        }
    }

    /// <summary>
    /// Keeps bool parameters and a current state. SetBool and Play are seen in the state from the
    /// animator's next update, which comes after the scripts' Update, as in the engine.
    /// </summary>
    public class Animator : Behaviour
    {
        private class State
        {
            public float length;
            public string next;
            public Vector3? pose;
            public string endEvent;
            public string enterEvent;
        }

        private class Transition
        {
            public string from;
            public string parameter;
            public bool value;
            public string to;
        }

        private readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        private readonly Dictionary<string, State> states = new Dictionary<string, State>();
        private readonly List<Transition> transitions = new List<Transition>();
        private string current;
        private string pending;
        private float stateTime;

        /// <summary>The scene's table: a state, how long it plays before next, its pose, end event and entry event.</summary>
        public void AddState(string name, float length = 0, string next = null, Vector3? pose = null, string endEvent = null, string enterEvent = null)
        {
            states[name] = new State { length = length, next = next, pose = pose, endEvent = endEvent, enterEvent = enterEvent };
            if (current == null)
            {
                current = name;
                pending = name;
            }
        }

        /// <summary>The scene's table: from a state (null: any), when parameter has value, go to.</summary>
        public void AddTransition(string from, string parameter, bool value, string to)
        {
            transitions.Add(new Transition { from = from, parameter = parameter, value = value, to = to });
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out bool value) && value;
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            pending = stateName;
        }

        /// <summary>The current state's name, for the host to show.</summary>
        public string stateName
        {
            get { return current; }
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            return new AnimatorStateInfo(current);
        }

        internal void Advance(float deltaTime)
        {
            if (!enabled)
            {
                return;
            }
            if (pending != null)
            {
                Enter(pending);
                return;
            }
            stateTime += deltaTime;
            Transition transition = transitions.FirstOrDefault(t => (t.from == null || t.from == current) && t.to != current && GetBool(t.parameter) == t.value);
            if (transition != null)
            {
                Enter(transition.to);
                return;
            }
            if (states.TryGetValue(current ?? string.Empty, out State state) && state.next != null && stateTime >= state.length)
            {
                string endEvent = state.endEvent;
                Enter(state.next);
                if (endEvent != null)
                {
                    gameObject.SendMessage(endEvent);
                }
            }
        }

        private void Enter(string stateName)
        {
            pending = null;
            current = stateName;
            stateTime = 0;
            if (!states.TryGetValue(stateName, out State state))
            {
                return;
            }
            if (state.pose.HasValue)
            {
                transform.localPosition = state.pose.Value;
            }
            // As a clip's event on its first frame: sent however the state is entered.
            if (state.enterEvent != null)
            {
                gameObject.SendMessage(state.enterEvent);
            }
        }
    }
}
