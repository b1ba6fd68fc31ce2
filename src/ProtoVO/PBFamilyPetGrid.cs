/*
 * Protobuf message with two optional int32 fields, ConfigId at field 1 and GridId at field 2. Each
 * field is sent only when its flag has been raised, either by the setter or by parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class PBFamilyPetGrid : pb::IMessage {
		private static readonly pb::MessageParser<PBFamilyPetGrid> _parser = new pb::MessageParser<PBFamilyPetGrid>(() => new PBFamilyPetGrid());
		public static pb::MessageParser<PBFamilyPetGrid> Parser { get { return _parser; } }

		public bool ConfigIdFlag_;
		private int configId_;
		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}
		public bool GridIdFlag_;
		private int gridId_;
		public int GridId {
			get { return gridId_; }
			set {
				gridId_ = value;
				GridIdFlag_ = true;
			}
		}

		/// <summary>
		/// ConfigId is written before GridId. A grid with both flags down serializes to zero bytes.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (ConfigIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (GridIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(GridId);
			}
		}

		/// <summary>
		/// Example: ConfigId 1001 and GridId 3 give (1 + 2) + (1 + 1) = 5 bytes.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (ConfigIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (GridIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
			}
			return size;
		}

		/// <summary>
		/// Tags other than 8 and 16 are skipped, and a repeated tag overwrites the earlier value.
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
						GridId = input.ReadInt32();
						GridIdFlag_ = true;
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
