// Stand-in for Unity's player loop and time (Time, Coroutine, WaitForSeconds, WaitForSecondsRealtime).
// Engine is the host's hook: each Engine.Step(deltaTime) runs one frame of the scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal struct Call
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal static List<T> All<T>()
        {
            return objects.SelectMany(go => go.components).OfType<T>().ToList();
        }

        /// <summary>
        /// One frame: time advances, due Invoke calls run, coroutines resume, Update runs on each
        /// active and enabled behaviour, then tweens and Animators advance.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.unscaledTime += deltaTime;
            foreach (Call call in invokes.FindAll(c => c.due <= Time.time))
            {
                invokes.Remove(call);
                call.owner.Send(call.method);
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutines.Contains(coroutine) && !coroutine.Resume())
                {
                    coroutines.Remove(coroutine);
                }
            }
            foreach (MonoBehaviour behaviour in All<MonoBehaviour>())
            {
                if (behaviour.isActiveAndEnabled)
                {
                    behaviour.Send("Update");
                }
            }
            DG.Tweening.Tweener.StepAll(Time.deltaTime);
            foreach (Animator animator in All<Animator>())
            {
                if (animator.isActiveAndEnabled)
                {
                    animator.Advance(Time.deltaTime);
                }
            }
        }

        /// <summary>
        /// Ends the game: OnApplicationQuit on every behaviour.
        /// </summary>
        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in All<MonoBehaviour>())
            {
                behaviour.Send("OnApplicationQuit");
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        private object waiting;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        /// <summary>
        /// Runs the routine to its next yield once what it waits for is over; false when it has ended.
        /// </summary>
        internal bool Resume()
        {
            YieldInstruction wait = waiting as YieldInstruction;
            if (wait != null && wait.Now < wait.until)
            {
                return true;
            }
            if (!routine.MoveNext())
            {
                return false;
            }
            waiting = routine.Current;
            wait = waiting as YieldInstruction;
            if (wait != null)
            {
                wait.until = wait.Now + wait.seconds;
            }
            return true;
        }
    }

    /// <summary>
    /// A wait of some seconds, counted from when a coroutine yields it.
    /// </summary>
    public abstract class YieldInstruction
    {
        internal float seconds;
        internal float until;
        internal abstract float Now { get; }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }

        internal override float Now { get { return Time.time; } }
    }

    /// <summary>
    /// Waits in unscaled time, whatever Time.timeScale is.
    /// </summary>
    public sealed class WaitForSecondsRealtime : YieldInstruction
    {
        public WaitForSecondsRealtime(float seconds)
        {
            this.seconds = seconds;
        }

        internal override float Now { get { return Time.unscaledTime; } }
    }
}
