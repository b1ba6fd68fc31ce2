/*
 * Acts as an empty protobuf message whose encoding is zero bytes, since it has no fields to write
 * or measure.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class ReqSignInfo : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.ReqSignInfo> _parser = new pb::MessageParser<global::ProtoVO.ReqSignInfo>(() => new global::ProtoVO.ReqSignInfo());

		public static pb::MessageParser<global::ProtoVO.ReqSignInfo> Parser { get { return _parser; } }


		public void WriteTo(pb::CodedOutputStream output) {
		}

		public int CalculateSize() {
			int size = 0;
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
					default:
						// Every tag is unknown here, so each field is skipped until ReadTag
						// returns 0 at the end of input.
						input.SkipLastField();
						break;
				}
			}
		}
	}

}
#endregion
