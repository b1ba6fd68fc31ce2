/*
 * Message with two strings, Winer and Loser, in fields 1 and 2 (length-delimited tags 10 and 18),
 * and an int32, Process, in field 3 (varint tag 24). Each setter stores its value and sets the
 * matching public flag; the string setters first reject null. The strings start empty, so their
 * getters never return null. WriteTo and CalculateSize include only flagged fields, in field
 * order, and must agree byte for byte. MergeFrom replaces each field from its tag and skips
 * unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using sc = global::System.Collections;
using prt = global::System;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

    /// <summary>
    /// SoulReportInfo.
    /// </summary>
    public sealed class SoulReportInfo : pb::IMessage {
        private static readonly pb::MessageParser<SoulReportInfo> _parser = new pb::MessageParser<SoulReportInfo>(() => new SoulReportInfo());
        public static pb::MessageParser<SoulReportInfo> Parser { get { return _parser; } }

        /// <summary>
        /// Presence flags read by WriteTo and CalculateSize. An assigned empty name is still sent
        /// as a tag plus a zero length.
        /// </summary>
        public bool WinerFlag_;
        public bool LoserFlag_;
        public bool ProcessFlag_;

        private string winer_ = "";
        public string Winer {
            get { return winer_; }
            set {
                winer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                WinerFlag_ = true;
            }
        }

        private string loser_ = "";
        public string Loser {
            get { return loser_; }
            set {
                loser_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                LoserFlag_ = true;
            }
        }

        private int process_;
        public int Process {
            get { return process_; }
            set {
                process_ = value;
                ProcessFlag_ = true;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (WinerFlag_) {
                output.WriteRawTag(10);
                output.WriteString(Winer);
            }
            if (LoserFlag_) {
                output.WriteRawTag(18);
                output.WriteString(Loser);
            }
            if (ProcessFlag_) {
                output.WriteRawTag(24);
                output.WriteInt32(Process);
            }
        }

        public int CalculateSize() {
            var size = 0;
            if (WinerFlag_) {
                // For example, Winer "abc" gives ComputeStringSize 1 + 3 = 4, plus one tag byte,
                // for 5 in total. A name of 128 or more UTF-8 bytes needs a 2-byte length.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Winer);
            }
            if (LoserFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Loser);
            }
            if (ProcessFlag_) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Process);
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
                        Winer = input.ReadString();
                        WinerFlag_ = true;
                        continue;
                    case 18:
                        Loser = input.ReadString();
                        LoserFlag_ = true;
                        continue;
                    // Tag 24 is field 3 as a varint. A Process sent under any other wire type
                    // falls to default and is skipped, not read.
                    case 24:
                        Process = input.ReadInt32();
                        ProcessFlag_ = true;
                        continue;
                }
            }
        }
    }
}
