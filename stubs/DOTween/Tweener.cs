// Stand-in for DOTween (DG.Tweening): a small working replacement that tweens values over the
// engine stand-in's simulated time. A tween takes its start value when it starts, after its delay.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        OutQuad,
        Linear,
        InOutBack,
        OutBounce
    }

    public class Tweener
    {
        internal readonly object target;
        internal bool paused;
        readonly float duration;
        readonly Func<Action<float>> begin;
        Action<float> set;
        float delay, elapsed;
        Ease ease = Ease.OutQuad;
        TweenCallback onStart, onComplete;
        bool started;

        // begin reads the start value and returns what sets the value at an eased point 0..1.
        internal Tweener(object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            // A zero-length tween sets its end value at once, unless SetDelay takes it back.
            if (duration <= 0)
            {
                set = begin();
                set(1);
            }
            DOTween.tweens.Add(this);
        }

        // A delayed zero-length tween puts back its start value and sets its end value after the delay.
        public Tweener SetDelay(float delay)
        {
            this.delay = delay;
            if (duration <= 0 && delay > 0 && set != null)
            {
                set(0);
                set = null;
            }
            return this;
        }

        public Tweener SetEase(Ease ease) { this.ease = ease; return this; }

        public Tweener OnStart(TweenCallback action) { onStart = action; return this; }

        public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

        // Runs one frame of the tween; true once it has ended or its target is gone.
        internal bool Advance(float seconds)
        {
            if (target is UnityEngine.Object o && o == null) return true;
            if (paused) return false;
            elapsed += seconds;
            if (elapsed < delay - 1e-4f) return false;
            if (!started)
            {
                started = true;
                if (set == null) set = begin();
                if (onStart != null) onStart();
            }
            bool done = elapsed - delay >= duration - 1e-4f;
            if (duration > 0 || delay > 0) set(Evaluate(done ? 1 : (elapsed - delay) / duration));
            if (!done) return false;
            if (onComplete != null) onComplete();
            return true;
        }

        float Evaluate(float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.InOutBack:
                    const float s = 1.70158f * 1.525f;
                    t *= 2;
                    if (t < 1) return 0.5f * (t * t * ((s + 1) * t - s));
                    t -= 2;
                    return 0.5f * (t * t * ((s + 1) * t + s) + 2);
                case Ease.OutBounce:
                    if (t < 1 / 2.75f) return 7.5625f * t * t;
                    if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                    if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                    t -= 2.625f / 2.75f;
                    return 7.5625f * t * t + 0.984375f;
                default:
                    return 1 - (1 - t) * (1 - t);
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();

        public static void Pause(object targetOrId)
        {
            foreach (Tweener t in tweens)
                if (Equals(t.target, targetOrId)) t.paused = true;
        }

        internal static void Update(float seconds)
        {
            foreach (Tweener t in tweens.ToArray())
                if (t.Advance(seconds)) tweens.Remove(t);
        }

        internal static void Clear() { tweens.Clear(); }
    }
}
