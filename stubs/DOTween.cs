// Stand-in for DOTween (DG.Tweening): the local-move tweens, OnComplete and DOKill that the game
// calls. A tween moves one local axis of a Transform linearly, one step per Engine.Step, and ends
// exactly on its end value.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener
    {
        internal static readonly List<Tweener> running = new List<Tweener>();

        internal readonly Transform target;
        private readonly int axis;
        private readonly float from;
        private readonly float to;
        private readonly float duration;
        private readonly bool snapping;
        private float elapsed;
        private TweenCallback onComplete;

        internal Tweener(Transform target, int axis, float to, float duration, bool snapping)
        {
            this.target = target;
            this.axis = axis;
            this.from = target.localPosition[axis];
            this.to = to;
            this.duration = duration;
            this.snapping = snapping;
            running.Add(this);
        }

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }

        internal static void StepAll(float deltaTime)
        {
            foreach (Tweener tween in running.ToArray())
            {
                if (running.Contains(tween))
                {
                    tween.Step(deltaTime);
                }
            }
        }

        private void Step(float deltaTime)
        {
            elapsed += deltaTime;
            bool done = elapsed >= duration;
            float value = done ? to : from + (to - from) * elapsed / duration;
            Vector3 position = target.localPosition;
            position[axis] = snapping ? (float)Math.Round(value) : value;
            target.localPosition = position;
            if (done)
            {
                running.Remove(this);
                if (onComplete != null)
                {
                    onComplete();
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping)
        {
            return new Tweener(target, 0, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping)
        {
            return new Tweener(target, 1, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping)
        {
            return new Tweener(target, 2, endValue, duration, snapping);
        }

        /// <summary>
        /// Stops the target's tweens where they are, without OnComplete; gives how many were stopped.
        /// </summary>
        public static int DOKill(this Transform target)
        {
            return Tweener.running.RemoveAll(t => t.target == target);
        }
    }
}
