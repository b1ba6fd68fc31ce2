/*
 * Client-to-server request for the point ranking with no fields: WriteTo emits no bytes and
 * CalculateSize is 0, so the message body is empty.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  C->S 玩家获取部落积分排行 </summary> */
	public sealed class ReqTribePlayerPointRank : Google.Protobuf.IMessage {
		private static readonly MessageParser<ReqTribePlayerPointRank> _parser = new MessageParser<ReqTribePlayerPointRank>(() => new ReqTribePlayerPointRank());
		public static MessageParser<ReqTribePlayerPointRank> Parser { get { return _parser; } }

		public void WriteTo(CodedOutputStream output) {
		}

		public int CalculateSize() {
			int num = 0;
			return num;
		}

		public void MergeFrom(CodedInputStream input) {
			// Each tag read is skipped together with its value, until ReadTag returns 0 at the end
			// of input.
			while(input.ReadTag() != 0u) {
				input.SkipLastField();
			}
		}
	}

} // end namespace ProtoVO
