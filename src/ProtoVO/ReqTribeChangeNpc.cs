/*
 * Client-to-server request with no fields: it serializes to zero bytes, its size is always 0, and
 * parsing skips every tag it meets until the input ends.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  C->S 部落点攻防发生变化更换NPC </summary> */
	public sealed class ReqTribeChangeNpc : Google.Protobuf.IMessage {
		private static readonly MessageParser<ReqTribeChangeNpc> _parser = new MessageParser<ReqTribeChangeNpc>(() => new ReqTribeChangeNpc());
		public static MessageParser<ReqTribeChangeNpc> Parser { get { return _parser; } }

		public void WriteTo(CodedOutputStream output) {
		}

		public int CalculateSize() {
			int num = 0;
			return num;
		}

		public void MergeFrom(CodedInputStream input) {
			while(input.ReadTag() != 0u) {
				input.SkipLastField();
			}
		}
	}

} // end namespace ProtoVO
