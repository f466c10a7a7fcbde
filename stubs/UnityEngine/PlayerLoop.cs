// Stand-in for Unity's engine (the UnityEngine player loop): PlayerLoop.RunFrame, the one call
// through which the host runs frames, and the bookkeeping behind it: Awake/OnEnable/Start/Update/
// OnDisable/OnDestroy, coroutines, Invoke, and Destroy at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        // Runs one frame; keysDown are down during this frame only. False once Application.Quit was called.
        public static bool RunFrame(params KeyCode[] keysDown)
        {
            return Engine.RunFrame(keysDown);
        }
    }

    internal static class Engine
    {
        internal sealed class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal double time;
            internal double repeat;
            internal bool cancelled;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static bool quit;
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        static int frame;
        static int endOfFrameDone;
        static int order;

        internal static double Now
        {
            get { return clock.Elapsed.TotalSeconds; }
        }

        internal static bool RunFrame(KeyCode[] keysDown)
        {
            if (quit)
                return false;
            frame++;
            keys.Clear();
            keys.UnionWith(keysDown);

            for (int pass = 0; pass < 10; pass++)
            {
                bool any = false;
                foreach (Behaviour b in behaviours.ToArray())
                    if (b is MonoBehaviour m && !m.m_Started && m.m_EnabledState && !m.m_Destroyed)
                    {
                        m.m_Started = true;
                        any = true;
                        Send(m, "Start");
                    }
                if (!any)
                    break;
            }
            // Only Start and Update are sent each frame in this stub; Unity also sends FixedUpdate
            // and LateUpdate, which this loop never calls.
            foreach (Behaviour b in behaviours.ToArray())
                if (b is MonoBehaviour m && m.m_Started && m.m_EnabledState && !m.m_Destroyed)
                    Send(m, "Update");

            foreach (Invocation i in invokes.ToArray())
            {
                if (i.cancelled || i.owner.m_Destroyed)
                    i.cancelled = true;
                else if (Now >= i.time)
                {
                    if (i.repeat >= 0)
                        i.time += i.repeat;
                    else
                        i.cancelled = true;
                    MethodInfo method = FindMethod(i.owner.GetType(), i.method);
                    if (method == null)
                        Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
                    else
                        Call(i.owner, method);
                }
            }
            invokes.RemoveAll(i => i.cancelled);

            foreach (Coroutine c in coroutines.ToArray())
                if (!c.done && !(c.wait is WaitForEndOfFrame) && Ready(c))
                    Step(c);
            endOfFrameDone = frame;
            foreach (Coroutine c in coroutines.ToArray())
                if (!c.done && c.wait is WaitForEndOfFrame && c.resumeFrame <= frame)
                    Step(c);
            coroutines.RemoveAll(c => c.done);

            while (pendingDestroy.Count > 0)
            {
                Object[] list = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object o in list)
                    DestroyNow(o);
            }
            behaviours.RemoveAll(b => b.m_Destroyed);
            objects.RemoveAll(o => o.m_Destroyed);
            keys.Clear();
            return !quit;
        }

        // ---- components and activation ----

        internal static Component CreateComponent(GameObject go, Type type)
        {
            Component c;
            Component.constructingFor = go;
            try
            {
                c = (Component)Activator.CreateInstance(type, true);
            }
            finally
            {
                Component.constructingFor = null;
            }
            c.m_GameObject = go;
            c.m_Order = ++order;
            go.components.Add(c);
            if (c is Behaviour b)
                behaviours.Add(b);
            return c;
        }

        // Awake (once) and OnEnable for the object's enabled behaviours, if it is active in hierarchy.
        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!go.activeInHierarchy)
                    return;
                if (!(c is Behaviour b) || b.m_Destroyed)
                    continue;
                if (!b.m_Awoken)
                {
                    b.m_Awoken = true;
                    Send(b, "Awake");
                }
                if (b.enabled && !b.m_EnabledState && go.activeInHierarchy)
                {
                    b.m_EnabledState = true;
                    Send(b, "OnEnable");
                }
            }
        }

        internal static void Disable(Behaviour b)
        {
            if (!b.m_EnabledState)
                return;
            b.m_EnabledState = false;
            Send(b, "OnDisable");
        }

        internal static void ActivationChanged(GameObject go, bool was)
        {
            if (go.activeInHierarchy == was)
                return;
            if (was)
                DeactivateTree(go);
            else
                ActivateTree(go);
        }

        internal static void ActivateTree(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            Activate(go);
            foreach (Transform child in go.transform.children.ToArray())
                ActivateTree(child.gameObject);
        }

        static void DeactivateTree(GameObject go)
        {
            if (go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToArray())
                if (c is Behaviour b)
                {
                    if (b is MonoBehaviour m)
                        StopCoroutines(m);
                    Disable(b);
                }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.m_ActiveSelf)
                    DeactivateTree(child.gameObject);
        }

        static void DestroyNow(Object o)
        {
            if (o.m_Destroyed)
                return;
            if (o is GameObject go)
            {
                DestroyTree(go);
                go.transform.Attach(null);
            }
            else if (o is Component c)
            {
                // Destroying a Transform is silently ignored here; Unity also keeps it but logs an
                // error.
                if (c is Transform)
                    return;
                DestroyComponent(c);
                c.gameObject.components.Remove(c);
            }
            else
                o.m_Destroyed = true;
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                DestroyComponent(c);
            foreach (Transform child in go.transform.children.ToArray())
                DestroyTree(child.gameObject);
            go.m_Destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is Behaviour b)
            {
                if (b is MonoBehaviour m)
                {
                    StopCoroutines(m);
                    foreach (Invocation i in invokes)
                        if (ReferenceEquals(i.owner, m))
                            i.cancelled = true;
                }
                Disable(b);
                if (b.m_Awoken)
                    Send(b, "OnDestroy");
            }
            c.m_Destroyed = true;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine c in coroutines)
                if (ReferenceEquals(c.owner, owner))
                    c.done = true;
        }

        static void Step(Coroutine c)
        {
            object current;
            try
            {
                if (!c.routine.MoveNext())
                {
                    c.done = true;
                    return;
                }
                current = c.routine.Current;
            }
            catch (Exception e)
            {
                c.done = true;
                Debug.LogException(e);
                return;
            }
            if (c.done)
                return;
            c.wait = current;
            c.resumeFrame = frame + 1;
            if (current is WaitForSeconds w)
                c.resumeTime = Now + w.seconds;
            else if (current is WaitForEndOfFrame)
                c.resumeFrame = endOfFrameDone >= frame ? frame + 1 : frame;
            else if (current is IEnumerator nested)
                c.wait = StartCoroutine(c.owner, nested);
        }

        static bool Ready(Coroutine c)
        {
            if (frame < c.resumeFrame)
                return false;
            switch (c.wait)
            {
                case WaitForSeconds _:
                    return Now >= c.resumeTime;
                case WWW www:
                    return www.isDone;
                case AsyncOperation operation:
                    return operation.isDone;
                case Coroutine inner:
                    return inner.done;
                default:
                    return true;
            }
        }

        // ---- messages by name, as Unity sends them ----

        static void Send(Behaviour b, string message)
        {
            MethodInfo method = FindMethod(b.GetType(), message);
            if (method != null)
                Call(b, method);
        }

        static MethodInfo FindMethod(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            if (!methods.TryGetValue(key, out MethodInfo found))
            {
                for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = found;
            }
            return found;
        }

        static void Call(Behaviour target, MethodInfo method)
        {
            try
            {
                // A message method that returns a value is only invoked and its result dropped, so
                // an IEnumerator Start never runs its body here; Unity starts such a Start as a
                // coroutine.
                if (method.ReturnType == typeof(void))
                    ((Action)Delegate.CreateDelegate(typeof(Action), target, method))();
                else
                    method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
