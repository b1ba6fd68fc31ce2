/*
 * Message of three strings in fields 1 to 3, sent length-delimited under tags 10, 18 and 26. Each
 * setter rejects null through ProtoPreconditions.CheckNotNull, which throws ArgumentNullException,
 * and then marks its field present. The backing fields start as empty strings, so the getters
 * never return null. WriteTo and CalculateSize test the same three flags in the same order and
 * must stay in step. MergeFrom keeps the last value seen for each tag.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// ReqConfirmPwdModifyPwd.
    /// </summary>
    public sealed class ReqConfirmPwdModifyPwd : pb::IMessage {
        private static readonly pb::MessageParser<ReqConfirmPwdModifyPwd> _parser = new pb::MessageParser<ReqConfirmPwdModifyPwd>(() => new ReqConfirmPwdModifyPwd());
        public static pb::MessageParser<ReqConfirmPwdModifyPwd> Parser { get { return _parser; } }

        /// <summary>
        /// Public presence flags. An unset string is left out entirely, while one set to empty is
        /// written as a tag plus a zero length byte.
        /// </summary>
        public bool PasswordFlag_;
        public bool PointOutFlag_;
        public bool OldPwdFlag_;

        private string password_ = "";
        public string Password {
            get { return password_; }
            set {
                password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                PasswordFlag_ = true;
            }
        }

        private string pointOut_ = "";
        public string PointOut {
            get { return pointOut_; }
            set {
                pointOut_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                PointOutFlag_ = true;
            }
        }

        private string oldPwd_ = "";
        public string OldPwd {
            get { return oldPwd_; }
            set {
                oldPwd_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                OldPwdFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            if (PasswordFlag_) {
                output.WriteRawTag(10);
                output.WriteString(Password);
            }
            if (PointOutFlag_) {
                output.WriteRawTag(18);
                output.WriteString(PointOut);
            }
            if (OldPwdFlag_) {
                output.WriteRawTag(26);
                output.WriteString(OldPwd);
            }
        }

        public int CalculateSize() {
            var size = 0;
            if (PasswordFlag_) {
                // ComputeStringSize counts the length prefix and the UTF-8 bytes. For example, a
                // 6-character ASCII string gives 1 + 6 = 7, so with the tag byte the field costs
                // 8.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
            }
            if (PointOutFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(PointOut);
            }
            if (OldPwdFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(OldPwd);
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
                    // A zero-length field in the input sets the property to an empty string and
                    // still marks it present.
                    case 10:
                        Password = input.ReadString();
                        PasswordFlag_ = true;
                        continue;
                    case 18:
                        PointOut = input.ReadString();
                        PointOutFlag_ = true;
                        continue;
                    case 26:
                        OldPwd = input.ReadString();
                        OldPwdFlag_ = true;
                        continue;
                }
            }
        }
    }
}
