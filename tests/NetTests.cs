/*
 * Tests NetMgr against a local GameServer, with Lua's Net table receiving messages, timeouts and
 * connection errors. The constructor starts the game, waits for the SDK to initialise, clears
 * events and defines Net handlers that log 'msg id body'. Socket work runs on other threads while
 * Lua is called on frames, so Wait runs frames with real sleeps between them. Dispose closes the
 * NetMgr singleton before it stops the server and lets GameTest clean up.
 */
using System;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

public class NetTests : GameTest
{
    readonly GameServer server = new GameServer();
    readonly NetMgr net;

    public NetTests()
    {
        StartLua();
        Engine.RunUntil(() => Events().Contains("OnInitSucceed"));
        // ReadBytes gives a C# byte array indexed from 0. The body is rebuilt byte by byte, and an
        // empty body logs only the id.
        lua.DoString(@"events = {} Net = {}
            function Net.ReceiveMsg(id, buffer)
                local bytes, body = buffer:ReadBytes(), ''
                for i = 0, bytes.Length - 1 do body = body .. string.char(bytes[i]) end
                log(#body > 0 and 'msg ' .. id .. ' ' .. body or 'msg ' .. id)
            end
            function Net.NetOutTime(info) log('out ' .. info) end
            function Net.NetConnectError(info) log('error') end");
        net = NetMgr.Instance;
        Engine.Frame();
    }

    /// <summary>Runs frames in real time, as the network answers on its own threads.</summary>
    static bool Wait(Func<bool> condition)
    {
        // This runs up to 500 rounds of 10 ms, about five seconds, and then returns the final
        // check for the caller to assert.
        for (int i = 0; i < 500 && !condition(); i++)
        {
            Engine.Frame();
            Thread.Sleep(10);
        }
        return condition();
    }

    public override void Dispose()
    {
        // Closing comes first so the manager stops using the connection before the server goes
        // away.
        NetMgr.Instance.Close();
        server.Dispose();
        base.Dispose();
    }

    [Fact]
    public void MessagesComeBackToLuaOrToTheirListener()
    {
        net.Init("localhost", server.Port);
        net.SendMsg(1001, Encoding.UTF8.GetBytes("hello"));
        // The server is expected to answer each message with the same id and body.
        Assert.True(Wait(() => Events() == "msg 1001 hello"));

        byte[] received = null;
        // A listener for 1002 takes that message away from Lua, so only 1001 and 1003 are logged.
        // 1003 has no body and is logged by id alone.
        MsgUtil.AddListener("1002", body => received = body);
        net.SendMsg(1002, Encoding.UTF8.GetBytes("背包 bag"));
        net.SendMsg(1003);
        Assert.True(Wait(() => received != null && Events() == "msg 1001 hello,msg 1003"));
        Assert.Equal("背包 bag", Encoding.UTF8.GetString(received));
        // The listener is still registered after it has been used.
        Assert.True(MsgUtil.IsAddListener("1002"));
        Assert.False(MsgUtil.IsAddListener("1001"));
    }

    [Fact]
    public void HeartbeatKeepsTheConnectionAndASilentServerTimesOut()
    {
        net.Init("127.0.0.1", server.Port);
        net.StartHeart();
        Assert.True(Wait(() => Events() == "msg 10010003"));
        Engine.RunUntil(() => false, 4.5f);
        // No second answer arrives within 4.5 seconds of engine time.
        Assert.Equal("msg 10010003", Events());

        // The server falls silent and the last answer is now more than 30 seconds old.
        server.Silent = true;
        var last = typeof(NetMgr).GetField("LastHeartbeatTime", BindingFlags.Instance | BindingFlags.NonPublic);
        // Moving the private LastHeartbeatTime back 31 seconds passes the 30-second limit without
        // waiting for it.
        last.SetValue(net, (double)last.GetValue(net) - 31);
        Assert.True(Engine.RunUntil(() => Events().Contains("out Net connect out time"), 2.5f));
        Engine.RunUntil(() => false, 4.5f);
        // The timeout is reported once and is not repeated in the following 4.5 seconds.
        Assert.Equal("msg 10010003,out Net connect out time", Events());
    }

    [Fact]
    public void RefusedConnectionReachesLuaOnTheMainThread()
    {
        var unused = new GameServer();
        int port = unused.Port;
        // The port was just freed, so nothing listens on it and the connection is refused.
        unused.Dispose();
        int luaThread = 0;
        lua["onError"] = new LuaInterface.LuaCSFunction(L => { luaThread = Thread.CurrentThread.ManagedThreadId; return 0; });
        lua.DoString("function Net.NetConnectError(info) log('error') onError() end");
        net.Init("127.0.0.1", port);
        Assert.True(Wait(() => Events() == "error"));
        // The error is raised off the main thread, yet Lua must run on the test thread.
        Assert.Equal(Thread.CurrentThread.ManagedThreadId, luaThread);
    }

    [Fact]
    public void StartHeartTwiceLeavesOneHeartbeatAndCloseStopsIt()
    {
        var other = new GameServer();
        var second = new GameObject("second").AddComponent<NetMgr>();
        Engine.Frame();
        net.Init("127.0.0.1", server.Port);
        second.Init("127.0.0.1", other.Port);
        net.StartHeart();
        net.StartHeart();
        second.StartHeart();
        second.Close();
        // The first heart may be stopped before its first beat.
        Thread.Sleep(500);
        int first = server.Heartbeats, closed = other.Heartbeats;
        Assert.InRange(first, 1, 2);
        Thread.Sleep(10000);
        // Exactly one more beat in 10 seconds shows that the second StartHeart left a single
        // heartbeat running.
        Assert.Equal(first + 1, server.Heartbeats);
        // The closed manager sends nothing more after Close.
        Assert.Equal(closed, other.Heartbeats);
        other.Dispose();
    }

    [Fact]
    public void EncryptAndDecryptRoundTrip()
    {
        byte[] body = Encoding.UTF8.GetBytes("sixteen bytes!!!");
        byte[] encrypted = NetMgr.Encrypt(body, "YOUR_AES_KEY_16B");
        // The test expects a 16-byte body to grow to 32 bytes and a 5-character key to be
        // rejected.
        Assert.Equal(32, encrypted.Length);
        Assert.Equal(body, NetMgr.Decrypt(encrypted, "YOUR_AES_KEY_16B"));
        Assert.ThrowsAny<Exception>(() => NetMgr.Encrypt(body, "short"));
        Assert.Equal("127.0.0.1", IPv6Util.GetTrueIp("127.0.0.1"));
        // A literal address is returned unchanged, and localhost may resolve to either loopback
        // form.
        Assert.Contains(IPv6Util.GetTrueIp("localhost"), new[] { "127.0.0.1", "::1" });
    }
}
