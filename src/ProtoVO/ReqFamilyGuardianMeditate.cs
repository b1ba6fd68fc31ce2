/*
 * Protobuf message with ConfigId and AttrId as int32 fields 1 and 2 and a bool Perfect at field 3.
 * Each field is tracked by a public flag that its setter raises. WriteTo and CalculateSize include
 * exactly the flagged fields in field order. MergeFrom restores values and flags from tags 8, 16
 * and 24.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class ReqFamilyGuardianMeditate : pb::IMessage {
		private static readonly pb::MessageParser<ReqFamilyGuardianMeditate> _parser = new pb::MessageParser<ReqFamilyGuardianMeditate>(() => new ReqFamilyGuardianMeditate());
		public static pb::MessageParser<ReqFamilyGuardianMeditate> Parser { get { return _parser; } }

		public bool ConfigIdFlag_;
		private int configId_;
		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}
		public bool AttrIdFlag_;
		private int attrId_;
		public int AttrId {
			get { return attrId_; }
			set {
				attrId_ = value;
				AttrIdFlag_ = true;
			}
		}
		public bool PerfectFlag_;
		private bool perfect_;
		public bool Perfect {
			get { return perfect_; }
			set {
				perfect_ = value;
				PerfectFlag_ = true;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (ConfigIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (AttrIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(AttrId);
			}
			// Perfect set to false is still written as tag 24 followed by a zero byte, since
			// presence comes from the flag alone.
			if (PerfectFlag_) {
				output.WriteRawTag(24);
				output.WriteBool(Perfect);
			}
		}

		/// <summary>
		/// Example: ConfigId 10, AttrId 2 and Perfect true give (1 + 1) + (1 + 1) + (1 + 1) = 6
		/// bytes.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (ConfigIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (AttrIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrId);
			}
			if (PerfectFlag_) {
				size += 1 + 1;
			}
			return size;
		}

		/// <summary>
		/// Fields missing from the input leave their flags unchanged, so a reused instance can
		/// still output values from before the merge.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}
					case 16: {
						AttrId = input.ReadInt32();
						AttrIdFlag_ = true;
						break;
					}
					case 24: {
						Perfect = input.ReadBool();
						PerfectFlag_ = true;
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
