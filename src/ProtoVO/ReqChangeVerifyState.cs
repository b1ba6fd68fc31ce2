/*
 * Carries one int State on field 1 (tag 8), sent only when its public flag is up. The setter
 * raises the flag, WriteTo and CalculateSize check the same flag, and MergeFrom raises it on
 * reading tag 8. An instance that was never assigned therefore serializes to zero bytes.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class ReqChangeVerifyState : IMessage
    {
        /// <summary>
        /// Tracks assignment rather than value, so State = 0 is still written as 08 00.
        /// </summary>
        public bool StateFlag_;
        private int state_;
        public int State
        {
            get { return state_; }
            set
            {
                state_ = value;
                StateFlag_ = true;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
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
                // One tag byte plus the varint: State = 2 gives 2 bytes, and State = -1 gives 1 +
                // 10 = 11.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            State = input.ReadInt32();
                            StateFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
