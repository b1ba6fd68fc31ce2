/*
 * Protobuf message without fields: it writes no bytes and reports a size of 0. MergeFrom drains
 * the input by skipping each tag until ReadTag returns 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class ReqFamilyPetRaceList : pb::IMessage {
		private static readonly pb::MessageParser<ReqFamilyPetRaceList> _parser = new pb::MessageParser<ReqFamilyPetRaceList>(() => new ReqFamilyPetRaceList());
		public static pb::MessageParser<ReqFamilyPetRaceList> Parser { get { return _parser; } }
		public void WriteTo(pb::CodedOutputStream output) {
		}

		public int CalculateSize() {
			int size = 0;
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				// No tag is recognised, so every field is skipped and nothing is stored.
				input.SkipLastField();
			}
		}

	}

}

#endregion Designer generated code
