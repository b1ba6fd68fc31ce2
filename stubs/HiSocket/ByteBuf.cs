// Stand-in for HiSocket's ByteBuf: one framed message (type, sequence number, body) with a reader index.
using System;

namespace HiSocket.Common
{
    public class ByteBuf
    {
        private readonly byte[] m_array;
        private int m_readerIndex;
        private int m_markedReaderIndex;

        public ByteBuf(int bufType, int bufNo, byte[] body)
        {
            BufType = bufType;
            BufNo = bufNo;
            m_array = body;
        }

        /// <summary>Message type (protocol id).</summary>
        public int BufType { get; private set; }
        /// <summary>Sequence number; 0 for messages that are not numbered.</summary>
        public int BufNo { get; private set; }

        public byte[] Array { get { return m_array; } }
        public int ReaderIndex { get { return m_readerIndex; } }
        public int ReadableBytes { get { return m_array.Length - m_readerIndex; } }

        /// <summary>Reads the next length bytes of the body and moves the reader index past them.</summary>
        public byte[] ReadBytes(int length)
        {
            if (length > ReadableBytes)
            {
                throw new IndexOutOfRangeException("ByteBuf: " + length + " > " + ReadableBytes);
            }
            byte[] result = new byte[length];
            Buffer.BlockCopy(m_array, m_readerIndex, result, 0, length);
            m_readerIndex += length;
            return result;
        }

        public void MarkReaderIndex()
        {
            m_markedReaderIndex = m_readerIndex;
        }

        public void ResetReaderIndex()
        {
            m_readerIndex = m_markedReaderIndex;
        }
    }
}
