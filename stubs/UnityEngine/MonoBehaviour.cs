// Stand-in for the Unity engine (UnityEngine): Behaviour and MonoBehaviour with coroutines,
// Invoke / InvokeRepeating and the yield instructions. The frame driver (Engine) runs them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool enabledFlag = true;
        internal bool awoken, started, live;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (!value) Engine.Disable(this);
                else if (awoken) Engine.Activate(this);
            }
        }

        public bool isActiveAndEnabled { get { return enabledFlag && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal readonly List<Engine.Invocation> invokes = new List<Engine.Invocation>();

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }

        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            var m = Engine.FindMessage(GetType(), methodName, true);
            if (m == null) throw new MissingMethodException(GetType().Name, methodName);
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
            return StartCoroutine(routine, methodName);
        }

        Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            if (routine == null) throw new ArgumentNullException("routine");
            var co = new Coroutine(this, routine, methodName);
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                co.done = true;
                return co;
            }
            coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var co in coroutines.ToArray()) if (co.methodName == methodName) co.Stop();
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var co in coroutines.ToArray()) if (co.root == routine) co.Stop();
        }

        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.Stop(); }

        public void StopAllCoroutines()
        {
            foreach (var co in coroutines.ToArray()) co.Stop();
        }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new Engine.Invocation { name = methodName, due = Time.time + time, rate = repeatRate });
        }

    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A coroutine waits on it while keepWaiting is true.</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// Only isDone is kept here; Unity's AsyncOperation also has progress, priority,
        /// allowSceneActivation and a completed event.
        /// </summary>
        public virtual bool isDone { get; internal set; }
    }

    /// <summary>A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what it waits for.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal readonly string methodName;
        internal bool done;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingFor;
        float resumeAt;
        int steppedFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            root = routine;
            this.methodName = methodName;
            stack.Push(routine);
        }

        internal void Stop()
        {
            done = true;
            owner.coroutines.Remove(this);
        }

        bool Waiting()
        {
            if (waitingFor is WaitForSeconds) return Time.time < resumeAt;
            if (waitingFor is Coroutine) return !((Coroutine)waitingFor).done;
            if (waitingFor is AsyncOperation) return !((AsyncOperation)waitingFor).isDone;
            return false;
        }

        /// <summary>Resumes the coroutine unless what it waits for is pending; returns at its next yield.</summary>
        internal void Step()
        {
            if (done || steppedFrame == Time.frameCount || Waiting()) return;
            steppedFrame = Time.frameCount;
            waitingFor = null;
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (done) return;
                if (!more) { stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
                waitingFor = y;
                if (y is WaitForSeconds) resumeAt = Time.time + ((WaitForSeconds)y).seconds;
                return;
            }
            Stop();
        }
    }
}
