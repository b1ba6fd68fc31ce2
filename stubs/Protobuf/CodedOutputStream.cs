// Stand-in for Google.Protobuf: CodedOutputStream, writes the protobuf wire format into a byte array.
using System;
using System.Text;

namespace Google.Protobuf
{
    public sealed class CodedOutputStream
    {
        private readonly byte[] m_buffer;
        private int m_pos;

        /// <summary>Writes into the given array, which must be large enough.</summary>
        public CodedOutputStream(byte[] buffer)
        {
            m_buffer = buffer;
        }

        public void CheckNoSpaceLeft()
        {
            if (m_pos != m_buffer.Length)
            {
                throw new InvalidOperationException("Did not write as much data as expected.");
            }
        }

        // Generated code writes precomputed tag bytes.
        public void WriteRawTag(byte b1) { WriteRawByte(b1); }
        public void WriteRawTag(byte b1, byte b2) { WriteRawByte(b1); WriteRawByte(b2); }

        public void WriteTag(uint tag) { WriteRawVarint64(tag); }

        // Negative int32 values go out sign-extended as 10-byte varints, as protobuf specifies.
        public void WriteInt32(int value) { WriteRawVarint64((ulong)(long)value); }
        public void WriteInt64(long value) { WriteRawVarint64((ulong)value); }
        public void WriteBool(bool value) { WriteRawByte(value ? (byte)1 : (byte)0); }

        public void WriteLength(int length) { WriteRawVarint64((uint)length); }

        public void WriteString(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            WriteLength(bytes.Length);
            WriteRawBytes(bytes);
        }

        public void WriteMessage(IMessage value)
        {
            WriteLength(value.CalculateSize());
            value.WriteTo(this);
        }

        public static int ComputeInt32Size(int value) { return value >= 0 ? ComputeRawVarint64Size((uint)value) : 10; }
        public static int ComputeInt64Size(long value) { return ComputeRawVarint64Size((ulong)value); }
        public static int ComputeLengthSize(int length) { return ComputeRawVarint64Size((uint)length); }
        public static int ComputeTagSize(uint tag) { return ComputeRawVarint64Size(tag); }

        public static int ComputeStringSize(string value)
        {
            int n = Encoding.UTF8.GetByteCount(value);
            return ComputeLengthSize(n) + n;
        }

        public static int ComputeMessageSize(IMessage value)
        {
            int n = value.CalculateSize();
            return ComputeLengthSize(n) + n;
        }

        private static int ComputeRawVarint64Size(ulong value)
        {
            int n = 1;
            while (value >= 0x80)
            {
                value >>= 7;
                n++;
            }
            return n;
        }

        private void WriteRawVarint64(ulong value)
        {
            while (value >= 0x80)
            {
                WriteRawByte((byte)(value | 0x80));
                value >>= 7;
            }
            WriteRawByte((byte)value);
        }

        private void WriteRawBytes(byte[] bytes)
        {
            foreach (byte b in bytes)
            {
                WriteRawByte(b);
            }
        }

        private void WriteRawByte(byte b)
        {
            if (m_pos == m_buffer.Length)
            {
                // Google.Protobuf throws its own CodedOutputStream.OutOfSpaceException, an
                // IOException, here rather than InvalidOperationException.
                throw new InvalidOperationException("CodedOutputStream is out of space.");
            }
            m_buffer[m_pos++] = b;
        }
    }
}
