/*
 * Models a protobuf message with six fields: int32 TrId, Bid and Blood (fields 1 to 3), a repeated
 * list of PBFamilyBossHurtRank entries (field 4), a single PBFamilyBossHurtRank Me (field 5) and
 * an int64 Cd (field 6). Every field has a public flag, raised by its setter or, for the list, by
 * its getter. WriteTo and CalculateSize emit only flagged fields, in ascending field order.
 * MergeFrom overwrites scalars, appends list entries and merges into an existing Me instead of
 * replacing it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO
{
	public sealed class AckFamilyBossInfo : pb::IMessage {

		#region Static variables
		public bool TrIdFlag_ = false;
		int trId_ = default;
		#region Parse
		public static pb::MessageParser<AckFamilyBossInfo> Parser { get { return _parser; } }
		static readonly pb::MessageParser<AckFamilyBossInfo> _parser = new pb::MessageParser<AckFamilyBossInfo>(() => new AckFamilyBossInfo());
		public bool BidFlag_ = false;
		int bid_ = default;
		#endregion
		public bool BloodFlag_ = false;
		int blood_ = default;
		/// <summary>
		/// Tag 34 is field 4, length-delimited; each rank entry gets its own tag and length prefix.
		/// </summary>
		static readonly pb::FieldCodec<global::ProtoVO.PBFamilyBossHurtRank> _repeated_rankList_codec
            = pb::FieldCodec.ForMessage(34, global::ProtoVO.PBFamilyBossHurtRank.Parser);
		public bool RankListFlag_ = false;
		public bool MeFlag_ = false;
		global::ProtoVO.PBFamilyBossHurtRank me_ = default;
		public bool CdFlag_ = false;
		long cd_ = default;
		#endregion

#region Properties
		public int TrId {
			get { return trId_; }
			set {
				trId_ = value;
				TrIdFlag_ = true;
			}
		}

		public int Bid {
			get { return bid_; }
			set {
				bid_ = value;
				BidFlag_ = true;
			}
		}

		public int Blood {
			get { return blood_; }
			set {
				blood_ = value;
				BloodFlag_ = true;
			}
		}

		readonly pbc::RepeatedField<global::ProtoVO.PBFamilyBossHurtRank> rankList_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyBossHurtRank>();
		public pbc::RepeatedField<global::ProtoVO.PBFamilyBossHurtRank> RankList {
			get { RankListFlag_ = true; return rankList_; }
		}

		public global::ProtoVO.PBFamilyBossHurtRank Me {
			get { return me_; }
			set {
				me_ = value;
				MeFlag_ = true;
			}
		}

		public long Cd {
			get { return cd_; }
			set {
				cd_ = value;
				CdFlag_ = true;
			}
		}

#endregion


#region Constructors
		public AckFamilyBossInfo() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
			if (TrIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(TrId);
			}

			if (BidFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Bid);
			}

			if (BloodFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(Blood);
			}

			if (RankListFlag_) {
				rankList_.WriteTo(output, _repeated_rankList_codec);
			}

			if (MeFlag_) {
				// Tag 42 is field 5, length-delimited: WriteMessage puts Me's size before its
				// bytes.
				output.WriteRawTag(42);
				output.WriteMessage(Me);
			}

			if (CdFlag_) {
				// Tag 48 is field 6 with varint wire type ((6 << 3) | 0).
				output.WriteRawTag(48);
				output.WriteInt64(Cd);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (TrIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(TrId);
			}

			if (BidFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bid);
			}

			if (BloodFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Blood);
			}

			if (RankListFlag_) {
				size += rankList_.CalculateSize(_repeated_rankList_codec);
			}

			if (MeFlag_) {
				// ComputeMessageSize counts the length prefix and Me's own CalculateSize; if Me
				// encodes to 20 bytes, the field costs 1 + 1 + 20 = 22.
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(Me);
			}

			if (CdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(Cd);
			}

			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						TrId = input.ReadInt32();
						TrIdFlag_ = true;
						break;
					}
					case 16: {
						Bid = input.ReadInt32();
						BidFlag_ = true;
						break;
					}
					case 24: {
						Blood = input.ReadInt32();
						BloodFlag_ = true;
						break;
					}
					case 34: {
						rankList_.AddEntriesFrom(input, _repeated_rankList_codec);
						RankListFlag_ = true;
						break;
					}
					case 42: {
						// A second field 5 in the stream, or an Me set before merging, is merged
						// into the existing object rather than replaced, as protobuf does for
						// embedded messages.
						if (me_ == null) {
							me_ = new global::ProtoVO.PBFamilyBossHurtRank();
						}
						input.ReadMessage(me_);
						MeFlag_ = true;
						break;
					}
					case 48: {
						Cd = input.ReadInt64();
						CdFlag_ = true;
						break;
					}
				}
			}
		}
#endregion


	}
}
