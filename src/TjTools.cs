using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class TjTools
{
    public void AddEventTrigger(Transform insObject, EventTriggerType eventType, UnityAction<BaseEventData> myFunction)
    {
        EventTrigger trigger = insObject.GetComponent<EventTrigger>();
        if (trigger == null)
            trigger = insObject.gameObject.AddComponent<EventTrigger>();
        var entry = new EventTrigger.Entry { eventID = eventType };
        entry.callback.AddListener(myFunction);
        trigger.triggers.Add(entry);
    }
}
