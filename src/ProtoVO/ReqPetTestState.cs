/*
 * Encodes an empty request: nothing is written, the size is always 0, and parsing skips every
 * field until the end of input.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	public sealed class ReqPetTestState : IMessage
    {
        public static MessageParser<ReqPetTestState> Parser { get { return _parser; } }

        private static readonly MessageParser<ReqPetTestState> _parser = new MessageParser<ReqPetTestState>(() => new ReqPetTestState());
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
                    default:
                    {
                        // No tags are recognised, so each field is skipped and the parsed result
                        // carries no data.
                        input.SkipLastField();
                        break;
                    }
                }
            }
        }
    }
}
