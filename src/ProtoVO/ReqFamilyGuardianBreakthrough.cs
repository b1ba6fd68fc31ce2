/*
 * Message carrying one optional int32 ConfigId at field 1. The setter raises ConfigIdFlag_, which
 * gates both WriteTo and CalculateSize. MergeFrom reads tag 8 into the property and skips all
 * other tags.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class ReqFamilyGuardianBreakthrough : pb::IMessage {
		private static readonly pb::MessageParser<ReqFamilyGuardianBreakthrough> _parser = new pb::MessageParser<ReqFamilyGuardianBreakthrough>(() => new ReqFamilyGuardianBreakthrough());
		public static pb::MessageParser<ReqFamilyGuardianBreakthrough> Parser { get { return _parser; } }

		public bool ConfigIdFlag_;
		private int configId_;
		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
				ConfigIdFlag_ = true;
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
				// Example: ConfigId 0 with the flag up still costs 1 + 1 = 2 bytes; with the flag
				// down it costs nothing.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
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
						// If the input repeats field 1, the last occurrence wins.
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
