// Stand-in for the Unity engine: MonoBehaviour (coroutines, Invoke, print) and the yield
// instructions. The player loop that calls Awake/OnEnable/Start/Update lives in Runtime.cs.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_started, m_onEnableCalled;

        internal override void AfterCopy() { m_awoken = m_started = m_onEnableCalled = false; }

        /// <summary>The first step runs at once; the rest resumes in later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) { return Runtime.StartCoroutine(this, routine, null, null); }

        /// <summary>Starts the method of that name (public or not) as a coroutine.</summary>
        public Coroutine StartCoroutine(string methodName, object value = null) { return Runtime.StartCoroutineByName(this, methodName, value); }

        /// <summary>Stops the coroutines this behaviour started by that method name.</summary>
        public void StopCoroutine(string methodName) { Runtime.StopCoroutines(this, c => c.m_methodName == methodName); }
        public void StopCoroutine(IEnumerator routine) { Runtime.StopCoroutines(this, c => c.m_routine == routine); }
        public void StopCoroutine(Coroutine routine) { Runtime.StopCoroutines(this, c => c == (object)routine); }

        /// <summary>Calls the method of that name after <paramref name="time"/> seconds of simulated time.</summary>
        public void Invoke(string methodName, float time) { Runtime.ScheduleInvoke(this, methodName, time); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal string m_methodName;
        internal Coroutine m_child;   // a yielded IEnumerator running nested
        internal bool m_done;
        internal object m_wait;
        internal int m_waitFrame;
        internal double m_waitUntil;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    /// <summary>Resumes in the next frame (one fixed step per frame here).</summary>
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}
