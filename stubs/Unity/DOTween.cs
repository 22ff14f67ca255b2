// Plain stand-in for DOTween: a tween moves its value to the end value over the frames of its duration,
// then runs OnComplete; Kill stops it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear = 1,
        InSine = 2,
        OutSine = 3,
    }

    public class Tween
    {
        private static readonly List<Tween> running = new List<Tween>();
        private float elapsed;

        static Tween()
        {
            EngineLoop.FrameUpdate += UpdateAll;
        }

        internal object target;
        internal float duration;
        internal float delay;
        /// <summary>
        /// Tweens made here ease linearly unless SetEase is called, while DOTween's default ease is
        /// OutQuad.
        /// </summary>
        internal Ease ease = Ease.Linear;
        internal Action<float> apply;
        internal TweenCallback onComplete;
        internal bool killed;

        internal static T Start<T>(T tween) where T : Tween
        {
            running.Add(tween);
            return tween;
        }

        private static void UpdateAll()
        {
            foreach (Tween tween in running.ToList())
            {
                EngineLoop.Guard(() => tween.Step(Time.deltaTime));
            }
        }

        private void Step(float deltaTime)
        {
            if (this.killed)
            {
                return;
            }
            this.elapsed += deltaTime;
            float t = this.duration <= 0 ? 1 : Mathf.Clamp01((this.elapsed - this.delay) / this.duration);
            if (this.elapsed < this.delay)
            {
                return;
            }
            this.apply(this.Eased(t));
            if (t >= 1)
            {
                this.Kill(false);
                this.onComplete?.Invoke();
            }
        }

        private float Eased(float t)
        {
            switch (this.ease)
            {
                case Ease.InSine:
                    return 1 - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine:
                    return (float)Math.Sin(t * Math.PI / 2);
                default:
                    return t;
            }
        }

        internal void Kill(bool complete)
        {
            if (this.killed)
            {
                return;
            }
            this.killed = true;
            running.Remove(this);
            if (complete)
            {
                this.apply(1);
                this.onComplete?.Invoke();
            }
        }

        internal static int KillTarget(object target, bool complete)
        {
            List<Tween> tweens = running.Where(t => t.target == target).ToList();
            tweens.ForEach(t => t.Kill(complete));
            return tweens.Count;
        }
    }

    public class Tweener : Tween
    {
        internal static Tweener To<T>(object target, Func<T> from, T to, Func<T, T, float, T> lerp, Action<T> set, float duration)
        {
            T start = default;
            bool started = false;
            return Start(new Tweener
            {
                target = target, duration = duration, apply = t =>
                {
                    if (!started)
                    {
                        // The tween starts from the value its target has when it begins, after any delay.
                        start = from();
                        started = true;
                    }
                    set(lerp(start, to, t));
                },
            });
        }
    }

    public static class ShortcutExtensions
    {
        private static Vector3 Lerp(Vector3 a, Vector3 b, float t) => Vector3.LerpUnclamped(a, b, t);

        /// <summary>
        /// The snapping argument is ignored in this stub. DOTween would round the moved values to
        /// whole numbers when it is true.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
                Tweener.To(target, () => target.position, endValue, Lerp, v => target.position = v, duration);

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
                DOMove(target, new Vector3(endValue, target.position.y, target.position.z), duration);

        public static Tweener DOMoveZ(this Transform target, float endValue, float duration, bool snapping = false) =>
                DOMove(target, new Vector3(target.position.x, target.position.y, endValue), duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
                Tweener.To(target, () => target.localScale, endValue, Lerp, v => target.localScale = v, duration);

        public static Tweener DOScale(this Transform target, float endValue, float duration) => DOScale(target, Vector3.one * endValue, duration);

        /// <summary>
        /// This stub holds the start rotation and then jumps to the end value on the last frame.
        /// DOTween instead turns smoothly over the duration.
        /// </summary>
        public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration) =>
                Tweener.To(target, () => target.rotation, endValue, (a, b, t) => t >= 1 ? b : a, v => target.rotation = v, duration);

        public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false)
        {
            Vector3 moved = Vector3.zero;
            return Tweener.To(target, () => Vector3.zero, byValue, Lerp, v =>
            {
                target.localPosition += v - moved;
                moved = v;
            }, duration);
        }

        public static int DOKill(this Component target, bool complete = false) => Tween.KillTarget(target, complete);
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this Image target, float endValue, float duration) =>
                Tweener.To(target, () => target.color.a, endValue, (a, b, t) => a + (b - a) * t, a =>
                {
                    Color c = target.color;
                    c.a = a;
                    target.color = c;
                }, duration);

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
                Tweener.To(target, () => target.alpha, endValue, (a, b, t) => a + (b - a) * t, a => target.alpha = a, duration);
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false) => t.Kill(complete);
    }
}
