/*
 * Carries an int64 EndCD (field 1), an int32 Total (field 2) and a repeated list of
 * PBFamilyBossAuctionItme messages (field 3), serializing each only when its flag is set. Scalar
 * setters raise their flags. The list has no setter, and merely reading AuctionList raises
 * AuctionListFlag_, so callers fill it in place. MergeFrom overwrites scalars and appends list
 * entries, so merging two payloads concatenates their items.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO
{
	public sealed class AckFamilyBossAuctionInfo : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<AckFamilyBossAuctionInfo> Parser { get { return _parser; } }
		static readonly pb::MessageParser<AckFamilyBossAuctionInfo> _parser = new pb::MessageParser<AckFamilyBossAuctionInfo>(() => new AckFamilyBossAuctionInfo());
		public bool EndCDFlag_ = false;
		long endCD_ = default;
		#endregion
		public bool TotalFlag_ = false;
		int total_ = default;
		/// <summary>
		/// Tag 26 is field 3 with length-delimited wire type ((3 &lt;&lt; 3) | 2). The codec writes
		/// one such tag and length prefix per element and parses elements through the item type's
		/// Parser.
		/// </summary>
		static readonly pb::FieldCodec<global::ProtoVO.PBFamilyBossAuctionItme> _repeated_auctionList_codec
            = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBFamilyBossAuctionItme.Parser);
		public bool AuctionListFlag_ = false;
		#endregion

#region Properties
		public long EndCD {
			get { return endCD_; }
			set {
				endCD_ = value;
				EndCDFlag_ = true;
			}
		}

		public int Total {
			get { return total_; }
			set {
				total_ = value;
				TotalFlag_ = true;
			}
		}

		readonly pbc::RepeatedField<global::ProtoVO.PBFamilyBossAuctionItme> auctionList_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyBossAuctionItme>();
		public pbc::RepeatedField<global::ProtoVO.PBFamilyBossAuctionItme> AuctionList {
			// Any read, even a count check, sets the flag; an empty list still contributes no
			// bytes in WriteTo or CalculateSize.
			get { AuctionListFlag_ = true; return auctionList_; }
		}

#endregion


#region Constructors
		public AckFamilyBossAuctionInfo() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
			if (EndCDFlag_) {
				output.WriteRawTag(8);
				output.WriteInt64(EndCD);
			}

			if (TotalFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Total);
			}

			if (AuctionListFlag_) {
				auctionList_.WriteTo(output, _repeated_auctionList_codec);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (EndCDFlag_) {
				// One tag byte plus the varint length; for example, EndCD = 1000 needs 2 varint
				// bytes, giving 3.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndCD);
			}

			if (TotalFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Total);
			}

			if (AuctionListFlag_) {
				size += auctionList_.CalculateSize(_repeated_auctionList_codec);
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
						EndCD = input.ReadInt64();
						EndCDFlag_ = true;
						break;
					}
					case 16: {
						Total = input.ReadInt32();
						TotalFlag_ = true;
						break;
					}
					case 26: {
						auctionList_.AddEntriesFrom(input, _repeated_auctionList_codec);
						AuctionListFlag_ = true;
						break;
					}
				}
			}
		}
#endregion


	}
}
