// Stand-in for the DOTween library (DG.Tweening): real tweens, run by the engine stand-in's frame
// loop on scaled time, with only the shortcuts, settings and eases the game calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum Ease { Unset, Linear, InQuad, OutQuad, InQuart, InExpo, OutBack, OutBounce, OutCirc }
    public enum LoopType { Restart, Yoyo }

    public class Tween
    {
        internal object target;
        internal float duration, delay, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool started, killed, inSequence;
        internal Action begin;            // takes the start value
        internal Action<float> apply;     // sets the value at an eased fraction

        public void Kill() { killed = true; }

        internal bool TargetGone => target is UnityEngine.Object o && o == null;

        /// <summary>Advances by dt; true once the tween has finished (or died).</summary>
        internal virtual bool Advance(float dt)
        {
            if (killed || TargetGone) return true;
            if (!started)
            {
                delay -= dt;
                if (delay > 1e-6f) return false;
                dt = -delay;
                started = true;
                begin?.Invoke();
            }
            elapsed += dt;
            float total = loops < 0 ? float.MaxValue : duration * loops;
            if (duration <= 0f || elapsed >= total)
            {
                int lastLoop = Math.Max(loops, 1) - 1;
                apply?.Invoke(Eased(loopType == LoopType.Yoyo && lastLoop % 2 == 1 ? 0f : 1f));
                onComplete?.Invoke();
                return true;
            }
            int loop = (int)(elapsed / duration);
            float f = (elapsed - loop * duration) / duration;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) f = 1f - f;
            apply?.Invoke(Eased(f));
            return false;
        }

        float Eased(float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InQuad: return t * t;
                case Ease.InQuart: return t * t * t * t;
                case Ease.InExpo: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1));
                case Ease.OutBack: { const float s = 1.70158f; float u = t - 1f; return u * u * ((s + 1f) * u + s) + 1f; }
                case Ease.OutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
                case Ease.OutBounce:
                    if (t < 1 / 2.75f) return 7.5625f * t * t;
                    if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                    if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                    t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
                default: return t * (2f - t);
            }
        }
    }

    public class Tweener : Tween { }

    /// <summary>Runs its appended tweens one after another.</summary>
    public class Sequence : Tween
    {
        readonly List<Tween> parts = new List<Tween>();
        public Sequence Append(Tween t)
        {
            t.inSequence = true;
            parts.Add(t);
            return this;
        }
        public Sequence Play() => this;
        /// <summary>
        /// A sequence here only plays its parts in order, so any delay, loops or ease set on the
        /// sequence itself are ignored; DOTween applies them to the whole sequence.
        /// </summary>
        internal override bool Advance(float dt)
        {
            if (killed) { foreach (var p in parts) p.Kill(); return true; }
            while (parts.Count > 0)
            {
                if (!parts[0].Advance(dt)) return false;
                parts.RemoveAt(0);
                dt = 0f;
            }
            onComplete?.Invoke();
            return true;
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> running = new List<Tween>();
        static bool hooked;

        public static Sequence Sequence() => Add(new Sequence());

        internal static T Add<T>(T t) where T : Tween
        {
            // Tweens advance from Engine.LateFrame, after every LateUpdate, while DOTween's
            // default update type moves them during Update.
            if (!hooked) { hooked = true; Engine.LateFrame += Update; }
            running.Add(t);
            return t;
        }

        static void Update(float dt)
        {
            foreach (var t in running.ToList())
                if (t.inSequence || t.Advance(dt)) running.Remove(t);
        }

        internal static void Reset() => running.Clear();

        public static int Kill(object target)
        {
            int n = 0;
            foreach (var t in running.Where(t => ReferenceEquals(t.target, target))) { t.Kill(); n++; }
            return n;
        }

        internal static Tweener To<TV>(object target, Func<TV> get, Action<TV> set, TV end, float duration, Func<TV, TV, float, TV> lerp)
        {
            var t = new Tweener { target = target, duration = duration };
            TV start = default;
            t.begin = () => start = get();
            t.apply = f => set(lerp(start, end, f));
            return Add(t);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease == Ease.Unset ? Ease.OutQuad : ease; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        static float F(float a, float b, float f) => a + (b - a) * f;
        static double D(double a, double b, float f) => a + (b - a) * f;
        static Color Alpha(Color c, float a) { c.a = a; return c; }

        public static Tweener DOFade(this Graphic g, float end, float duration) =>
            DOTween.To(g, () => g.color.a, a => g.color = Alpha(g.color, a), end, duration, F);
        public static Tweener DOFade(this SpriteRenderer r, float end, float duration) =>
            DOTween.To(r, () => r.color.a, a => r.color = Alpha(r.color, a), end, duration, F);
        public static Tweener DOFade(this CanvasGroup g, float end, float duration) =>
            DOTween.To(g, () => g.alpha, a => g.alpha = a, end, duration, F);
        public static Tweener DOFade(this AudioSource s, float end, float duration) =>
            DOTween.To(s, () => s.volume, v => s.volume = v, end, duration, F);
        public static Tweener DOColor(this Graphic g, Color end, float duration) =>
            DOTween.To(g, () => g.color, c => g.color = c, end, duration, Color.Lerp);
        public static Tweener DOColor(this SpriteRenderer r, Color end, float duration) =>
            DOTween.To(r, () => r.color, c => r.color = c, end, duration, Color.Lerp);
        public static Tweener DOFillAmount(this Image i, float end, float duration) =>
            DOTween.To(i, () => i.fillAmount, v => i.fillAmount = v, end, duration, F);
        public static Tweener DOFloat(this Material m, float end, string property, float duration) =>
            DOTween.To(m, () => m.GetFloat(property), v => m.SetFloat(property, v), end, duration, F);

        /// <summary>
        /// The snapping argument is ignored here. In DOTween, true rounds the moved values to whole
        /// numbers.
        /// </summary>
        public static Tweener DOLocalMove(this Transform t, Vector3 end, float duration, bool snapping = false) =>
            DOTween.To(t, () => t.localPosition, p => t.localPosition = p, end, duration, Vector3.Lerp);
        public static Tweener DOLocalMoveY(this Transform t, float end, float duration, bool snapping = false) =>
            DOTween.To(t, () => t.localPosition.y, y => t.localPosition = new Vector3(t.localPosition.x, y, t.localPosition.z), end, duration, F);
        public static Tweener DOMove(this Transform t, Vector3 end, float duration, bool snapping = false) =>
            DOTween.To(t, () => t.position, p => t.position = p, end, duration, Vector3.Lerp);
        public static Tweener DOMoveY(this Transform t, float end, float duration, bool snapping = false) =>
            DOTween.To(t, () => t.position.y, y => t.position = new Vector3(t.position.x, y, t.position.z), end, duration, F);
        public static Tweener DOScale(this Transform t, Vector3 end, float duration) =>
            DOTween.To(t, () => t.localScale, s => t.localScale = s, end, duration, Vector3.Lerp);

        /// <summary>
        /// The complete argument is ignored, so a killed tween never jumps to its end or fires
        /// OnComplete. DOTween with complete set to true does both before killing.
        /// </summary>
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target);
    }
}
