/*
 * Awake publishes the instance that panels push onto. Update handles at most one pop per Escape
 * frame: it fades the group to 0 while turning off its input at once. An empty stack ignores the
 * key.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

// The back key closes the newest pushed panel, then runs its callback.
public class AndroidBack : MonoBehaviour
{
    public static AndroidBack instance;

    Stack<(CanvasGroup group, UnityAction callback)> backStack = new();

    private void Awake()
    {
        instance = this;
    }

    public void PushBackStack(CanvasGroup group, UnityAction callback)
    {
        backStack.Push((group, callback));
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && backStack.Count > 0)
        {
            var top = backStack.Pop();
            top.group.DOFade(0, 0.3f);
            top.group.interactable = top.group.blocksRaycasts = false;
            top.callback?.Invoke();
        }
    }
}
