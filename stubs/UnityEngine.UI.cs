// Stand-in for Unity's UI and events: what the scripts call. As in Unity, a slider keeps to 0..1
// and a slider or toggle calls onValueChanged only when its value changes.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public class UnityEvent { UnityAction calls; public void AddListener(UnityAction call) => calls += call; public void Invoke() => calls?.Invoke(); }
    public class UnityEvent<T0> { UnityAction<T0> calls; public void AddListener(UnityAction<T0> call) => calls += call; public void Invoke(T0 arg0) => calls?.Invoke(arg0); }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Only PointerUp exists here; Unity's EventTriggerType has many more values.
    /// </summary>
    public enum EventTriggerType { PointerUp }
    public class BaseEventData { }

    public class EventTrigger : MonoBehaviour
    {
        public class Entry { public EventTriggerType eventID; public UnityEvent<BaseEventData> callback = new(); }
        public List<Entry> triggers = new();
        public void OnPointerUp(BaseEventData eventData) => triggers.ForEach(e => { if (e.eventID == EventTriggerType.PointerUp) e.callback.Invoke(eventData); });
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour { public Sprite sprite; }
    public class Text : MonoBehaviour { public string text; }
    public class Button : MonoBehaviour { public UnityEvent onClick = new(); }

    public class Slider : MonoBehaviour
    {
        float m_Value;
        public UnityEvent<float> onValueChanged = new();
        public float value { get => m_Value; set { value = Math.Clamp(value, 0f, 1f); if (value != m_Value) onValueChanged.Invoke(m_Value = value); } }
    }

    public class Toggle : MonoBehaviour
    {
        bool m_IsOn;
        public UnityEvent<bool> onValueChanged = new();
        public bool isOn { get => m_IsOn; set { if (value != m_IsOn) onValueChanged.Invoke(m_IsOn = value); } }
    }
}
