/*
 * Defines a protobuf message with no fields: WriteTo emits nothing, CalculateSize returns 0, and
 * MergeFrom reads and skips every field until ReadTag returns 0. Its encoding is therefore zero
 * bytes, and any payload parses into an empty instance.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class ReqFamilyAuctionStatus : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<ReqFamilyAuctionStatus> Parser { get { return _parser; } }
		static readonly pb::MessageParser<ReqFamilyAuctionStatus> _parser = new pb::MessageParser<ReqFamilyAuctionStatus>(() => new ReqFamilyAuctionStatus());
		#endregion
		#endregion


#region Constructors
		public ReqFamilyAuctionStatus() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
		}

		public int CalculateSize() {
			int size = 0;
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					default:
						input.SkipLastField();
						break;
				}
			}
		}
#endregion


	}
}
