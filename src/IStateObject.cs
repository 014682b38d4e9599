/*
 * Holds one socket read's buffer, its size and socket, and text accumulated through Append.
 */
using System.Net.Sockets;

namespace RecordIt
{
    public interface IStateObject
    {
        int BufferSize { get; }
        byte[] Buffer { get; }
        Socket Listener { get; }
        string Text { get; }
        void Append(string text);
        void Reset();
    }
}
