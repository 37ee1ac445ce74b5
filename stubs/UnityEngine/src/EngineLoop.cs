// Stand-in for the Unity engine's player loop (not the engine): runs the callbacks of this project's behaviours
// frame by frame, for the start example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>
    /// Awake (and OnEnable) run when a behaviour is added to an active object or its object becomes active. Each
    /// Frame then runs Start (once, before the first Update), Update, the coroutines, LateUpdate and the destroys
    /// that are due. Callbacks are found by name, public or private.
    /// </summary>
    public static class EngineLoop
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<string, MethodInfo> callbacks = new Dictionary<string, MethodInfo>();

        public static void Frame(float deltaSeconds)
        {
            Time.Advance(deltaSeconds);
            List<MonoBehaviour> behaviours = RunningBehaviours();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && behaviour.isActiveAndEnabled)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started && behaviour.isActiveAndEnabled && !behaviour.destroyed)
                {
                    Call(behaviour, "Update");
                }
            }
            StepCoroutines();
            foreach (MonoBehaviour behaviour in RunningBehaviours())
            {
                if (behaviour.started)
                {
                    Call(behaviour, "LateUpdate");
                }
            }
            RunDestroys();
        }

        /// <summary>
        /// Calls OnApplicationPause(paused) on the behaviours of active objects.
        /// </summary>
        public static void Pause(bool paused)
        {
            foreach (GameObject gameObject in Objects())
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (Component component in gameObject.Components.ToArray())
                    {
                        var behaviour = component as MonoBehaviour;
                        if (behaviour != null && behaviour.awoken)
                        {
                            Call(behaviour, "OnApplicationPause", paused);
                        }
                    }
                }
            }
        }

        internal static void Register(GameObject gameObject)
        {
            objects.Add(gameObject);
        }

        internal static GameObject[] Objects()
        {
            return objects.ToArray();
        }

        internal static void Awaken(MonoBehaviour behaviour)
        {
            if (behaviour == null || behaviour.destroyed)
            {
                return;
            }
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            if (behaviour.isActiveAndEnabled && !behaviour.enableCalled)
            {
                behaviour.enableCalled = true;
                Call(behaviour, "OnEnable");
            }
        }

        internal static void EnabledChanged(MonoBehaviour behaviour)
        {
            if (behaviour == null || !behaviour.awoken || !behaviour.gameObject.activeInHierarchy)
            {
                return;
            }
            if (behaviour.enabled)
            {
                Awaken(behaviour);
            }
            else if (behaviour.enableCalled)
            {
                behaviour.enableCalled = false;
                Call(behaviour, "OnDisable");
            }
        }

        /// <summary>
        /// OnDisable for the behaviours of an object that has just become inactive; their coroutines stop.
        /// </summary>
        internal static void DisableHierarchy(GameObject gameObject)
        {
            foreach (MonoBehaviour behaviour in gameObject.GetComponentsInChildren<MonoBehaviour>(true))
            {
                if (behaviour.enableCalled)
                {
                    behaviour.enableCalled = false;
                    Call(behaviour, "OnDisable");
                }
                StopCoroutines(behaviour);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void ScheduleDestroy(Object obj, float dueTime)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, dueTime));
        }

        private static List<MonoBehaviour> RunningBehaviours()
        {
            var behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in Objects())
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (Component component in gameObject.Components)
                    {
                        var behaviour = component as MonoBehaviour;
                        if (behaviour != null && behaviour.awoken && behaviour.enabled)
                        {
                            behaviours.Add(behaviour);
                        }
                    }
                }
            }
            return behaviours;
        }

        /// <summary>
        /// A coroutine goes on after a yielded null (next frame), WaitForSeconds (scaled time) or Coroutine / nested
        /// IEnumerator (when that one ends).
        /// </summary>
        private static void StepCoroutines()
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.done)
                {
                    continue;
                }
                var seconds = coroutine.wait as WaitForSeconds;
                var inner = coroutine.wait as Coroutine;
                // Anything yielded other than WaitForSeconds, a Coroutine or an IEnumerator (null
                // or any other object) resumes on the next Frame, whereas Unity gives its other
                // yield instructions their own timing.
                if (seconds != null ? Time.time >= coroutine.resumeAt : inner == null || inner.done)
                {
                    Step(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        private static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutine.done = true;
                return;
            }
            object current = coroutine.routine.Current;
            var seconds = current as WaitForSeconds;
            if (seconds != null)
            {
                coroutine.resumeAt = Time.time + seconds.seconds;
            }
            else if (current is IEnumerator)
            {
                current = StartCoroutine(coroutine.owner, (IEnumerator)current);
            }
            coroutine.wait = current;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in coroutines)
            {
                if (coroutine.owner == owner)
                {
                    coroutine.done = true;
                }
            }
        }

        private static void RunDestroys()
        {
            foreach (KeyValuePair<Object, float> entry in destroys.ToArray())
            {
                if (entry.Value <= Time.time)
                {
                    destroys.Remove(entry);
                    DestroyNow(entry.Key);
                }
            }
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            var gameObject = obj as GameObject;
            var component = obj as Component;
            if (gameObject != null)
            {
                foreach (Transform child in gameObject.transform.Children())
                {
                    DestroyNow(child.gameObject);
                }
                foreach (Component part in gameObject.Components.ToArray())
                {
                    DestroyNow(part);
                }
                gameObject.transform.SetParentRaw(null);
                gameObject.transform.destroyed = true;
                objects.Remove(gameObject);
            }
            else if (component is Transform)
            {
                // A Transform goes with its GameObject only.
                return;
            }
            else if (component != null)
            {
                var behaviour = component as MonoBehaviour;
                if (behaviour != null)
                {
                    if (behaviour.enableCalled)
                    {
                        behaviour.enableCalled = false;
                        Call(behaviour, "OnDisable");
                    }
                    if (behaviour.awoken)
                    {
                        Call(behaviour, "OnDestroy");
                    }
                    StopCoroutines(behaviour);
                }
                component.gameObject.Detach(component);
            }
            obj.destroyed = true;
        }

        private static void Call(MonoBehaviour behaviour, string name, params object[] arguments)
        {
            Type type = behaviour.GetType();
            string key = type.FullName + "." + name;
            MethodInfo method;
            if (!callbacks.TryGetValue(key, out method))
            {
                Type[] parameters = arguments.Length == 0 ? Type.EmptyTypes : new[] { typeof(bool) };
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
                }
                callbacks[key] = method;
            }
            if (method == null)
            {
                return;
            }
            // An exception from a callback is rethrown with its own stack trace, so it ends the
            // current Frame (or Awaken, Pause, destroy) and reaches the caller; Unity instead logs
            // it and goes on with the other behaviours.
            try
            {
                method.Invoke(behaviour, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
