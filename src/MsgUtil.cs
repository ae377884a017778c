/*
 * Holds C# handlers per message id as multicast delegates. dispatch passes the message body to
 * every handler of the id in the order they were added, and does nothing for an id without one.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// C#端的消息监听：有监听的消息号不再交给Lua
/// </summary>
public static class MsgUtil
{
    private static Dictionary<string, Action<byte[]>> listeners = new Dictionary<string, Action<byte[]>>();

    public static void AddListener(string msgId, Action<byte[]> callback)
    {
        Action<byte[]> current;
        listeners.TryGetValue(msgId, out current);
        listeners[msgId] = current + callback;
    }

    /// <summary>
    /// This is true once any listener has been added for the id, because nothing here removes
    /// entries.
    /// </summary>
    public static bool IsAddListener(string msgId)
    {
        return listeners.ContainsKey(msgId);
    }

    public static void dispatch(string msgId, byte[] body)
    {
        Action<byte[]> callback;
        if (listeners.TryGetValue(msgId, out callback) && callback != null)
        {
            callback(body);
        }
    }
}
