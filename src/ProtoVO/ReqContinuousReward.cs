/*
 * Serializes a single int32, ConfigId, as protobuf field 1 with tag 8, written only when
 * ConfigIdFlag_ is set. With the flag clear, the message encodes to zero bytes and CalculateSize
 * returns 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class ReqContinuousReward : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.ReqContinuousReward> _parser = new pb::MessageParser<global::ProtoVO.ReqContinuousReward>(() => new global::ProtoVO.ReqContinuousReward());

		public bool ConfigIdFlag_;
		private int configId_;
		public static pb::MessageParser<global::ProtoVO.ReqContinuousReward> Parser { get { return _parser; } }

		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
				ConfigIdFlag_=true;
			}
		}


		public void WriteTo(pb::CodedOutputStream output) {
			if (ConfigIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ConfigIdFlag_) {
				// A ConfigId of 50 fits in one varint byte, so the field costs 1 + 1 = 2 bytes.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
					default:
						// Any other field is skipped, and if tag 8 repeats, the last value read is
						// kept.
						input.SkipLastField();
						break;
					case 8: {
						ConfigId = input.ReadInt32();
						ConfigIdFlag_=true;
						break;
					}
				}
			}
		}
	}

}
#endregion
