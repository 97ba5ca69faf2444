// Stand-in for DOTween (DG.Tweening): the four calls the scripts make. Each moves its value from where it
// is to its end over its duration on the engine's frame clock.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public class Tweener
    {
        readonly float duration;
        readonly Action<float> apply;
        float elapsed;

        internal Tweener(float duration, Action<float> apply)
        {
            this.duration = duration;
            this.apply = apply;
            if (running.Count == 0) Engine.FrameEnd += Step;
            running.Add(this);
        }

        static readonly List<Tweener> running = new List<Tweener>();

        static void Step(float dt)
        {
            foreach (Tweener t in running.ToArray())
            {
                t.elapsed += dt;
                float k = t.duration <= 0 ? 1 : Math.Min(1, t.elapsed / t.duration);
                t.apply(k);
                if (k < 1) continue;
                running.Remove(t);
            }
            if (running.Count == 0) Engine.FrameEnd -= Step;
        }
    }

    public static class ShortcutExtensions
    {
        static float Lerp(float a, float b, float k) { return a + (b - a) * k; }

        public static Tweener DOLocalMoveY(this Transform t, float end, float duration)
        {
            float start = t.localPosition.y;
            return new Tweener(duration, k => t.localPosition.y = Lerp(start, end, k));
        }

        public static Tweener DOBlendableScaleBy(this Transform t, Vector3 by, float duration)
        {
            Vector3 start = t.localScale;
            return new Tweener(duration, k => t.localScale = start + by * k);
        }

        public static Tweener DOMoveZ(this Transform t, float end, float duration)
        {
            float start = t.position.z;
            return new Tweener(duration, k => t.position.z = Lerp(start, end, k));
        }

        public static Tweener DOHorizontalNormalizedPos(this ScrollRect s, float end, float duration)
        {
            float start = s.horizontalNormalizedPosition;
            return new Tweener(duration, k => s.horizontalNormalizedPosition = Lerp(start, end, k));
        }
    }
}

// DOTween's path plugin: the scripts name it in a using and call nothing of it.
namespace DG.Tweening.Plugins.Core.PathCore
{
}
