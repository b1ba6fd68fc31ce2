/*
 * Carries one int State on field 1, with presence tracked by a public flag rather than by the
 * value. The setter raises the flag, and WriteTo and CalculateSize both include the field only
 * when the flag is up, so the two stay in step. MergeFrom raises the flag whenever tag 8 arrives.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class AckChangeVerifyState : IMessage
    {
        /// <summary>
        /// Records assignment, not value, so State = 0 is still sent as the two bytes 08 00.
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
                // The field costs one tag byte plus the varint: State = 150 gives 1 + 2 = 3 bytes,
                // and a negative value gives 1 + 10 = 11.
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
