/*
 * Carries a repeated int32 list in protobuf field 1 and reads or writes it. The list is written
 * only when ActsFlag_ has been set, either by MergeFrom or by reading Acts.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class AckDelActivity : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.AckDelActivity> _parser = new pb::MessageParser<global::ProtoVO.AckDelActivity>(() => new global::ProtoVO.AckDelActivity());
		private readonly pbc::RepeatedField<int> acts_ = new pbc::RepeatedField<int>();
		private static readonly pb::FieldCodec<int> _repeated_acts_codec
			= pb::FieldCodec.ForInt32(10);

		public bool ActsFlag_;
		public static pb::MessageParser<global::ProtoVO.AckDelActivity> Parser { get { return _parser; } }

		public pbc::RepeatedField<int> Acts {
			get {  ActsFlag_=true;  return acts_; }
		}


		public void WriteTo(pb::CodedOutputStream output) {
			if (ActsFlag_) {
				acts_.WriteTo(output, _repeated_acts_codec);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ActsFlag_) {
				size += acts_.CalculateSize(_repeated_acts_codec);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
					default:
						input.SkipLastField();
						break;
					// Tag 10 is field 1 as one length-delimited packed block, and tag 8 is a
					// single varint. AddEntriesFrom accepts either form, while WriteTo writes the
					// packed form given by the codec's tag 10.
					case 10:
					case 8: {
					

						acts_.AddEntriesFrom(input, _repeated_acts_codec);

						ActsFlag_ = true;
						break;
					}
				}
			}
		}
	}

}
#endregion
