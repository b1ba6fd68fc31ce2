/*
 * Empty protobuf message whose encoded form is zero bytes. Parsing skips each incoming field in
 * turn and stops when ReadTag returns 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class ReqFamilyBossStatus : pb::IMessage {
		private static readonly pb::MessageParser<ReqFamilyBossStatus> _parser = new pb::MessageParser<ReqFamilyBossStatus>(() => new ReqFamilyBossStatus());
		public static pb::MessageParser<ReqFamilyBossStatus> Parser { get { return _parser; } }
		public void WriteTo(pb::CodedOutputStream output) {
		}

		public int CalculateSize() {
			int size = 0;
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				// Unknown fields are discarded, not kept, so re-serializing still yields zero
				// bytes.
				input.SkipLastField();
			}
		}

	}

}

#endregion Designer generated code
