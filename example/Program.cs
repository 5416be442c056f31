/*
 * Runs the settings scripts on the stub engine. Start builds the object graph, and Play replays
 * command-line words as drags, taps and key presses. After each action, State prints one line read
 * from the controls. Every action is followed by one Engine.Frame, so the scripts' Update and due
 * Invokes react before that line is taken.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Unity's part: loads the scene and runs its first frame, then the user's actions.
Scene scene = Scene.Start();
Console.WriteLine(scene.State());
scene.Play(args, Console.Out);

public class Scene
{
    public SettingsCtrl Settings;
    SettingsCtrl s => Settings;
    public CanvasGroup Panel = Hidden("SettingsPanel"), Language = Hidden("LanguagePanel");

    // Both panels start hidden; each public field of SettingsCtrl gets its own object.
    public static Scene Start()
    {
        Engine.NewScene();
        Scene scene = new Scene();
        // Awake runs inside AddComponent, before the loop below fills the fields.
        SettingsCtrl s = scene.Settings = scene.Panel.gameObject.AddComponent<SettingsCtrl>();
        // DeclaredOnly skips inherited public fields. A Sprite field gets a bare Sprite named
        // after the field, which State prints. Any other field type must be a Component, or the
        // cast inside AddComponent(Type) throws.
        foreach (FieldInfo f in typeof(SettingsCtrl).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            f.SetValue(s, f.FieldType == typeof(Sprite) ? new Sprite { name = f.Name } : new GameObject(f.Name).AddComponent(f.FieldType));
        scene.Language.gameObject.AddComponent<SelectLanguage>();
        new GameObject("AndroidBack").AddComponent<AndroidBack>();
        Engine.Frame();
        return scene;
    }

    static CanvasGroup Hidden(string name)
    {
        CanvasGroup group = new GameObject(name).AddComponent<CanvasGroup>();
        group.alpha = 0;
        group.interactable = group.blocksRaycasts = false;
        return group;
    }

    // Each action as a user does it, then a frame and the state.
    public void Play(string[] args, TextWriter output)
    {
        for (int i = 0; i < args.Length; i++)
        {
            // Only the four two-word actions take the next word as their value, and ++i keeps that
            // word from being read as an action. A trailing "sfx" gets null, fails TryParse and
            // falls to the default case.
            string action = args[i], value = action is "sfx" or "vfx" or "shadow" or "left" && i + 1 < args.Length ? args[++i] : null;
            bool number = float.TryParse(value, CultureInfo.InvariantCulture, out float v);
            switch (action)
            {
                case "sfx" when number: Drag(s.SFXSlider, v); break;
                case "vfx" when number: Drag(s.VFXSlider, v); break;
                case "shadow" when number: Drag(s.shadowSlider, v); break;
                case "left" when value is "on" or "off": s.LeftHandedToggle.isOn = value == "on"; break;
                case "open": s.OpenBTN.onClick.Invoke(); break;
                case "close": s.CloseBTN.onClick.Invoke(); break;
                case "language": s.openSelectLanguage.onClick.Invoke(); break;
                case "back": break;
                // continue skips both the frame and the state line.
                default: output.WriteLine($"skipped unknown action: {action} {value}"); continue;
            }
            // back does nothing in the switch; it only sends Escape to this frame, which
            // AndroidBack reads in Update.
            Engine.Frame(keyDown: action == "back" ? KeyCode.Escape : KeyCode.None);
            output.WriteLine(State());
        }
    }

    static void Drag(Slider slider, float value)
    {
        slider.value = value;
        // Then the pointer-up listeners run, as releasing a drag would. The slider's object needs
        // an EventTrigger, or GetComponent gives null here.
        slider.GetComponent<EventTrigger>().OnPointerUp(null);
    }

    public string State() => FormattableString.Invariant($"sfx {s.SFXSlider.value} volume {AudioListener.volume} | vfx {s.VFXSlider.value} {s.VFXImage.sprite.name} | shadow {s.shadowSlider.value} {s.shadowImage.sprite.name} | layouts left {s.leftHandedCG.alpha} right {s.UnleftHandedCG.alpha} | settings {Panel.alpha} interactable {Panel.interactable} | language {Language.alpha}");
}
