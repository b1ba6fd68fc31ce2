/*
 * Client-to-server request for a player record with no fields: serializing produces no bytes, and
 * parsing reads past any field it finds without storing it.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  C->S 玩家记录 </summary> */
	public sealed class ReqTribePlayerRecord : Google.Protobuf.IMessage {
		private static readonly MessageParser<ReqTribePlayerRecord> _parser = new MessageParser<ReqTribePlayerRecord>(() => new ReqTribePlayerRecord());
		public static MessageParser<ReqTribePlayerRecord> Parser { get { return _parser; } }

		public void WriteTo(CodedOutputStream output) {
		}

		public int CalculateSize() {
			int num = 0;
			return num;
		}

		public void MergeFrom(CodedInputStream input) {
			// The loop still consumes every field, so the stream position ends after this message.
			while(input.ReadTag() != 0u) {
				input.SkipLastField();
			}
		}
	}

} // end namespace ProtoVO
