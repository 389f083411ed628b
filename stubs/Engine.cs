// Stand-in for the Unity engine's player loop: the host that runs the scripts. It holds the
// scene's objects and runs one frame at a time; it is not the engine and renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string method, double at)> invokes =
            new List<(MonoBehaviour, string, double)>();
        internal static double time;
        internal static int frame;

        /// <summary>
        /// One frame on the active objects: Awake once, Start once, FixedUpdate, Update (deltaTime
        /// the step), then the coroutines and Invokes that are due, then scene loading.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            frame++;
            List<MonoBehaviour> behaviours = scene.Where(o => o.activeSelf)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            Run(behaviours, b => !b.awoken, b => { b.awoken = true; Call(b, "Awake"); });
            Run(behaviours, b => !b.started, b => { b.started = true; Call(b, "Start"); });
            Run(behaviours, b => true, b => Call(b, "FixedUpdate"));
            Run(behaviours, b => true, b => Call(b, "Update"));
            Run(behaviours, b => true, b => b.StepCoroutines());
            foreach (var due in invokes.Where(i => i.at <= time + 1e-6).ToList())
            {
                if (!due.behaviour.gameObject.activeSelf) continue;
                invokes.Remove(due);
                Call(due.behaviour, due.method);
            }
            SceneManager.Step();
        }

        static void Run(List<MonoBehaviour> behaviours, Func<MonoBehaviour, bool> when, Action<MonoBehaviour> step)
        {
            foreach (MonoBehaviour b in behaviours)
            {
                if (b.gameObject.activeSelf && scene.Contains(b.gameObject) && when(b)) step(b);
            }
        }

        internal static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.Name == method)
                .OrderByDescending(m => m.GetParameters().Length)
                .FirstOrDefault(m => m.GetParameters().Length == 0 || (m.GetParameters().Length == args.Length &&
                    args[0] != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(args[0])));
            if (info == null) return null;
            object[] values = info.GetParameters().Length == 0 ? null : args;
            return info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, values, null);
        }
    }
}
