/*
 * Scales a transform to 1 or 0 over 0.3 seconds with DOTween, optionally ignoring time scale, and
 * runs the callback on completion.
 */
using DG.Tweening;
using UnityEngine;

public class UITweenTool : MonoSingleton<UITweenTool>
{
    public void UIShow(Transform trans, TweenCallback callback, bool ignoreTimeScale)
    {
        trans.DOScale(1, 0.3f).SetUpdate(ignoreTimeScale).OnComplete(callback);
    }

    public void UIHide(Transform trans, TweenCallback callback, bool ignoreTimeScale)
    {
        trans.DOScale(0, 0.3f).SetUpdate(ignoreTimeScale).OnComplete(callback);
    }
}
