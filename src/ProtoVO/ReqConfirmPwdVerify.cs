/*
 * Message carrying a single string, Password, as field 1 (tag 10, length-delimited). The setter
 * refuses null via CheckNotNull and sets the public PasswordFlag_. That flag, not the string's
 * content, controls whether the field is serialized, so an empty string that was assigned is still
 * sent. Parsing overwrites Password with each tag-10 value it meets and discards everything else.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// ReqConfirmPwdVerify.
    /// </summary>
    public sealed class ReqConfirmPwdVerify : pb::IMessage {
        private static readonly pb::MessageParser<ReqConfirmPwdVerify> _parser = new pb::MessageParser<ReqConfirmPwdVerify>(() => new ReqConfirmPwdVerify());
        public static pb::MessageParser<ReqConfirmPwdVerify> Parser { get { return _parser; } }

        public bool PasswordFlag_;

        private string password_ = "";
        public string Password {
            get { return password_; }
            set {
                password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                PasswordFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (PasswordFlag_) {
                output.WriteRawTag(10);
                output.WriteString(Password);
            }
        }

        public int CalculateSize() {
            var size = 0;
            if (PasswordFlag_) {
                // A 200-byte UTF-8 password needs a 2-byte length varint, so the field totals 1 +
                // 2 + 200 = 203 bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        Password = input.ReadString();
                        PasswordFlag_ = true;
                        continue;
                }
            }
        }
    }
}
