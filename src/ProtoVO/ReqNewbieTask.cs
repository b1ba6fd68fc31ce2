/*
 * Protobuf request carrying one int32 Type as field 1 (tag 8). It is serialized only once the
 * setter or MergeFrom has raised TypeFlag_.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

    namespace ProtoVO
    {
    public sealed class ReqNewbieTask : IMessage {
        public bool TypeFlag_;
        private int type_;
        public static MessageParser<ReqNewbieTask> Parser {
            get { return _parser; }
        }
        public int Type {
            get { return type_; }
            set { type_ = value; TypeFlag_ = true; }
        }
        public void WriteTo(CodedOutputStream output) {
            if (TypeFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (TypeFlag_) {
                // Example: Type = 3 counts 1 tag byte + 1 varint byte = 2. An unset flag counts 0,
                // giving an empty message.
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            return size;
        }
        public void MergeFrom (CodedInputStream input) {
            uint tag;
            // Ends when ReadTag returns 0 at end of input, and a repeated tag 8 keeps the last
            // value.
            while ((tag = input.ReadTag()) != 0u) {
                switch(tag) {
                    case 8: {
                        Type = input.ReadInt32();
                        TypeFlag_ = true;
                        break;
                    }
                    // Any other field is skipped and dropped.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<ReqNewbieTask> _parser = new MessageParser<ReqNewbieTask>(() => new ReqNewbieTask());
    }
}
