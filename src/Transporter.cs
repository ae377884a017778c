/*
 * Runs one TCP connection. start spawns a background thread that connects to host:port and then
 * loops in Receive, cutting the byte stream into frames for onMessage, which therefore runs on
 * that thread. send can be called from other threads: it waits on connectDone for the connect
 * attempt and serialises writes with sendLock. close sets closed before closing the socket, so the
 * receive failure this causes is not passed to onError.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// TCP连接：在自己的线程上连接并接收，把每个完整的消息帧（4字节大端长度 + 内容）交给 onMessage；
/// 连接、接收和发送的失败交给错误回调
/// </summary>
public class Transporter
{
    private string host;
    private int port;
    private Action<byte[]> onMessage;
    private Action<string> onError;
    private Socket socket;
    private Thread thread;
    private ManualResetEvent connectDone = new ManualResetEvent(false);
    private readonly object sendLock = new object();
    private volatile bool closed;

    public Transporter(string host, int port, Action<byte[]> onMessage, Action<string> onError)
    {
        this.host = host;
        this.port = port;
        this.onMessage = onMessage;
        this.onError = onError;
    }

    public void start()
    {
        thread = new Thread(Run);
        thread.IsBackground = true;
        thread.Start();
    }

    private void Run()
    {
        try
        {
            // host must already be an IP literal, such as IPv6Util.GetTrueIp returns for a
            // resolvable name. The socket takes that address's family, so both IPv4 and IPv6 work.
            IPAddress address = IPAddress.Parse(host);
            socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            socket.Connect(address, port);
        }
        catch (Exception e)
        {
            // This is set before reporting, so a send waiting for the connection stops waiting at
            // once.
            connectDone.Set();
            if (!closed)
                onError(e.Message);
            return;
        }
        connectDone.Set();
        Receive();
    }

    /// <summary>
    /// Reads into StateObject's buffer and hands on each whole frame, length prefix included.
    /// </summary>
    private void Receive()
    {
        StateObject state = new StateObject();
        byte[] pending = new byte[0];
        try
        {
            while (!closed)
            {
                int read = socket.Receive(state.buffer);
                if (read == 0)
                {
                    // A read of 0 means the peer closed the connection; turning it into an
                    // exception routes it to onError below.
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                // Bytes of an unfinished frame left from the last read go in front of the new
                // ones.
                byte[] data = new byte[pending.Length + read];
                Array.Copy(pending, data, pending.Length);
                Array.Copy(state.buffer, 0, data, pending.Length, read);
                int offset = 0;
                while (data.Length - offset >= 4)
                {
                    // The prefix is big-endian: bytes 00 00 00 05 give length 5 and a 9-byte
                    // frame. If only 7 bytes have arrived, the loop stops and those bytes wait in
                    // pending.
                    int length = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(data, offset));
                    if (data.Length - offset < 4 + length)
                        break;
                    byte[] frame = new byte[4 + length];
                    Array.Copy(data, offset, frame, 0, frame.Length);
                    offset += frame.Length;
                    onMessage(frame);
                }
                pending = new byte[data.Length - offset];
                Array.Copy(data, offset, pending, 0, pending.Length);
            }
        }
        catch (Exception e)
        {
            if (!closed)
                onError(e.Message);
        }
    }

    /// <summary>
    /// Sends once the connection is made; a failure goes to this call's callback.
    /// </summary>
    public void send(byte[] bytes, Action<string> onSendError)
    {
        // Waits at most 5 seconds. After a timeout, the NotConnected check below reports through
        // onSendError.
        connectDone.WaitOne(5000);
        lock (sendLock)
        {
            try
            {
                if (closed || socket == null || !socket.Connected)
                    throw new SocketException((int)SocketError.NotConnected);
                socket.Send(bytes);
            }
            catch (Exception e)
            {
                onSendError(e.Message);
            }
        }
    }

    public void close()
    {
        closed = true;
        connectDone.Set();
        if (socket != null)
        {
            socket.Close();
        }
    }
}
