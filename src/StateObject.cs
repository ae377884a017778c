/// <summary>
/// Each instance gets its own fixed 1024-byte receive buffer.
/// </summary>
internal class StateObject
{
    // Size of receive buffer.
    public const int BufferSize = 1024;
    // Receive buffer.
    internal byte[] buffer = new byte[BufferSize];
}
