// Stand-in for the game's server (not rebuilt), on loopback: it reads the frames NetMgr writes
// (a head byte with the padding count, a big-endian length counting itself, the id and the
// body, the message id, the body encrypted with AES-128-ECB under the key NetMgr uses) and
// answers in the frames NetMgr.GetMsg reads (a big-endian length, the id, the plain body). It
// answers heartbeats (10010003) with an empty body, unless it is silent, and sends every other
// message back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

public class GameServer : IDisposable
{
    public const int HeartbeatId = 10010003;
    // The key NetMgr encrypts message bodies with.
    const string Key = "YOUR_AES_KEY_16B";

    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    readonly List<TcpClient> clients = new List<TcpClient>();
    int heartbeats;

    /// <summary>When set, heartbeats are no longer answered.</summary>
    public volatile bool Silent;
    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
    public int Heartbeats { get { return heartbeats; } }

    public GameServer()
    {
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    void Accept()
    {
        try
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                lock (clients) clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException) { }
        // Disposed or stopped: ObjectDisposedException, or "Not listening".
        catch (InvalidOperationException) { }
    }

    void Serve(TcpClient client)
    {
        try
        {
            var stream = client.GetStream();
            var reader = new BinaryReader(stream);
            while (true)
            {
                reader.ReadByte();
                int length = IPAddress.NetworkToHostOrder(reader.ReadInt32());
                int id = IPAddress.NetworkToHostOrder(reader.ReadInt32());
                byte[] body = Decrypt(reader.ReadBytes(length - 8));
                if (id == HeartbeatId)
                {
                    Interlocked.Increment(ref heartbeats);
                    if (Silent) continue;
                }
                byte[] reply = new byte[8 + body.Length];
                BitConverter.GetBytes(IPAddress.HostToNetworkOrder(4 + body.Length)).CopyTo(reply, 0);
                BitConverter.GetBytes(IPAddress.HostToNetworkOrder(id)).CopyTo(reply, 4);
                body.CopyTo(reply, 8);
                stream.Write(reply, 0, reply.Length);
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        finally
        {
            client.Close();
        }
    }

    static byte[] Decrypt(byte[] data)
    {
        if (data.Length == 0) return data;
        using (var aes = Aes.Create())
        {
            aes.Key = Encoding.UTF8.GetBytes(Key);
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.PKCS7;
            return aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
        }
    }

    public void Dispose()
    {
        listener.Stop();
        lock (clients) clients.ForEach(c => c.Close());
    }
}
