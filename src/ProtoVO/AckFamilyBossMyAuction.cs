/*
 * Carries an int64 EndCD as field 1 and a repeated PBFamilyBossAuctionItme list as field 2,
 * encoding each only when its flag is set. EndCD raises its flag through the setter, while the
 * list raises AuctionListFlag_ whenever its getter is read, so callers add items through
 * AuctionList. Parsing keeps whatever the list already held and appends the new items.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO
{
	public sealed class AckFamilyBossMyAuction : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<AckFamilyBossMyAuction> Parser { get { return _parser; } }
		static readonly pb::MessageParser<AckFamilyBossMyAuction> _parser = new pb::MessageParser<AckFamilyBossMyAuction>(() => new AckFamilyBossMyAuction());
		public bool EndCDFlag_ = false;
		long endCD_ = default;
		#endregion
		/// <summary>
		/// Tag 18 is field 2 with length-delimited wire type ((2 &lt;&lt; 3) | 2), unlike the tag
		/// 26 used for the same item type in AckFamilyBossAuctionInfo.
		/// </summary>
		static readonly pb::FieldCodec<global::ProtoVO.PBFamilyBossAuctionItme> _repeated_auctionList_codec
            = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBFamilyBossAuctionItme.Parser);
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

		readonly pbc::RepeatedField<global::ProtoVO.PBFamilyBossAuctionItme> auctionList_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyBossAuctionItme>();
		public pbc::RepeatedField<global::ProtoVO.PBFamilyBossAuctionItme> AuctionList {
			get { AuctionListFlag_ = true; return auctionList_; }
		}

#endregion


#region Constructors
		public AckFamilyBossMyAuction() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
			if (EndCDFlag_) {
				output.WriteRawTag(8);
				output.WriteInt64(EndCD);
			}

			if (AuctionListFlag_) {
				auctionList_.WriteTo(output, _repeated_auctionList_codec);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (EndCDFlag_) {
				// EndCD is int64, so negative values and large positives take up to 10 varint
				// bytes; EndCD = 0 gives 1 + 1 = 2.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndCD);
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
					case 18: {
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
