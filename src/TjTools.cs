/*
 * Finds or adds the EventTrigger on the target and appends a new entry for the event type. Each
 * call adds another entry, so repeated calls make the callback run repeatedly.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class TjTools
{
    public void AddEventTrigger(Transform target, EventTriggerType eventType, UnityAction<BaseEventData> callback)
    {
        EventTrigger trigger = target.GetComponent<EventTrigger>();
        if (trigger == null)
            trigger = target.gameObject.AddComponent<EventTrigger>();
        var entry = new EventTrigger.Entry { eventID = eventType };
        entry.callback.AddListener(callback);
        trigger.triggers.Add(entry);
    }
}
