// Stand-in for DOTween (DG.Tweening): the shortcuts the scripts call on Transform and SpriteRenderer.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static float Lerp(float a, float b, float k) { return a + (b - a) * k; }

        // Tweens the axes of a vector that are given; the others keep what they hold.
        static Tweener Vector(Transform t, float duration, Func<Vector3> get, Action<Vector3> set, float? x, float? y, float? z)
        {
            return new Tweener(t, duration, () =>
            {
                Vector3 a = get();
                return k =>
                {
                    Vector3 v = get();
                    set(new Vector3(x.HasValue ? Lerp(a.x, x.Value, k) : v.x, y.HasValue ? Lerp(a.y, y.Value, k) : v.y, z.HasValue ? Lerp(a.z, z.Value, k) : v.z));
                };
            });
        }

        static Tweener Position(Transform t, float duration, float? x, float? y, float? z)
        {
            return Vector(t, duration, () => t.position, v => t.position = v, x, y, z);
        }

        static Tweener LocalPosition(Transform t, float duration, float? x, float? y)
        {
            return Vector(t, duration, () => t.localPosition, v => t.localPosition = v, x, y, null);
        }

        static Tweener Scale(Transform t, float duration, float? x, float? y, float? z)
        {
            return Vector(t, duration, () => t.localScale, v => t.localScale = v, x, y, z);
        }

        public static Tweener DOMove(this Transform t, Vector3 end, float duration) { return Position(t, duration, end.x, end.y, end.z); }

        public static Tweener DOMoveX(this Transform t, float end, float duration) { return Position(t, duration, end, null, null); }

        public static Tweener DOMoveY(this Transform t, float end, float duration) { return Position(t, duration, null, end, null); }

        public static Tweener DOLocalMoveX(this Transform t, float end, float duration) { return LocalPosition(t, duration, end, null); }

        public static Tweener DOLocalMoveY(this Transform t, float end, float duration) { return LocalPosition(t, duration, null, end); }

        public static Tweener DOScale(this Transform t, Vector3 end, float duration) { return Scale(t, duration, end.x, end.y, end.z); }

        public static Tweener DOScaleX(this Transform t, float end, float duration) { return Scale(t, duration, end, null, null); }

        public static Tweener DORotate(this Transform t, Vector3 end, float duration)
        {
            return Vector(t, duration, () => t.eulerAngles, v => t.eulerAngles = v, end.x, end.y, end.z);
        }

        public static Tweener DOFade(this SpriteRenderer r, float end, float duration)
        {
            return new Tweener(r, duration, () =>
            {
                float a = r.color.a;
                return k => r.color = new Color(r.color.r, r.color.g, r.color.b, Lerp(a, end, k));
            });
        }

        // The scale swings by punch, vibrato times, dying away to where it began.
        public static Tweener DOPunchScale(this Transform t, Vector3 punch, float duration, int vibrato, float elasticity)
        {
            return new Tweener(t, duration, () =>
            {
                Vector3 a = t.localScale;
                return k =>
                {
                    float f = (float)Math.Sin(k * Math.PI * (vibrato + 1)) * (1 - k);
                    t.localScale = new Vector3(a.x + punch.x * f, a.y + punch.y * f, a.z + punch.z * f);
                };
            }).SetEase(Ease.Linear);
        }

        public static Tweener DOShakePosition(this Transform t, float duration, float strength, int vibrato, float randomness, bool snapping)
        {
            return Shake(t, duration, strength, () => t.localPosition, v => t.localPosition = v);
        }

        public static Tweener DOShakeScale(this Transform t, float duration, float strength, int vibrato, float randomness)
        {
            return Shake(t, duration, strength, () => t.localScale, v => t.localScale = v);
        }

        // Random offsets in x and y that shrink to nothing, so the shake ends where it began.
        static Tweener Shake(Transform t, float duration, float strength, Func<Vector3> get, Action<Vector3> set)
        {
            return new Tweener(t, duration, () =>
            {
                Vector3 a = get();
                return k =>
                {
                    float s = strength * (1 - k);
                    set(new Vector3(a.x + UnityEngine.Random.Range(-s, s), a.y + UnityEngine.Random.Range(-s, s), a.z));
                };
            }).SetEase(Ease.Linear);
        }

        // Moves to end while hopping numJumps times, jumpPower high.
        public static Tweener DOJump(this Transform t, Vector3 end, float jumpPower, int numJumps, float duration)
        {
            return new Tweener(t, duration, () =>
            {
                Vector3 a = t.position;
                return k => t.position = new Vector3(Lerp(a.x, end.x, k), Lerp(a.y, end.y, k) + jumpPower * (float)Math.Abs(Math.Sin(k * Math.PI * numJumps)), Lerp(a.z, end.z, k));
            }).SetEase(Ease.Linear);
        }

        public static void DOPause(this Transform t) { SetPaused(t, true); }

        public static void DOPlayForward(this Transform t) { SetPaused(t, false); }

        static void SetPaused(Transform t, bool paused)
        {
            foreach (Tweener tween in DOTween.tweens)
                if (ReferenceEquals(tween.target, t)) tween.paused = paused;
        }
    }
}
