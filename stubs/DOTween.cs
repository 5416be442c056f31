// Stand-in for DOTween: what the scripts call. A fade ends at once; scale isn't kept.
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener
    {
        public Tweener SetUpdate(bool isIndependentUpdate) => this;
        public Tweener OnComplete(TweenCallback action) { action?.Invoke(); return this; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) { target.alpha = endValue; return new(); }
        public static Tweener DOScale(this Transform target, float endValue, float duration) => new();
    }
}
