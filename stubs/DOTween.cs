// Stand-in for DOTween (namespace DG.Tweening): moves or scales a Transform linearly over the given
// seconds of game time on the engine's frame loop, then calls OnComplete. A tween whose target is
// destroyed stops without completing.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening {
    public delegate void TweenCallback();

    public abstract class Tween {
        internal TweenCallback onComplete;
    }

    public sealed class Tweener : Tween {
        internal Transform target;
        internal Vector3 from, to;
        internal bool scale;
        internal float duration, elapsed;

        internal void Apply(float t) {
            // Values move linearly here, whereas DOTween's default ease is OutQuad.
            Vector3 v = from + (to - from) * t;
            if (scale) target.localScale = v; else target.position = v;
        }
    }

    public static class DOTween {
        internal static readonly List<Tweener> tweens = new List<Tweener>();

        /// <summary>
        /// This does nothing here; in DOTween, Init sets up the tween manager and its settings.
        /// </summary>
        public static void Init() { }

        internal static Tweener Start(Transform target, Vector3 from, Vector3 to, float duration, bool scale) {
            Tweener t = new Tweener { target = target, from = from, to = to, duration = duration, scale = scale };
            tweens.Add(t);
            return t;
        }

        /// <summary>Called by the engine once a frame.</summary>
        internal static void Step(float deltaTime) {
            foreach (Tweener t in tweens.ToList()) {
                if (!t.target) {
                    tweens.Remove(t);
                    continue;
                }
                t.elapsed += deltaTime;
                t.Apply(t.duration <= 0 ? 1 : Mathf.Clamp(t.elapsed / t.duration, 0, 1));
                if (t.elapsed < t.duration) continue;
                tweens.Remove(t);
                try {
                    t.onComplete?.Invoke();
                } catch (System.Exception e) {
                    Debug.LogException(e);
                }
            }
        }
    }

    public static class TweenSettingsExtensions {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween {
            t.onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) {
            return DOTween.Start(target, target.position, endValue, duration, false);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration) {
            Vector3 p = target.position;
            return DOTween.Start(target, p, new Vector3(endValue, p.y, p.z), duration, false);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration) {
            Vector3 p = target.position;
            return DOTween.Start(target, p, new Vector3(p.x, endValue, p.z), duration, false);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) {
            return DOTween.Start(target, target.localScale, endValue, duration, true);
        }
    }
}
