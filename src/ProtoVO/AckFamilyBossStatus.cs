/*
 * Serializes and parses a protobuf message with one optional int32 at field 1. Presence is tracked
 * with a public flag rather than by comparing the value against zero. The Status setter raises the
 * flag, and WriteTo and CalculateSize emit the field only while the flag is raised. MergeFrom sets
 * the flag for each field 1 it reads.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class AckFamilyBossStatus : pb::IMessage {
		private static readonly pb::MessageParser<AckFamilyBossStatus> _parser = new pb::MessageParser<AckFamilyBossStatus>(() => new AckFamilyBossStatus());
		public static pb::MessageParser<AckFamilyBossStatus> Parser { get { return _parser; } }

		public bool StatusFlag_;
		private int status_;
		public int Status {
			get { return status_; }
			set {
				status_ = value;
				StatusFlag_ = true;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (StatusFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Status);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (StatusFlag_) {
				// Tag 8 always fits in one byte. For example, Status 300 costs 1 + 2 = 3 bytes,
				// while any negative value costs 1 + 10.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
					case 8: {
						Status = input.ReadInt32();
						StatusFlag_ = true;
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
