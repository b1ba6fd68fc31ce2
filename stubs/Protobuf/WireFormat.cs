// Stand-in for Google.Protobuf: WireFormat, the tag layout (field number << 3 | wire type).
namespace Google.Protobuf
{
    /// <summary>
    /// Unlike Google.Protobuf's WireFormat, this stub has no MakeTag for building tags.
    /// </summary>
    public static class WireFormat
    {
        public enum WireType : uint
        {
            Varint = 0,
            Fixed64 = 1,
            LengthDelimited = 2,
            StartGroup = 3,
            EndGroup = 4,
            Fixed32 = 5
        }

        public static WireType GetTagWireType(uint tag)
        {
            return (WireType)(tag & 7);
        }

        public static int GetTagFieldNumber(uint tag)
        {
            return (int)(tag >> 3);
        }

    }
}
