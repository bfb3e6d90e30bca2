// Stand-in for the Unity engine's MonoBehaviour, coroutines and yield instructions: plain, not the real engine.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine, null); }

        // Runs the IEnumerator method of that name (private too), with one argument if given.
        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            MethodInfo m = Host.Method(GetType(), methodName, value != null);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null);
            return Host.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName) { Host.StopCoroutines(c => c.owner == this && c.methodName == methodName); }
        public void StopCoroutine(IEnumerator routine) { Host.StopCoroutines(c => c.owner == this && c.root == routine); }
        public void StopAllCoroutines() { Host.StopCoroutines(c => c.owner == this); }

        // Calls the method of that name after time seconds.
        public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, time = Time.time + time }); }

        internal override void Live(bool on)
        {
            Host.Call(this, on ? "OnEnable" : "OnDisable", null);
            if (!on && !gameObject.activeInHierarchy) StopAllCoroutines();
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal IEnumerator root;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal int waitFrame;
        internal float until;
        internal bool done;
    }
}
