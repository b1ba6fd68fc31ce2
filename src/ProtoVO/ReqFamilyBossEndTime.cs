/*
 * Carries two int32 values, Id as field 1 and BidderId as field 2, and converts them to and from
 * protobuf varints under tags 8 and 16. Setting either property raises its flag. WriteTo and
 * CalculateSize check the same flags in the same order, so the computed size matches the bytes
 * written.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class ReqFamilyBossEndTime : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<ReqFamilyBossEndTime> Parser { get { return _parser; } }
		static readonly pb::MessageParser<ReqFamilyBossEndTime> _parser = new pb::MessageParser<ReqFamilyBossEndTime>(() => new ReqFamilyBossEndTime());
		public bool IdFlag_ = false;
		int id_ = default;
		#endregion
		public bool BidderIdFlag_ = false;
		int bidderId_ = default;
		#endregion

#region Properties
		public int Id {
			get { return id_; }
			set {
				id_ = value;
				IdFlag_ = true;
			}
		}

		public int BidderId {
			get { return bidderId_; }
			set {
				bidderId_ = value;
				BidderIdFlag_ = true;
			}
		}

#endregion


#region Constructors
		public ReqFamilyBossEndTime() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
			if (IdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}

			if (BidderIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(BidderId);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (IdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
			}

			if (BidderIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(BidderId);
			}

			return size;
		}

		/// <summary>
		/// Reads until ReadTag returns 0; later occurrences of a tag replace earlier values, and
		/// other tags are skipped without failing.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Id = input.ReadInt32();
						IdFlag_ = true;
						break;
					}
					case 16: {
						BidderId = input.ReadInt32();
						BidderIdFlag_ = true;
						break;
					}
				}
			}
		}
#endregion


	}
}
