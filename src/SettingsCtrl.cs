/*
 * Runs a settings panel for sound volume, effects quality, shadow quality and left-handed layout,
 * loading saved values from GlobalPersistanceData and writing each change back. Start attaches the
 * listeners before it assigns the saved values, so each assignment that changes a control runs its
 * listener, which stores the value and swaps the sprites again. The effects and shadow sliders
 * snap to fixed steps, and both use the one snappedValue field. Show and Hide are static and work
 * through Instance, so Awake must run before either is called.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SettingsCtrl : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awakened panel is the one Show and Hide act on.
    /// </summary>
    public static SettingsCtrl Instance;

    //VFX 分为 最低，中级，最高 3个图片
    //Shadow只有最低和最高
    public Sprite VFXlow, VFXmid, VFXhight;
    public Image VFXImage;
    public Image shadowImage;
    public Sprite shadowlow, shadowhight;
    public Slider SFXSlider, VFXSlider, shadowSlider;
    public Toggle LeftHandedToggle;
    public Button CloseBTN, OpenBTN;

    public CanvasGroup leftHandedCG, UnleftHandedCG;

    public Button SaveBTN, ResdataBTN, openSelectLanguage;

    public Text SaveInfo;

    /// <summary>
    /// Scratch value shared by the effects and shadow handlers and by the load code in Start; each
    /// writer overwrites it before reading it.
    /// </summary>
    float snappedValue;

    /// <summary>
    /// Keep the last chosen level between calls, so a value that matches no branch saves the
    /// previous level again.
    /// </summary>
    VFXEnum vfxEnum;
    TankMeshShadowEnum tankMeshEnum;

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Pointer-up triggers send one analytics event per release instead of one per value change
        // while dragging.
        Singleton<TjTools>.Instance.AddEventTrigger(SFXSlider.transform, EventTriggerType.PointerUp, data =>
       {
           Singleton<GameAnalysticCtrl>.Instance.GA_SetBt("Sound");
       });
        Singleton<TjTools>.Instance.AddEventTrigger(VFXSlider.transform, EventTriggerType.PointerUp, data =>
        {
            Singleton<GameAnalysticCtrl>.Instance.GA_SetBt("Effects");
        });
        Singleton<TjTools>.Instance.AddEventTrigger(shadowSlider.transform, EventTriggerType.PointerUp, data =>
        {
            Singleton<GameAnalysticCtrl>.Instance.GA_SetBt("Shadow");
        });
        // Exactly one of the two canvas groups is shown, by alpha; analytics is sent only when
        // left-handed mode is turned on.
        LeftHandedToggle.onValueChanged.AddListener(value =>
        {
            GlobalPersistanceData.Instance.UseLeftHanded = value;
            if (value)
            {
                leftHandedCG.alpha = 1f;
                UnleftHandedCG.alpha = 0;
                Singleton<GameAnalysticCtrl>.Instance.GA_SetBt("Controlmode");
            }
            else
            {
                leftHandedCG.alpha = 0f;
                UnleftHandedCG.alpha = 1;
            }
        });
        SFXSlider.onValueChanged.AddListener((value) =>
        {
            if (value <= 0)
            {
                FlowAnalytics.Instance.GA_EVENT_GAME_FLOW("x");
            }
            GlobalPersistanceData.Instance.SFXVolume = value;
            AudioListener.volume = value;
        });
        SFXSlider.value = GlobalPersistanceData.Instance.SFXVolume;
        // Applied directly as well, because assigning a slider value equal to its current value
        // does not run the listener.
        AudioListener.volume = GlobalPersistanceData.Instance.SFXVolume;
        VFXSlider.onValueChanged.AddListener((value) =>
        {
            // Example: 0.4 falls in the middle band, so the level is medium and snappedValue is
            // 0.5.
            if (value >= 0 && value < 0.333f)
            {
                snappedValue = 0;
                VFXImage.sprite = VFXlow;
                vfxEnum = VFXEnum.low;
            }
            else if (value >= 0.333f && value < 0.666f)
            {
                snappedValue = 0.5f;
                VFXImage.sprite = VFXmid;
                vfxEnum = VFXEnum.medium;
            }
            else if (value >= 0.666f)
            {
                snappedValue = 1;
                VFXImage.sprite = VFXhight;
                vfxEnum = VFXEnum.high;
            }
            GlobalPersistanceData.setVFXType(vfxEnum);
            // Setting the slider runs this handler again with 0.5; that pass finds snappedValue
            // equal to value, which ends the loop.
            if (snappedValue != value)
            {
                VFXSlider.value = snappedValue;
            }
        });

        // If the saved type matches none of the three branches, the slider gets whatever
        // snappedValue held before.
        if (GlobalPersistanceData.Instance.VFXType.Value == VFXEnum.high)
        {
            VFXImage.sprite = VFXhight;
            snappedValue = 1;
        }
        else if (GlobalPersistanceData.Instance.VFXType.Value == VFXEnum.medium)
        {
            VFXImage.sprite = VFXmid;
            snappedValue = 0.5f;
        }
        else if (GlobalPersistanceData.Instance.VFXType.Value == VFXEnum.low)
        {
            VFXImage.sprite = VFXlow;
            snappedValue = 0;
        }
        // When this changes the slider, it runs the listener above, which saves the same level
        // again through setVFXType.
        VFXSlider.value = snappedValue;
        shadowSlider.onValueChanged.AddListener((value) =>
        {
            // Example: 0.7 gives high and a snapped value of 1; 0.3 gives low and 0.
            if (value < 0.5f)
            {
                snappedValue = 0;
                shadowImage.sprite = shadowlow;
                tankMeshEnum = TankMeshShadowEnum.low;
            }
            else if (value >= 0.5f)
            {
                snappedValue = 1;
                shadowImage.sprite = shadowhight;
                tankMeshEnum = TankMeshShadowEnum.high;
            }
            GlobalPersistanceData.setTankMeshShow(tankMeshEnum);
            if (snappedValue != value)
            {
                shadowSlider.value = snappedValue;
            }
        });
        // If the saved shadow level matches neither branch, the slider gets the value left by the
        // effects setup.
        if (GlobalPersistanceData.Instance.TankMeshShow.Value == TankMeshShadowEnum.high)
        {
            shadowImage.sprite = shadowhight;
            snappedValue = 1;
        }
        else if (GlobalPersistanceData.Instance.TankMeshShow.Value == TankMeshShadowEnum.low)
        {
            shadowImage.sprite = shadowlow;
            snappedValue = 0;
        }
        shadowSlider.value = snappedValue;
        // The alpha block below repeats the toggle listener's work, because assigning an unchanged
        // isOn does not run it.
        LeftHandedToggle.isOn = GlobalPersistanceData.Instance.UseLeftHanded;
        if (GlobalPersistanceData.Instance.UseLeftHanded)
        {
            leftHandedCG.alpha = 1f;
            UnleftHandedCG.alpha = 0;
        }
        else
        {
            leftHandedCG.alpha = 0f;
            UnleftHandedCG.alpha = 1;
        }
        openSelectLanguage.onClick.AddListener(() =>
        {
            SelectLanguage.Show();
            Singleton<GameAnalysticCtrl>.Instance.GA_SetBt("Language");
        });
            SaveBTN.gameObject.SetActive(false);
            ResdataBTN.gameObject.SetActive(false);
        CloseBTN.onClick.AddListener(Hide);
        OpenBTN.onClick.AddListener(() =>
        {
            GA_Ctrl.clickset();
            Show();
        });
    }
    public static void Show()
    {
        GGManager.Log("设置页面");
        GGManager.showAD(PlaceId.GameSetInterAd);
        GGManager.showBanner();
        MonoSingleton<UITweenTool>.Instance.UIShow(Instance.transform, null, true);
        // Tweens the panel's alpha to 1 over half a second, while input is turned on at once.
        Instance.GetComponent<CanvasGroup>().DOFade(1, 0.5f);
        Instance.GetComponent<CanvasGroup>().interactable = true;
        Instance.GetComponent<CanvasGroup>().blocksRaycasts = true;
        AndroidBack.instance.PushBackStack(Instance.GetComponent<CanvasGroup>(), null);
    }
    public static void Hide()
    {
        // Input is turned off straight away, but alpha is zeroed only in the callback passed to
        // UIHide.
        MonoSingleton<UITweenTool>.Instance.UIHide(Instance.transform, () =>
        {
            Instance.GetComponent<CanvasGroup>().alpha = 0;
        }, true);
        Instance.GetComponent<CanvasGroup>().interactable = false;
        Instance.GetComponent<CanvasGroup>().blocksRaycasts = false;
    }
    public void SaveInfoText(string text)
    {
        SaveInfo.text = text;
        // Clears the message 5 seconds after the latest call.
        CancelInvoke("RestoreText");
        Invoke("RestoreText", 5);
    }
    /// <summary>
    /// Called by name through Invoke and CancelInvoke in SaveInfoText, so renaming it stops the
    /// timed clear.
    /// </summary>
    public void RestoreText()
    {
        SaveInfo.text = "";
    }

    // Update is called once per frame
    void Update()
    {

    }
}
