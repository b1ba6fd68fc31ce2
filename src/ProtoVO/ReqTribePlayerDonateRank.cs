/*
 * Empty client-to-server request for the donation ranking; it carries no fields, so WriteTo emits
 * nothing and CalculateSize returns 0.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  C->S 玩家获取部落捐献排行 </summary> */
	public sealed class ReqTribePlayerDonateRank : Google.Protobuf.IMessage {
		private static readonly MessageParser<ReqTribePlayerDonateRank> _parser = new MessageParser<ReqTribePlayerDonateRank>(() => new ReqTribePlayerDonateRank());
		public static MessageParser<ReqTribePlayerDonateRank> Parser { get { return _parser; } }

		public void WriteTo(CodedOutputStream output) {
		}

		public int CalculateSize() {
			int num = 0;
			return num;
		}

		public void MergeFrom(CodedInputStream input) {
			// Any field found in the input is read past and dropped, as there is nothing here to
			// store it in.
			while(input.ReadTag() != 0u) {
				input.SkipLastField();
			}
		}
	}

} // end namespace ProtoVO
