/*
 * Fieldless protobuf message: WriteTo writes nothing, CalculateSize returns 0, and MergeFrom reads
 * and skips any fields it is given until the input ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class ReqFamilyBossInfo : pb::IMessage {
		private static readonly pb::MessageParser<ReqFamilyBossInfo> _parser = new pb::MessageParser<ReqFamilyBossInfo>(() => new ReqFamilyBossInfo());
		public static pb::MessageParser<ReqFamilyBossInfo> Parser { get { return _parser; } }
		public void WriteTo(pb::CodedOutputStream output) {
		}

		public int CalculateSize() {
			int size = 0;
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				// Every tag lands here because no field numbers are recognised, so the instance
				// never changes.
				input.SkipLastField();
			}
		}

	}

}

#endregion Designer generated code
