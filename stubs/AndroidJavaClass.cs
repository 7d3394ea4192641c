// Stand-in for Unity's Java bridge (AndroidJavaClass) to the Android ad side: every static call is
// recorded in AndroidJavaClass.Calls and printed with a "[java] " prefix. Nothing runs on a Java
// side and nothing is granted; CallStatic<T> answers default(T).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaClass : IDisposable
    {
        public sealed class Call
        {
            public readonly string ClassName, Method;
            public readonly object[] Args;
            internal Call(string className, string method, object[] args) { ClassName = className; Method = method; Args = args; }
            public override string ToString() { return ClassName + "." + Method + "(" + string.Join(", ", Array.ConvertAll(Args, a => a?.ToString() ?? "null")) + ")"; }
        }

        /// <summary>Every call made so far, oldest first; a test may clear it.</summary>
        public static readonly List<Call> Calls = new List<Call>();

        private readonly string m_className;

        public AndroidJavaClass(string className) { m_className = className; }

        /// <summary>Nothing is held on a Java side here.</summary>
        public void Dispose() { }

        public void CallStatic(string methodName, params object[] args) { Record(methodName, args); }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            return default(T);
        }

        private void Record(string methodName, object[] args)
        {
            var call = new Call(m_className, methodName, args ?? new object[0]);
            Calls.Add(call);
            Console.WriteLine("[java] " + call);
        }
    }
}
