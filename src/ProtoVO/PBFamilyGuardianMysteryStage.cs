/*
 * Encodes six optional int32 values as protobuf fields 1 through 6, each paired with a public
 * presence flag that its setter raises. WriteTo emits the fields in field-number order, but only
 * those whose flags are raised. CalculateSize sums the same fields by the same rule, and MergeFrom
 * fills them from a stream while skipping unknown tags. A value set to zero is still written once
 * its flag is up.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class PBFamilyGuardianMysteryStage : pb::IMessage {
		private static readonly pb::MessageParser<PBFamilyGuardianMysteryStage> _parser = new pb::MessageParser<PBFamilyGuardianMysteryStage>(() => new PBFamilyGuardianMysteryStage());
		public static pb::MessageParser<PBFamilyGuardianMysteryStage> Parser { get { return _parser; } }

		/// <summary>
		/// Public, so callers can clear it to drop Level from the output without resetting the
		/// stored value.
		/// </summary>
		public bool LevelFlag_;
		private int level_;
		public int Level {
			get { return level_; }
			set {
				level_ = value;
				LevelFlag_ = true;
			}
		}
		public bool TotalValueFlag_;
		private int totalValue_;
		public int TotalValue {
			get { return totalValue_; }
			set {
				totalValue_ = value;
				TotalValueFlag_ = true;
			}
		}
		public bool MysteryCountFlag_;
		private int mysteryCount_;
		public int MysteryCount {
			get { return mysteryCount_; }
			set {
				mysteryCount_ = value;
				MysteryCountFlag_ = true;
			}
		}
		public bool PerfectCountFlag_;
		private int perfectCount_;
		public int PerfectCount {
			get { return perfectCount_; }
			set {
				perfectCount_ = value;
				PerfectCountFlag_ = true;
			}
		}
		public bool AlreadyPerfectCountFlag_;
		private int alreadyPerfectCount_;
		public int AlreadyPerfectCount {
			get { return alreadyPerfectCount_; }
			set {
				alreadyPerfectCount_ = value;
				AlreadyPerfectCountFlag_ = true;
			}
		}
		public bool CurrPerfectValueFlag_;
		private int currPerfectValue_;
		public int CurrPerfectValue {
			get { return currPerfectValue_; }
			set {
				currPerfectValue_ = value;
				CurrPerfectValueFlag_ = true;
			}
		}

		/// <summary>
		/// Each tag is the field number shifted left three bits with wire type 0, so field 6 gives
		/// 6 &lt;&lt; 3 = 48.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (LevelFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Level);
			}
			if (TotalValueFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(TotalValue);
			}
			if (MysteryCountFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(MysteryCount);
			}
			if (PerfectCountFlag_) {
				output.WriteRawTag(32);
				output.WriteInt32(PerfectCount);
			}
			if (AlreadyPerfectCountFlag_) {
				output.WriteRawTag(40);
				output.WriteInt32(AlreadyPerfectCount);
			}
			if (CurrPerfectValueFlag_) {
				output.WriteRawTag(48);
				output.WriteInt32(CurrPerfectValue);
			}
		}

		/// <summary>
		/// Must equal the bytes WriteTo produces for the same flags. For example, with Level 5 and
		/// TotalValue 200 set and the rest unset, the size is (1 + 1) + (1 + 2) = 5.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (LevelFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
			}
			if (TotalValueFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalValue);
			}
			if (MysteryCountFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(MysteryCount);
			}
			if (PerfectCountFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(PerfectCount);
			}
			if (AlreadyPerfectCountFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(AlreadyPerfectCount);
			}
			if (CurrPerfectValueFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrPerfectValue);
			}
			return size;
		}

		/// <summary>
		/// Reads until ReadTag returns 0 at the end of input. A field seen twice keeps its last
		/// value, and flags for fields absent from the input keep whatever state they already had.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Unrecognised fields are consumed and dropped, so WriteTo never
						// reproduces them.
						input.SkipLastField();
						break;
					case 8: {
						Level = input.ReadInt32();
						LevelFlag_ = true;
						break;
					}
					case 16: {
						TotalValue = input.ReadInt32();
						TotalValueFlag_ = true;
						break;
					}
					case 24: {
						MysteryCount = input.ReadInt32();
						MysteryCountFlag_ = true;
						break;
					}
					case 32: {
						PerfectCount = input.ReadInt32();
						PerfectCountFlag_ = true;
						break;
					}
					case 40: {
						AlreadyPerfectCount = input.ReadInt32();
						AlreadyPerfectCountFlag_ = true;
						break;
					}
					case 48: {
						CurrPerfectValue = input.ReadInt32();
						CurrPerfectValueFlag_ = true;
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
