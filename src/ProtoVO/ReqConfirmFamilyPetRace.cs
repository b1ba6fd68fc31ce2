/*
 * Protobuf message with no fields. It serializes to zero bytes and reports size 0. When parsed, it
 * consumes and discards every field in the input until ReadTag returns 0 at the end.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class ReqConfirmFamilyPetRace : pb::IMessage {
		private static readonly pb::MessageParser<ReqConfirmFamilyPetRace> _parser = new pb::MessageParser<ReqConfirmFamilyPetRace>(() => new ReqConfirmFamilyPetRace());
		public static pb::MessageParser<ReqConfirmFamilyPetRace> Parser { get { return _parser; } }
		public void WriteTo(pb::CodedOutputStream output) {
		}

		public int CalculateSize() {
			int size = 0;
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				// Skipping each field in turn keeps the stream position correct even when the
				// sender includes fields.
				input.SkipLastField();
			}
		}

	}

}

#endregion Designer generated code
