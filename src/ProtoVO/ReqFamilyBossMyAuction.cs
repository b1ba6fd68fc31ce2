/*
 * Implements a protobuf message with no fields, so serialization yields zero bytes and
 * CalculateSize returns 0. MergeFrom still loops over the input, skipping each tag, which lets it
 * accept payloads that carry fields it does not define.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class ReqFamilyBossMyAuction : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<ReqFamilyBossMyAuction> Parser { get { return _parser; } }
		static readonly pb::MessageParser<ReqFamilyBossMyAuction> _parser = new pb::MessageParser<ReqFamilyBossMyAuction>(() => new ReqFamilyBossMyAuction());
		#endregion
		#endregion


#region Constructors
		public ReqFamilyBossMyAuction() {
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
