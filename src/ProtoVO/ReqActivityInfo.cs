/*
 * Encodes two int32 fields, ActId (tag 8, field 1) and ActType (tag 16, field 2), and decodes them
 * back. A field goes on the wire only after its setter or MergeFrom has set its flag.
 * CalculateSize checks the same flags, so its result matches what WriteTo writes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class ReqActivityInfo : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.ReqActivityInfo> _parser = new pb::MessageParser<global::ProtoVO.ReqActivityInfo>(() => new global::ProtoVO.ReqActivityInfo());

		public bool ActIdFlag_;
		private int actId_;
		public bool ActTypeFlag_;
		private int actType_;
		public static pb::MessageParser<global::ProtoVO.ReqActivityInfo> Parser { get { return _parser; } }

		public int ActId {
			get { return actId_; }
			set {
				actId_ = value;
				ActIdFlag_=true;
			}
		}

		public int ActType {
			get { return actType_; }
			set {
				actType_ = value;
				ActTypeFlag_=true;
			}
		}


		public void WriteTo(pb::CodedOutputStream output) {
			if (ActIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ActId);
			}
			if (ActTypeFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(ActType);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ActIdFlag_) {
				// The size is the tag byte plus the varint: ActId 7 takes 1 + 1 = 2 bytes, and a
				// negative value takes 1 + 10 = 11.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActId);
			}
			if (ActTypeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActType);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
					default:
						// Tags other than 8 and 16 are skipped, and the loop stops when ReadTag
						// returns 0 at the end of input.
						input.SkipLastField();
						break;
					case 8: {
						ActId = input.ReadInt32();
						ActIdFlag_=true;
						break;
					}
					case 16: {
						ActType = input.ReadInt32();
						ActTypeFlag_=true;
						break;
					}
				}
			}
		}
	}

}
#endregion
