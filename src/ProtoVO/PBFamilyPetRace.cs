/*
 * Describes one entry as five optional protobuf fields: two int32 values, two bools and an int64
 * at field 5. Each setter raises a matching public flag, and only flagged fields reach WriteTo and
 * CalculateSize. As a result, false and zero are still sent when explicitly set. MergeFrom maps
 * tags 8 to 40 back onto the properties and skips the rest.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class PBFamilyPetRace : pb::IMessage {
		private static readonly pb::MessageParser<PBFamilyPetRace> _parser = new pb::MessageParser<PBFamilyPetRace>(() => new PBFamilyPetRace());
		public static pb::MessageParser<PBFamilyPetRace> Parser { get { return _parser; } }

		public bool ConfigIdFlag_;
		private int configId_;
		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}
		public bool HamletGridFlag_;
		private bool hamletGrid_;
		public bool HamletGrid {
			get { return hamletGrid_; }
			set {
				hamletGrid_ = value;
				HamletGridFlag_ = true;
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
		public bool UnavailableFlag_;
		private bool unavailable_;
		public bool Unavailable {
			get { return unavailable_; }
			set {
				unavailable_ = value;
				UnavailableFlag_ = true;
			}
		}
		public bool EndTimeFlag_;
		private long endTime_;
		public long EndTime {
			get { return endTime_; }
			set {
				endTime_ = value;
				EndTimeFlag_ = true;
			}
		}

		/// <summary>
		/// Fields are written in order of field numbers 1 to 5. Reordering them would still parse
		/// but would change the byte output.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (ConfigIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (HamletGridFlag_) {
				output.WriteRawTag(16);
				output.WriteBool(HamletGrid);
			}
			if (GridIdFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(GridId);
			}
			if (UnavailableFlag_) {
				output.WriteRawTag(32);
				output.WriteBool(Unavailable);
			}
			if (EndTimeFlag_) {
				output.WriteRawTag(40);
				output.WriteInt64(EndTime);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ConfigIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			// A bool encodes as a single varint byte, so the tag plus the value always totals 2
			// bytes.
			if (HamletGridFlag_) {
				size += 1 + 1;
			}
			if (GridIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
			}
			if (UnavailableFlag_) {
				size += 1 + 1;
			}
			// An int64 varint takes 1 to 10 bytes, and a negative EndTime always uses 10.
			if (EndTimeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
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
						HamletGrid = input.ReadBool();
						HamletGridFlag_ = true;
						break;
					}
					case 24: {
						GridId = input.ReadInt32();
						GridIdFlag_ = true;
						break;
					}
					case 32: {
						Unavailable = input.ReadBool();
						UnavailableFlag_ = true;
						break;
					}
					// Tag 40 is field 5 with the varint wire type, read back as a signed 64-bit
					// value.
					case 40: {
						EndTime = input.ReadInt64();
						EndTimeFlag_ = true;
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
