/*
 * Show needs a CanvasGroup on the object whose Awake registered Instance. It scales that object
 * up, fades it in and turns input on. It then pushes the group onto AndroidBack's stack with no
 * callback, so back hides it.
 */
using DG.Tweening;
using UnityEngine;

// Language panel; Show works through Instance, as SettingsCtrl's does.
public class SelectLanguage : MonoBehaviour
{
    public static SelectLanguage Instance;

    private void Awake()
    {
        Instance = this;
    }

    public static void Show()
    {
        CanvasGroup group = Instance.GetComponent<CanvasGroup>();
        MonoSingleton<UITweenTool>.Instance.UIShow(Instance.transform, null, true);
        group.DOFade(1, 0.5f);
        group.interactable = group.blocksRaycasts = true;
        AndroidBack.instance.PushBackStack(group, null);
    }
}
