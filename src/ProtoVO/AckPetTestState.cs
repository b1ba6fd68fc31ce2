/*
 * Encodes a reply holding one State integer as optional varint field 1. The setter raises
 * StateFlag_, which WriteTo and CalculateSize check, and MergeFrom restores both value and flag.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckPetTestState : IMessage
    {
        /// <summary>
        /// This flag is public. When it is false, State can still be read and returns 0, but it is
        /// left out of the output.
        /// </summary>
        public bool StateFlag_;
        private int state_;
        public static MessageParser<AckPetTestState> Parser { get { return _parser; } }

        private static readonly MessageParser<AckPetTestState> _parser = new MessageParser<AckPetTestState>(() => new AckPetTestState());
        public int State
        {
            get { return state_; }
            set
            {
                state_ = value;
                StateFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (StateFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(State);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (StateFlag_)
            {
                // This is a tag byte plus a varint: State = 200 gives 1 + 2 = 3 bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(State);
            }

            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // The loop stops when ReadTag returns 0 at the end of input.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    case 8:
                    {
                        State = input.ReadInt32();
                        StateFlag_ = true;
                        break;
                    }
                    default:
                    {
                        // Any tag other than 8 is skipped and its data dropped.
                        input.SkipLastField();
                        break;
                    }
                }
            }
        }

    }
}
