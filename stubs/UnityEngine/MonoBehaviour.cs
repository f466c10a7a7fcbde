// Stand-in for Unity's engine (UnityEngine.MonoBehaviour, coroutines and yield instructions):
// StartCoroutine, StopCoroutine, StopAllCoroutines, Invoke, InvokeRepeating, CancelInvoke.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool m_Started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return Engine.StartCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine.done = true;
        }

        public void StopAllCoroutines()
        {
            Engine.StopCoroutines(this);
        }

        public void Invoke(string methodName, float time)
        {
            // Delays count wall-clock seconds from Engine.Now here; Unity measures Invoke delays
            // in scaled game time.
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, time = Engine.Now + time, repeat = -1 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, time = Engine.Now + time, repeat = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            foreach (Engine.Invocation i in Engine.invokes)
                if (i.owner == this && i.method == methodName)
                    i.cancelled = true;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal object wait;
        internal int resumeFrame;
        internal double resumeTime;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> done;

        public bool isDone
        {
            get { return done(); }
        }
    }
}
