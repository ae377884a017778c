//普通结构，用于存取消息内容
public class ByteCode
{

    /// <summary>
    /// Static, so every ByteCode made by the constructor shares these two arrays until setHead or
    /// setBody replaces them; writing into a fresh instance's head changes it for all.
    /// </summary>
    private static byte[] _base_head = new byte[4];
    private static byte[] _base_body = new byte[1024];
    /******************数据流********************************/
    private byte[] _head;
    private byte[] _body;

    public ByteCode()
    {
        _head = _base_head;
        _body = _base_body;
    }

    public int getId()
    {
        // Reads the first four head bytes as an int in machine byte order; a head shorter than
        // four bytes throws.
        return System.BitConverter.ToInt32(getHead(), 0);
    }

    public byte[] getHead()
    {
        return _head;
    }

    public void setHead(byte[] value)
    {
        _head = value;
    }

    public byte[] getBody()
    {
        return _body;
    }

    public void setBody(byte[] value)
    {
        _body = value;
    }

    public int getLength()
    {
        // With the shared defaults this is 4 + 1024 = 1028.
        return _head.Length + _body.Length;
    }

}
