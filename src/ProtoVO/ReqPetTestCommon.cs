/*
 * Encodes an empty request: WriteTo emits nothing, CalculateSize returns 0, and MergeFrom skips
 * every tag it reads until the end of input.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class ReqPetTestCommon : IMessage
    {
        public static MessageParser<ReqPetTestCommon> Parser { get { return _parser; } }

        private static readonly MessageParser<ReqPetTestCommon> _parser = new MessageParser<ReqPetTestCommon>(() => new ReqPetTestCommon());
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
                switch(tag)
                {
                    // No field is known, so each incoming field is skipped and discarded. Parsing
                    // any well-formed input yields the same empty message.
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
