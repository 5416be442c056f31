using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class TjTools
{
    public void AddEventTrigger(Transform insObject, EventTriggerType eventType, UnityAction<BaseEventData> myFunction)
    {
        EventTrigger trigger = insObject.GetComponent<EventTrigger>() ?? insObject.gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry { eventID = eventType };
        entry.callback.AddListener(myFunction);
        trigger.triggers.Add(entry);
    }
}
