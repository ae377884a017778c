/// <summary>
/// Callback type for IEventDispatcher, whose listeners are added and removed per event name string.
/// </summary>
public delegate void EventDispatcherDelegate(object evtData);

public interface IEventDispatcher
{

	void AddListener(string evtName, EventDispatcherDelegate callback);
	void RemoveListener(string evtName, EventDispatcherDelegate callback);
	void Dispatch(string evtName, object evt);
}
