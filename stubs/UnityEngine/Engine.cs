// Stand-in for the Unity engine (not Unity): the frame loop of Unity's player, on simulated time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side: the objects of the scene and the frames that run their scripts. Each frame runs
    /// Start once for each new script, then Update, then the coroutines that are due, then OnGUI.
    /// </summary>
    public static class Engine
    {
        public const double frameTime = 0.02;
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static int frame;

        static double time => frame * frameTime;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wake;
            public int startFrame;
        }

        /// <summary>An object kept out of the scene: it gets no messages and no tag search finds it.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>Drops the scene's objects and their coroutines.</summary>
        public static void Clear()
        {
            objects.Clear();
            routines.Clear();
            GUI.buttons.Clear();
        }

        public static void Run(double seconds)
        {
            for (int i = 0; i < Math.Round(seconds / frameTime); i++)
            {
                Frame();
            }
        }

        static void Frame()
        {
            frame++;
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var script in Scripts().Where(s => s.started))
            {
                if (Alive(script))
                {
                    Send(script, "Update");
                }
            }
            foreach (var routine in routines.ToList().Where(r => r.wake <= time && r.startFrame < frame))
            {
                if (!Alive(routine.owner))
                {
                    routines.Remove(routine);
                }
                else if (routines.Contains(routine))
                {
                    Step(routine);
                }
            }
            GUI.buttons.Clear();
            foreach (var script in Scripts().Where(s => s.started))
            {
                Send(script, "OnGUI");
            }
        }

        static List<MonoBehaviour> Scripts() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Alive(MonoBehaviour script) => script.gameObject.activeSelf && objects.Contains(script.gameObject);

        /// <summary>Calls the script's message method of that name, private or not, where it has one.</summary>
        static void Send(MonoBehaviour script, string message)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                method?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        /// <summary>Runs the routine up to its next yield, and sets when it is due again.</summary>
        static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Log(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            routine.startFrame = frame;
            routine.wake = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        /// <summary>Writes a script's exception to standard error, as Unity's console logs it.</summary>
        public static void Log(Exception e)
        {
            string where = e.StackTrace?.Split('\n')[0].Trim();
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + " " + where);
        }
    }
}
