// Stand-in for Google.Protobuf: CodedInputStream, reads the protobuf wire format from a byte array.
using System;
using System.Text;

namespace Google.Protobuf
{
    public sealed class CodedInputStream
    {
        private readonly byte[] m_buffer;
        private int m_pos;
        private int m_limit;
        private uint m_lastTag;

        public CodedInputStream(byte[] buffer) : this(buffer, 0, buffer.Length)
        {
        }

        public CodedInputStream(byte[] buffer, int offset, int length)
        {
            m_buffer = buffer;
            m_pos = offset;
            m_limit = offset + length;
        }

        public uint LastTag
        {
            get { return m_lastTag; }
        }

        public bool IsAtEnd
        {
            get { return m_pos >= m_limit; }
        }

        /// <summary>Next field tag, or 0 at the end of the data or of the current nested message.</summary>
        public uint ReadTag()
        {
            if (m_pos >= m_limit)
            {
                m_lastTag = 0;
                return 0;
            }
            m_lastTag = (uint)ReadRawVarint64();
            if (WireFormat.GetTagFieldNumber(m_lastTag) == 0)
            {
                throw new InvalidProtocolBufferException("Invalid tag " + m_lastTag);
            }
            return m_lastTag;
        }

        /// <summary>Steps over the value of the field whose tag ReadTag returned last.</summary>
        public void SkipLastField()
        {
            // A last tag of 0 (after ReadTag hit the end) is treated as a varint field here and
            // one is read. Google.Protobuf throws InvalidOperationException when skipping at the
            // end of the stream.
            switch (WireFormat.GetTagWireType(m_lastTag))
            {
                case WireFormat.WireType.Varint:
                    ReadRawVarint64();
                    break;
                case WireFormat.WireType.Fixed64:
                    Advance(8);
                    break;
                case WireFormat.WireType.LengthDelimited:
                    Advance(ReadLength());
                    break;
                case WireFormat.WireType.Fixed32:
                    Advance(4);
                    break;
                case WireFormat.WireType.StartGroup:
                    int field = WireFormat.GetTagFieldNumber(m_lastTag);
                    uint tag;
                    while ((tag = ReadTag()) != 0)
                    {
                        if (WireFormat.GetTagWireType(tag) == WireFormat.WireType.EndGroup)
                        {
                            if (WireFormat.GetTagFieldNumber(tag) == field)
                            {
                                return;
                            }
                            throw new InvalidProtocolBufferException("Mismatched end group");
                        }
                        SkipLastField();
                    }
                    throw new InvalidProtocolBufferException("Truncated group");
                default:
                    throw new InvalidProtocolBufferException("Unexpected end group");
            }
        }

        // Negative int32 values arrive as 10-byte varints; the low 32 bits are the value.
        public int ReadInt32() { return (int)ReadRawVarint64(); }
        public long ReadInt64() { return (long)ReadRawVarint64(); }
        public bool ReadBool() { return ReadRawVarint64() != 0; }

        public int ReadLength()
        {
            int length = (int)(uint)ReadRawVarint64();
            if (length < 0 || length > m_limit - m_pos)
            {
                throw new InvalidProtocolBufferException("Truncated message");
            }
            return length;
        }

        public string ReadString()
        {
            int length = ReadLength();
            string s = Encoding.UTF8.GetString(m_buffer, m_pos, length);
            m_pos += length;
            return s;
        }

        /// <summary>Reads a length-delimited nested message into the given instance.</summary>
        public void ReadMessage(IMessage message)
        {
            int length = ReadLength();
            int oldLimit = PushLimit(length);
            // No nesting depth is counted in this stub, so deeply nested messages are read without
            // limit. Google.Protobuf throws once its recursion limit is passed.
            message.MergeFrom(this);
            PopLimit(oldLimit);
        }

        /// <summary>Narrows the readable range to the next length bytes; returns the old limit.</summary>
        public int PushLimit(int length)
        {
            int old = m_limit;
            // This stub does not check that length is non-negative or fits inside the current
            // limit. Google.Protobuf throws in both cases.
            m_limit = m_pos + length;
            return old;
        }

        public void PopLimit(int oldLimit)
        {
            // This check is the stub's own. Google.Protobuf's PopLimit only restores the old
            // limit.
            if (m_pos != m_limit)
            {
                throw new InvalidProtocolBufferException("Nested data not fully read");
            }
            m_limit = oldLimit;
        }

        private ulong ReadRawVarint64()
        {
            ulong result = 0;
            for (int shift = 0; shift < 64; shift += 7)
            {
                byte b = ReadRawByte();
                result |= (ulong)(b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    return result;
                }
            }
            throw new InvalidProtocolBufferException("Malformed varint");
        }

        private byte ReadRawByte()
        {
            if (m_pos >= m_limit)
            {
                throw new InvalidProtocolBufferException("Truncated message");
            }
            return m_buffer[m_pos++];
        }

        private void Advance(int count)
        {
            if (count < 0 || count > m_limit - m_pos)
            {
                throw new InvalidProtocolBufferException("Truncated message");
            }
            m_pos += count;
        }
    }
}
