/*
 * Encodes ConfigId as int32 field 1 and Extend1 as int32 field 2. Each is written only when its
 * flag has been set by the setter or by MergeFrom. Extend1 here is an integer at tag 16, unlike
 * the string Extend1 of PBActivityInfo at tag 66, so the two do not share an encoding.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class ReqActivityTakeReward : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.ReqActivityTakeReward> _parser = new pb::MessageParser<global::ProtoVO.ReqActivityTakeReward>(() => new global::ProtoVO.ReqActivityTakeReward());

		public bool ConfigIdFlag_;
		private int configId_;
		public bool Extend1Flag_;
		private int extend1_;
		public static pb::MessageParser<global::ProtoVO.ReqActivityTakeReward> Parser { get { return _parser; } }

		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
				ConfigIdFlag_=true;
			}
		}

		public int Extend1 {
			get { return extend1_; }
			set {
				extend1_ = value;
				Extend1Flag_=true;
			}
		}


		public void WriteTo(pb::CodedOutputStream output) {
			if (ConfigIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (Extend1Flag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Extend1);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ConfigIdFlag_) {
				// ComputeInt32Size gives the varint length: 127 fits in one byte and 128 needs
				// two, so ConfigId 128 costs 1 + 2 = 3 bytes.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (Extend1Flag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Extend1);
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
						// If a tag occurs more than once, only the last value read is kept.
						ConfigId = input.ReadInt32();
						ConfigIdFlag_=true;
						break;
					}
					case 16: {
						Extend1 = input.ReadInt32();
						Extend1Flag_=true;
						break;
					}
				}
			}
		}
	}

}
#endregion
