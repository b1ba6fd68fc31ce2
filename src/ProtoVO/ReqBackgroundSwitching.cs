/*
 * Request holding one optional int32 state as protobuf field 1. The setter raises StateFlag_, and
 * only then is the field written or counted in the size.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class ReqBackgroundSwitching : IMessage
    {
        /// <summary>
        /// While this flag is false, WriteTo emits zero bytes, so an unset State and an explicit 0
        /// encode differently.
        /// </summary>
        public bool StateFlag_;
        private int state_;
        private static readonly MessageParser<ReqBackgroundSwitching> _parser = new MessageParser<ReqBackgroundSwitching>(() => new ReqBackgroundSwitching());

        public static MessageParser<ReqBackgroundSwitching> Parser { get { return _parser; } }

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
            int num = 0;
            if (StateFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(State);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                if (num == 8U)
                {
                    // Only tag 8 is accepted; a field-1 value with another wire type falls through
                    // to SkipLastField.
                    State = input.ReadInt32();
                    StateFlag_ = true;
                }
                else
                {
                    input.SkipLastField();
                }
            }
        }
    }
}
