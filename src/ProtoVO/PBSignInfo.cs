/*
 * Holds two int32 values, ConfigId at field 1 and State at field 2. Each has a presence flag set
 * by its setter and by MergeFrom. WriteTo and CalculateSize skip unflagged fields, so a flagged
 * zero is still written, while an untouched zero costs no bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class PBSignInfo : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.PBSignInfo> _parser = new pb::MessageParser<global::ProtoVO.PBSignInfo>(() => new global::ProtoVO.PBSignInfo());

		public bool ConfigIdFlag_;
		private int configId_;
		public bool StateFlag_;
		private int state_;
		public static pb::MessageParser<global::ProtoVO.PBSignInfo> Parser { get { return _parser; } }

		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
				ConfigIdFlag_=true;
			}
		}

		public int State {
			get { return state_; }
			set {
				state_ = value;
				StateFlag_=true;
			}
		}


		public void WriteTo(pb::CodedOutputStream output) {
			if (ConfigIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (StateFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(State);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ConfigIdFlag_) {
				// Each field costs one tag byte plus its varint: ConfigId 1001 needs two 7-bit
				// groups, giving 1 + 2 = 3 bytes.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (StateFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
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
						// If field 1 appears twice in the input, the second value overwrites the
						// first.
						ConfigId = input.ReadInt32();
						ConfigIdFlag_=true;
						break;
					}
					case 16: {
						State = input.ReadInt32();
						StateFlag_=true;
						break;
					}
				}
			}
		}
	}

}
#endregion
