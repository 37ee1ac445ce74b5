// Stand-in for the DOTween asset (DG.Tweening; not the asset): only what this project calls. Tweens run over the
// engine's player loop (scaled time) and set the end value when they complete.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Each shortcut records the target's start value and builds a Tweener, which joins
    /// TweenRunner's static Running list when it is made; the first one also creates the hidden
    /// runner object. Every frame the runner's Update moves each tween on by Time.deltaTime and
    /// applies the eased fraction, dropping tweens that finish or whose target is gone. DOComplete
    /// takes a target's tweens out of the list and sets their end values.
    /// </summary>
    public delegate void TweenCallback();

    public enum Ease
    {
        OutBack,
        OutCubic,
        InOutCubic
    }

    public abstract class Tween
    {
        internal Component target;
        internal float duration;
        internal float elapsed;
        internal Ease? ease;
        internal TweenCallback onComplete;

        internal abstract void Apply(float progress);

        /// <summary>
        /// Moves the tween on by deltaTime; returns true once it has completed.
        /// </summary>
        internal bool Advance(float deltaTime)
        {
            elapsed += deltaTime;
            if (elapsed < duration)
            {
                Apply(Eased(elapsed / duration));
                return false;
            }
            Complete(true);
            return true;
        }

        internal void Complete(bool withCallbacks)
        {
            Apply(1f);
            if (withCallbacks && onComplete != null)
            {
                onComplete();
            }
        }

        private float Eased(float t)
        {
            switch (ease)
            {
                case Ease.OutBack:
                    const float overshoot = 1.70158f;
                    float u = t - 1f;
                    return 1f + u * u * ((overshoot + 1f) * u + overshoot);
                case Ease.OutCubic:
                    return 1f - (1f - t) * (1f - t) * (1f - t);
                case Ease.InOutCubic:
                    return t < 0.5f ? 4f * t * t * t : 1f - (float)Math.Pow(-2f * t + 2f, 3) / 2f;
                default:
                    // Without SetEase: ease out quadratic.
                    return 1f - (1f - t) * (1f - t);
            }
        }
    }

    public sealed class Tweener : Tween
    {
        private readonly Action<float> apply;

        internal Tweener(Component target, float duration, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.apply = apply;
            TweenRunner.Add(this);
        }

        internal override void Apply(float progress)
        {
            apply(progress);
        }
    }

    /// <summary>
    /// Steps the running tweens each frame, from a hidden object's Update.
    /// </summary>
    internal sealed class TweenRunner : MonoBehaviour
    {
        private static TweenRunner instance;
        internal static readonly List<Tween> Running = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (!instance)
            {
                instance = new GameObject("[DOTween]").AddComponent<TweenRunner>();
            }
            Running.Add(tween);
        }

        private void Update()
        {
            foreach (Tween tween in Running.ToArray())
            {
                // A tween whose target is gone is dropped.
                if (!tween.target || tween.Advance(Time.deltaTime))
                {
                    Running.Remove(tween);
                }
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// Completes the running tweens of target at once (end values set); returns how many there were.
        /// </summary>
        public static int DOComplete(this Component target, bool withCallbacks = false)
        {
            int count = 0;
            foreach (Tween tween in TweenRunner.Running.ToArray())
            {
                if (tween.target == target)
                {
                    TweenRunner.Running.Remove(tween);
                    tween.Complete(withCallbacks);
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Shakes the scale by up to punch, vibrato times, dying away and ending on the start scale.
        /// </summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            Vector3 start = target.localScale;
            // This stub ignores the elasticity argument, unlike DOTween, where it sets how far the
            // punch swings back past the start scale.
            return new Tweener(target, duration, p => target.localScale = start + punch * ((float)Math.Sin(p * vibrato * Math.PI) * (1f - p)));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localScale;
            return new Tweener(target, duration, p => target.localScale = start + (endValue - start) * p);
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            Vector2 start = target.anchoredPosition;
            return new Tweener(target, duration, p => target.anchoredPosition = Snap(new Vector2(start.x + (endValue.x - start.x) * p, start.y + (endValue.y - start.y) * p), snapping));
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            float start = target.anchoredPosition.y;
            return new Tweener(target, duration, p => target.anchoredPosition = Snap(new Vector2(target.anchoredPosition.x, start + (endValue - start) * p), snapping));
        }

        private static Vector2 Snap(Vector2 value, bool snapping)
        {
            return snapping ? new Vector2((float)Math.Round(value.x), (float)Math.Round(value.y)) : value;
        }
    }
}
