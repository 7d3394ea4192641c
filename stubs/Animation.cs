// Stand-in for the Unity engine: the Animator keeps the state last played and its parameters; no
// controller runs, so states change only through Play.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private string m_state = "";
        private Dictionary<string, int> m_ints = new Dictionary<string, int>();
        private Dictionary<string, float> m_floats = new Dictionary<string, float>();
        private Dictionary<string, bool> m_bools = new Dictionary<string, bool>();

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { m_state = stateName ?? ""; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(m_state); }

        /// <summary>Stored as a set bool parameter (read it with GetBool); nothing consumes it.</summary>
        public void SetTrigger(string name) { m_bools[name] = true; }
        public void SetInteger(string name, int value) { m_ints[name] = value; }
        public void SetFloat(string name, float value) { m_floats[name] = value; }
        public int GetInteger(string name) { return m_ints.TryGetValue(name, out var v) ? v : 0; }
        public float GetFloat(string name) { return m_floats.TryGetValue(name, out var v) ? v : 0f; }
        public bool GetBool(string name) { return m_bools.TryGetValue(name, out var v) && v; }

        internal override void AfterCopy()
        {
            m_ints = new Dictionary<string, int>(m_ints);
            m_floats = new Dictionary<string, float>(m_floats);
            m_bools = new Dictionary<string, bool>(m_bools);
        }
    }

    public struct AnimatorStateInfo
    {
        private readonly string m_name;
        internal AnimatorStateInfo(string name) { m_name = name; }
        public bool IsName(string name) { return name != null && (name == m_name || name == "Base Layer." + m_name); }
    }

    /// <summary>A script on an animator state; nothing calls it by itself here (a host or test calls
    /// OnStateEnter as the animator would on entering the state).</summary>
    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }
}
