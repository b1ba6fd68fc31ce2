/*
 * Defines a message with no fields: WriteTo emits nothing and CalculateSize returns 0, so an
 * instance encodes to zero bytes. MergeFrom still walks the input until ReadTag returns 0,
 * skipping whatever fields it finds.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class ReqSign : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.ReqSign> _parser = new pb::MessageParser<global::ProtoVO.ReqSign>(() => new global::ProtoVO.ReqSign());

		public static pb::MessageParser<global::ProtoVO.ReqSign> Parser { get { return _parser; } }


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
						input.SkipLastField();
						break;
				}
			}
		}
	}

}
#endregion
