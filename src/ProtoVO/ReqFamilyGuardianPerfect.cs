/*
 * Protobuf message with three optional int32 fields: ConfigId at 1, AttrId at 2 and Level at 3.
 * Setters raise per-field public flags. WriteTo and CalculateSize both skip unflagged fields, so
 * their byte counts agree. MergeFrom reads tags 8, 16 and 24 into the properties and skips every
 * other tag.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class ReqFamilyGuardianPerfect : pb::IMessage {
		private static readonly pb::MessageParser<ReqFamilyGuardianPerfect> _parser = new pb::MessageParser<ReqFamilyGuardianPerfect>(() => new ReqFamilyGuardianPerfect());
		public static pb::MessageParser<ReqFamilyGuardianPerfect> Parser { get { return _parser; } }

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
		public bool LevelFlag_;
		private int level_;
		public int Level {
			get { return level_; }
			set {
				level_ = value;
				LevelFlag_ = true;
			}
		}

		/// <summary>
		/// Tags are written in ascending field order. Tag 24 is field 3 shifted left three bits
		/// with varint wire type 0.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (ConfigIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (AttrIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(AttrId);
			}
			if (LevelFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(Level);
			}
		}

		/// <summary>
		/// Example: ConfigId 128 needs a two-byte varint, so with only that flag up the size is 1 +
		/// 2 = 3.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (ConfigIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (AttrIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrId);
			}
			if (LevelFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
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
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}
					case 16: {
						AttrId = input.ReadInt32();
						AttrIdFlag_ = true;
						break;
					}
					// Level is read as an int32 and replaces any earlier value on this instance.
					case 24: {
						Level = input.ReadInt32();
						LevelFlag_ = true;
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
