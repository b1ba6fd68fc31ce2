/*
 * Represents a protobuf message without fields. It serializes to zero bytes and reports size 0,
 * and on parsing it discards every incoming tag through SkipLastField until the stream is
 * exhausted, so any bytes sent for it are ignored.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class ReqFamilyBossAuctionInfo : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<ReqFamilyBossAuctionInfo> Parser { get { return _parser; } }
		static readonly pb::MessageParser<ReqFamilyBossAuctionInfo> _parser = new pb::MessageParser<ReqFamilyBossAuctionInfo>(() => new ReqFamilyBossAuctionInfo());
		#endregion
		#endregion


#region Constructors
		public ReqFamilyBossAuctionInfo() {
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
