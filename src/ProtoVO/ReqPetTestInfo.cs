/*
 * Encodes a request with no fields, so it always serializes to zero bytes. Parsing consumes and
 * discards whatever fields the input holds.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class ReqPetTestInfo : IMessage
    {
        public static MessageParser<ReqPetTestInfo> Parser { get { return _parser; } }

        private static readonly MessageParser<ReqPetTestInfo> _parser = new MessageParser<ReqPetTestInfo>(() => new ReqPetTestInfo());

        public void WriteTo(CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Every tag falls here, and SkipLastField advances past its data so the loop
                    // reaches the end of input.
                    default:
                    {
                        input.SkipLastField();
                        break;
                    }
                }
            }
        }
    }
}
