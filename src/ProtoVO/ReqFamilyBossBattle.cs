/*
 * Carries one int32 Bid as protobuf field 1 under varint tag 8. WriteTo and CalculateSize include
 * it only when BidFlag_ is set, which the setter and MergeFrom do, so an unset Bid produces a
 * zero-byte message.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class ReqFamilyBossBattle : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<ReqFamilyBossBattle> Parser { get { return _parser; } }
		static readonly pb::MessageParser<ReqFamilyBossBattle> _parser = new pb::MessageParser<ReqFamilyBossBattle>(() => new ReqFamilyBossBattle());
		public bool BidFlag_ = false;
		int bid_ = default;
		#endregion
		#endregion

#region Properties
		public int Bid {
			get { return bid_; }
			set {
				bid_ = value;
				BidFlag_ = true;
			}
		}

#endregion


#region Constructors
		public ReqFamilyBossBattle() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
			if (BidFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Bid);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (BidFlag_) {
				// One tag byte plus the varint: Bid = 200 encodes in 2 varint bytes, for a size of
				// 3.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bid);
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
						Bid = input.ReadInt32();
						BidFlag_ = true;
						break;
					}
				}
			}
		}
#endregion


	}
}
