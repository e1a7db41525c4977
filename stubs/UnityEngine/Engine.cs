// Stand-in for the Unity engine: not the engine itself, only what the game's scripts call, so that
// they run for real on .NET. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// The player loop, driven by the host (the start or a test): the host builds the scene, calls
    /// LoadScene, then runs frames. A frame: Start for new scripts, the queued taps, Update,
    /// coroutines, animators, then the destroys of that frame. Time is simulated.
    /// </summary>
    public static class Engine
    {
        public const float deltaTime = 1f / 30f;

        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly List<CoroutineRun> coroutines = new List<CoroutineRun>();
        private static readonly List<GameObject> tapped = new List<GameObject>();
        private static bool sceneLoaded;

        /// <summary>Simulated seconds since the scene loaded.</summary>
        public static float time { get; private set; }

        public static int frameCount { get; private set; }

        /// <summary>
        /// Exceptions that scripts threw in this scene. As in the engine, each is logged and the
        /// frame goes on.
        /// </summary>
        public static readonly List<Exception> exceptions = new List<Exception>();

        /// <summary>Set once Application.Quit has run its course: the host ends the run.</summary>
        public static bool hasQuit { get; private set; }

        private static bool quitRequested;

        /// <summary>
        /// Empties the scene and resets time, input and screen, so a new scene can be built.
        /// Awake is held back until LoadScene.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            exceptions.Clear();
            toDestroy.Clear();
            coroutines.Clear();
            tapped.Clear();
            sceneLoaded = false;
            time = 0;
            frameCount = 0;
            hasQuit = false;
            quitRequested = false;
            Input.Clear();
            Screen.Reset();
            EventSystems.EventSystem.current = null;
        }

        /// <summary>
        /// Every object built so far is set up, fields wired: Awake runs now for the scripts of
        /// active objects, in the order they were built.
        /// </summary>
        public static void LoadScene()
        {
            sceneLoaded = true;
            foreach (GameObject gameObject in objects.ToList())
            {
                AwakeObject(gameObject);
            }
        }

        public static IEnumerable<GameObject> AllObjects()
        {
            return objects.Where(o => !o.destroyed);
        }

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            if (hasQuit)
            {
                return;
            }
            time += deltaTime;
            frameCount++;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && behaviour.awoken && behaviour.isActiveAndEnabled)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (GameObject gameObject in tapped.ToList())
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
                    {
                        Call(behaviour, "OnMouseDown");
                    }
                }
            }
            tapped.Clear();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && behaviour.isActiveAndEnabled)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (CoroutineRun run in coroutines.ToList())
            {
                if (!run.done && run.Ready())
                {
                    run.Step();
                }
            }
            coroutines.RemoveAll(r => r.done);
            foreach (Animator animator in AllObjects().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Animator>()).ToList())
            {
                animator.Advance(deltaTime);
            }
            DestroyQueued();
            Input.Clear();
            if (quitRequested)
            {
                SendToAll("OnApplicationQuit");
                foreach (GameObject gameObject in AllObjects().Where(o => o.transform.parent == null).ToList())
                {
                    toDestroy.Add(gameObject);
                }
                DestroyQueued();
                hasQuit = true;
            }
        }

        /// <summary>Runs frames until the given simulated seconds have passed.</summary>
        public static void Run(float seconds)
        {
            float end = time + seconds - deltaTime / 2;
            do
            {
                Frame();
            } while (time < end && !hasQuit);
        }

        /// <summary>
        /// A tap on the object: the mouse button is down for the next frame, and the object's
        /// scripts get OnMouseDown in it.
        /// </summary>
        public static void Tap(GameObject gameObject)
        {
            Input.SimulateMouseButtonDown(0);
            tapped.Add(gameObject);
        }

        /// <summary>Sends a message, such as OnApplicationPause, to every script of active objects.</summary>
        public static void SendToAll(string methodName, params object[] args)
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.isActiveAndEnabled))
            {
                Call(behaviour, methodName, args);
            }
        }

        /// <summary>Logs an exception that a script threw and keeps it in exceptions.</summary>
        public static void ReportException(Exception exception)
        {
            exceptions.Add(exception);
            Console.WriteLine(exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace);
        }

        internal static void Call(MonoBehaviour behaviour, string methodName, params object[] args)
        {
            try
            {
                behaviour.ReceiveMessage(methodName, args);
            }
            catch (Exception exception)
            {
                ReportException(exception);
            }
        }

        internal static void RequestQuit()
        {
            quitRequested = true;
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return AllObjects().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void Register(GameObject gameObject)
        {
            objects.Add(gameObject);
        }

        internal static void ComponentAdded(Component component)
        {
            if (sceneLoaded && component is MonoBehaviour behaviour && component.gameObject.activeInHierarchy)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
        }

        internal static void ObjectInstantiated(GameObject gameObject)
        {
            if (sceneLoaded)
            {
                AwakeObject(gameObject);
            }
        }

        internal static void ActiveChanged(GameObject gameObject)
        {
            if (!sceneLoaded)
            {
                return;
            }
            if (gameObject.activeInHierarchy)
            {
                AwakeObject(gameObject);
            }
            else
            {
                // Deactivating an object stops the coroutines of its scripts and its children's.
                var behaviours = new HashSet<MonoBehaviour>(gameObject.GetComponentsInChildren<MonoBehaviour>(true));
                foreach (CoroutineRun run in coroutines.Where(r => behaviours.Contains(r.owner)))
                {
                    run.done = true;
                }
            }
        }

        private static void AwakeObject(GameObject gameObject)
        {
            foreach (MonoBehaviour behaviour in gameObject.GetComponentsInChildren<MonoBehaviour>())
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                }
            }
        }

        internal static void QueueDestroy(Object obj)
        {
            toDestroy.Add(obj);
        }

        private static void DestroyQueued()
        {
            foreach (Object obj in toDestroy.ToList())
            {
                if (obj is GameObject gameObject)
                {
                    DestroyTree(gameObject);
                    gameObject.transform.DetachFromParent();
                }
                else if (obj is Component component && component.gameObject != null)
                {
                    component.gameObject.components.Remove(component);
                    StopCoroutines(component as MonoBehaviour);
                }
            }
            toDestroy.Clear();
        }

        private static void DestroyTree(GameObject gameObject)
        {
            if (gameObject.destroyed)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                StopCoroutines(behaviour);
                if (behaviour.awoken)
                {
                    Call(behaviour, "OnDestroy");
                }
            }
            gameObject.destroyed = true;
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                DestroyTree(gameObject.transform.GetChild(i).gameObject);
            }
            objects.Remove(gameObject);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var run = new CoroutineRun(owner, routine);
            if (!owner.gameObject.activeInHierarchy)
            {
                Console.WriteLine("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                run.done = true;
                return run.handle;
            }
            coroutines.Add(run);
            run.Step();
            return run.handle;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (CoroutineRun run in coroutines.Where(r => r.owner == owner))
            {
                run.done = true;
            }
        }

        /// <summary>
        /// One coroutine: what it last yielded decides when it goes on. null or a number waits one
        /// frame, WaitForSeconds waits on the simulated clock, a Coroutine waits for that one.
        /// </summary>
        private class CoroutineRun
        {
            public readonly MonoBehaviour owner;
            public readonly Coroutine handle = new Coroutine();
            private readonly IEnumerator routine;
            private int startFrame;
            private float resumeAt;
            private Coroutine waitingFor;
            public bool done;

            public CoroutineRun(MonoBehaviour owner, IEnumerator routine)
            {
                this.owner = owner;
                this.routine = routine;
            }

            public bool Ready()
            {
                if (waitingFor != null)
                {
                    return waitingFor.finished;
                }
                return frameCount > startFrame && time >= resumeAt - 0.0001f;
            }

            public void Step()
            {
                bool more;
                try
                {
                    more = routine.MoveNext();
                }
                catch (Exception exception)
                {
                    ReportException(exception);
                    more = false;
                }
                if (!more)
                {
                    done = true;
                    handle.finished = true;
                    return;
                }
                startFrame = frameCount;
                resumeAt = 0;
                waitingFor = null;
                object current = routine.Current;
                if (current is WaitForSeconds wait)
                {
                    resumeAt = time + wait.seconds;
                }
                else if (current is Coroutine other)
                {
                    waitingFor = other;
                }
            }
        }
    }

    /// <summary>A running coroutine, as StartCoroutine returns it.</summary>
    public class Coroutine
    {
        internal bool finished;
    }

    /// <summary>Yielded from a coroutine: it goes on once the simulated seconds have passed.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
