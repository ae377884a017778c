/*
 * Maps each event name to one multicast delegate: AddListener chains callbacks onto it,
 * RemoveListener unchains them, and Dispatch invokes the chain with the event object. A callback
 * added twice runs twice per dispatch.
 */
using System.Collections.Generic;

/// <summary>
/// Keeps the listeners of each event name; Dispatch calls them in the order they were added.
/// </summary>
public class EventDispatcher : Singleton<EventDispatcher>, IEventDispatcher
{
    private Dictionary<string, EventDispatcherDelegate> listeners = new Dictionary<string, EventDispatcherDelegate>();

    public void AddListener(string evtName, EventDispatcherDelegate callback)
    {
        EventDispatcherDelegate current;
        listeners.TryGetValue(evtName, out current);
        // For a new name TryGetValue leaves current null, and null + callback is just callback.
        listeners[evtName] = current + callback;
    }

    public void RemoveListener(string evtName, EventDispatcherDelegate callback)
    {
        EventDispatcherDelegate current;
        if (listeners.TryGetValue(evtName, out current))
        {
            // Removing the last callback stores null under the name, which is why Dispatch checks
            // for null. Subtracting a callback that was never added leaves the chain unchanged.
            listeners[evtName] = current - callback;
        }
    }

    public void Dispatch(string evtName, object evt)
    {
        EventDispatcherDelegate current;
        if (listeners.TryGetValue(evtName, out current) && current != null)
        {
            current(evt);
        }
    }
}
