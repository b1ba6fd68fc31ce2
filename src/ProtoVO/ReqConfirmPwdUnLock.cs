/*
 * Message with one string in field 1, written under tag 10 as a length-prefixed UTF-8 value.
 * Assigning Password throws on null and otherwise marks the field present, even for an empty
 * string. The public PasswordFlag_ alone decides whether WriteTo and CalculateSize include the
 * field. MergeFrom keeps the last tag-10 value and skips all other fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// ReqConfirmPwdUnLock.
    /// </summary>
    public sealed class ReqConfirmPwdUnLock : pb::IMessage {
        private static readonly pb::MessageParser<ReqConfirmPwdUnLock> _parser = new pb::MessageParser<ReqConfirmPwdUnLock>(() => new ReqConfirmPwdUnLock());
        public static pb::MessageParser<ReqConfirmPwdUnLock> Parser { get { return _parser; } }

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
                // Tag byte plus ComputeStringSize, which covers both the length prefix and the
                // bytes. An empty password therefore costs 1 + 1 = 2 bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
            }
            return size;
        }

        /// <summary>
        /// Reads until ReadTag returns 0 at the end of the input.
        /// </summary>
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
