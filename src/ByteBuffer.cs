using System.IO;

/// <summary>
/// 消息数据的读取：按机器字节序读 int，其余内容整体读出
/// </summary>
public class ByteBuffer
{
    private MemoryStream stream;
    private BinaryReader reader;

    public ByteBuffer(byte[] data)
    {
        stream = new MemoryStream(data);
        reader = new BinaryReader(stream);
    }

    public int ReadInt()
    {
        return reader.ReadInt32();
    }

    /// <summary>
    /// The bytes not read yet.
    /// </summary>
    public byte[] ReadBytes()
    {
        return reader.ReadBytes((int)(stream.Length - stream.Position));
    }
}
