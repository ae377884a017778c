/*
 * Wraps one Transporter connection that exchanges framed, AES-encrypted messages and hands
 * received ones to C# listeners or Lua on Unity's main thread. Outgoing messages are built by
 * getMsgBuffer and sent from the calling thread. Incoming frames arrive through GetMsg and are
 * queued under m_lockObject, then drained by Update. SendMsg needs Init to have created Net first.
 * StartHeart runs a background thread that sends message 10010003 every 10 seconds, and
 * CheckHeartOutTime, polled every 2 seconds after Start, raises a timeout to Lua when no reply has
 * arrived for 30 seconds.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Timers;
using System.Text;
using System.Security.Cryptography;

public class NetMgr : Singleton<NetMgr>
{

    private string SendErrorInfo = string.Empty;

    private System.Action<string> SendErrorCallBack;

    private Queue<KeyValuePair<int, ByteBuffer>> ReceiveMsgs = new Queue<KeyValuePair<int, ByteBuffer>>();

    private Transporter Net;

    private double LastHeartbeatTime = -1;
    private Thread HeartThread;
    private bool OffLine;
    private int serialnumber;
    /// <summary>
    /// Pre-increments, so the first read returns 1.
    /// </summary>
    private int serialNumber
    {
        get {
            return ++serialnumber;
        }
    }
    private void Start()
    {
        SendErrorCallBack = new Action<string>(SetSendError);
        // Polls the heartbeat timeout every 2 seconds, starting 2 seconds after Start, on the main
        // thread.
        InvokeRepeating("CheckHeartOutTime", 2f, 2);
    }
    public void Init(string host, int port)
    {

        // Closes any earlier connection first, which also sets OffLine and so ends a running
        // heartbeat loop.
        Close();
        Net = new Transporter(IPv6Util.GetTrueIp(host), port, GetMsg, SetConnectError);
        Net.start();
    }

    public void SendMsg(int msgId, byte[] body = null)
    {
        var bufferSend = getMsgBuffer(msgId, body);
        Net.send(bufferSend, SendErrorCallBack);
    }

    void GetMsg(byte[] buffer)
    {
        // The first 4 bytes of each received frame are skipped, and the next 4 hold the big-endian
        // message id. The rest stays in the ByteBuffer for handlers.
        int length = buffer.Length - 4;
        byte[] content = new byte[length];
        Array.Copy(buffer, 4, content, 0, length);
        ByteBuffer byteBuffer = new ByteBuffer(content);
        int msgId = IPAddress.NetworkToHostOrder(byteBuffer.ReadInt());
        // Runs on the transport's callback, so the queue is guarded by the same lock that Update
        // drains it under.
        lock (m_lockObject)
        {
            ReceiveMsgs.Enqueue(new KeyValuePair<int, ByteBuffer>(msgId, byteBuffer));
        }

    }


    private static readonly object m_lockObject = new object();


    /// <summary>
    /// Frame layout: byte 0 is 0xf0 plus the padding count, bytes 1–4 are the big-endian encrypted
    /// length plus 8, bytes 5–8 are the big-endian message id, then the ciphertext. Example: a
    /// 20-byte body pads to 32, so headInfo is 0xfc, the length field is 40 and the frame is 41
    /// bytes.
    /// </summary>
    private byte[] getMsgBuffer(int msg, byte[] body = null)
    {
        string secret = "YOUR_AES_KEY_16B";

        int encryptBytesLen = 0;
        byte numberOfPadding = 0;
        byte[] encrypted_body = new byte[0];
        if (body != null)
        {
            encrypted_body = Encrypt(body, secret);
            // Mix 演算法會自動做 padding，這個步驟會告訴我們塞了多少個 padding 
            numberOfPadding = (byte)(encrypted_body.Length - body.Length);
            encryptBytesLen = encrypted_body.Length;
        }

        // headinfo 裡頭第一個 byte 用來存放 padding 的數量。
        byte headInfo = (byte)(0xf0 + numberOfPadding);
        byte[] netmsg = new byte[9 + encryptBytesLen];

        // Copies only the first byte of the short, which is headInfo's low byte on little-endian
        // hosts.
        Array.Copy(BitConverter.GetBytes((short)headInfo), 0, netmsg, 0, 1);

        Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(encryptBytesLen + 8)), 0, netmsg, 1, 4);

        Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(msg)), 0, netmsg, 5, 4);
        if (body != null)
        {
            Array.Copy(encrypted_body, 0, netmsg, 9, encryptBytesLen);
        }
        return netmsg;

    }
    private void SetSendError(string errorInfo)
    {
        lock (m_lockObject)
        {
            SendErrorInfo = errorInfo;

        }
    }



    /// <summary>
    /// Handlers and Lua callbacks run while the lock is held, so GetMsg and the error setters block
    /// until dispatch finishes.
    /// </summary>
    private void Update()
    {
        lock (m_lockObject)
        {
            if (ReceiveMsgs.Count > 0)
            {
                while (ReceiveMsgs.Count > 0)
                {
                    KeyValuePair<int, ByteBuffer> keyValue = ReceiveMsgs.Dequeue();

                    //收到心跳消息
                    if (keyValue.Key == 10010003)
                    {
                        LastHeartbeatTime = SystemTime.time;
                    }

                    // A registered C# listener takes the message; otherwise it goes to Lua's
                    // Net.ReceiveMsg.
                    if (MsgUtil.IsAddListener(keyValue.Key.ToString()))
                        MsgUtil.dispatch(keyValue.Key.ToString(), keyValue.Value.ReadBytes());
                    else
                        Singleton<LuaMgr>.Instance.CallLuaNetFun("Net", "ReceiveMsg", keyValue.Key, keyValue.Value);

                }
            }

            if (!string.IsNullOrEmpty(SendErrorInfo))
            {
                // ReConnectNet clears SendErrorInfo, so each send error is reported once.
                ReConnectNet(SendErrorInfo);
            }

            if (!string.IsNullOrEmpty(ConnectErrorInfo))
            {
                // Cleared before the Lua call so a new error set during the call is not lost.
                string errorInfo = ConnectErrorInfo;
                ConnectErrorInfo = string.Empty;
                Singleton<LuaMgr>.Instance.CallLuaFuncSaved("Net", "NetConnectError", errorInfo);
            }
        }


    }
    public void Close()
    {
        if (Net != null)
        {
            Net.close();
            OffLine = true;
        }
    }
    void OnApplicationQuit()
    {
        Close();
    }

    /// <summary>
    /// Aborts any previous heartbeat thread, then resets LastHeartbeatTime to -1 so the timeout
    /// check waits for the first reply.
    /// </summary>
    public void StartHeart()
    {
        if (HeartThread != null)
        {
            HeartThread.Abort();
        }
        OffLine = false;
        LastHeartbeatTime = -1;
        HeartThread = new Thread(new ThreadStart(Heartbeat));
        HeartThread.IsBackground = true;
        HeartThread.Start();
    }
    private void Heartbeat()
    {
        // Exits once Close or ReConnectNet sets OffLine.
        while (!OffLine)
        {
            SendMsg(10010003, null);
            Thread.Sleep(10000);
        }
    }

    /// <summary>
	/// 检查心跳超时.
	/// </summary>
	private void CheckHeartOutTime()
    {
        if (OffLine)
        {
            return;
        }

        //还没有登录
        if(LastHeartbeatTime < 0)
        {
            return;
        }

        // With sends every 10 seconds, 30 seconds means about three missed replies.
        if (SystemTime.time - LastHeartbeatTime > 30)
        {
            ReConnectNet("Net connect out time");
        }

    }

    private static readonly object m_lockTime = new object();
    /// <summary>
    /// Setting OffLine stops both the heartbeat thread and further timeout checks until StartHeart
    /// runs again.
    /// </summary>
    private void ReConnectNet(string errorInfo)
    {
        SendErrorInfo = string.Empty;

        OffLine = true;

        Singleton<LuaMgr>.Instance.CallLuaFuncSaved("Net", "NetOutTime", errorInfo);
    }

    private string ConnectErrorInfo = string.Empty;

    private void SetConnectError(string errorInfo)
    {
        lock (m_lockObject)
        {
            ConnectErrorInfo = errorInfo;
        }
    }

    /// <summary>
    /// AES in ECB mode with PKCS7 padding. The output is always the next multiple of 16 strictly
    /// above the input length, so a 16-byte input gives 32 bytes.
    /// </summary>
    public static byte[] Encrypt(byte[] toEncryptArray, string key)
    {
        byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;

        ICryptoTransform cTransform = rDel.CreateEncryptor();
        byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

        return resultArray;


    }

    /// <summary>
    /// Reverses Encrypt with the same key, mode and padding, removing the PKCS7 padding bytes.
    /// </summary>
    public static byte[] Decrypt(byte[] toEncryptArray, string key)
    {
        byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;

        ICryptoTransform cTransform = rDel.CreateDecryptor();
        byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
        return resultArray;
    }

    public static string MixBytes2String(byte[] bytes)
    {
        string secret = "YOUR_MIX_KEY_16B";
        var output = Decrypt(bytes, secret);
        // Any NUL characters left in the decoded text are removed.
        return Encoding.UTF8.GetString(output).Replace("\0", "");
    }

    public static byte[] String2MixBytes(string str)
    {
        string secret = "YOUR_MIX_KEY_16B";
        var output = Encrypt(Encoding.UTF8.GetBytes(str), secret);
        // Logs the ciphertext as comma-separated byte values to the Unity console.
        MonoBehaviour.print(string.Join<byte>(",", output));
        return output;
    }
}
