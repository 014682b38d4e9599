/*
 * Carries one socket read's buffer and the text collected so far; it is passed through
 * BeginReceive so that chained callbacks share it.
 */
using System.Net.Sockets;
using System.Text;

namespace RecordIt
{
    public sealed class StateObject : IStateObject
    {

        private const int Buffer_Size = 1024;

        /// <summary>
        /// Fixed at 1024 bytes and reused by every read on this object, so each chunk has to be
        /// decoded before the next read.
        /// </summary>
        private readonly byte[] buffer = new byte[Buffer_Size];
        private readonly Socket listener;
        private readonly int id;
        /// <summary>
        /// Reset replaces this builder rather than clearing it, and the constructor calls Reset, so
        /// Text starts out empty.
        /// </summary>
        private StringBuilder sb;

        public StateObject(Socket listener, int id = -1)
        {
            this.listener = listener;
            this.id = id;
            Close = false;
            Reset();
        }

        public int Id
        {
            get { return id; }
        }

        public bool Close { get; set; }
        public int BufferSize
        {
            get { return Buffer_Size; }
        }
        public byte[] Buffer
        {
            get { return buffer; }
        }
        public Socket Listener
        {
            get { return listener; }
        }

        public string Text
        {
            get { return sb.ToString(); }
        }

        public void Append(string text)
        {
            sb.Append(text);
        }

        public void Reset()
        {
            sb = new StringBuilder();
        }

    }
}
