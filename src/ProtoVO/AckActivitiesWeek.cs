/*
 * Holds a repeated list of PBActivitiesWeekRow messages in protobuf field 1 and converts it to and
 * from wire bytes. WriteTo and CalculateSize both test DatasFlag_, so the reported size matches
 * what is written. MergeFrom raises the flag when rows arrive, and so does every read of Datas, so
 * rows added through that property are serialized.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class AckActivitiesWeek : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.AckActivitiesWeek> _parser = new pb::MessageParser<global::ProtoVO.AckActivitiesWeek>(() => new global::ProtoVO.AckActivitiesWeek());
		private readonly pbc::RepeatedField<global::ProtoVO.PBActivitiesWeekRow> datas_ = new pbc::RepeatedField<global::ProtoVO.PBActivitiesWeekRow>();
		private static readonly pb::FieldCodec<global::ProtoVO.PBActivitiesWeekRow> _repeated_datas_codec
			= pb::FieldCodec.ForMessage(10, global::ProtoVO.PBActivitiesWeekRow.Parser);

		public bool DatasFlag_;
		public static pb::MessageParser<global::ProtoVO.AckActivitiesWeek> Parser { get { return _parser; } }

		public pbc::RepeatedField<global::ProtoVO.PBActivitiesWeekRow> Datas {
			get {  DatasFlag_=true;  return datas_; }
		}


		public void WriteTo(pb::CodedOutputStream output) {
			if (DatasFlag_) {
				datas_.WriteTo(output, _repeated_datas_codec);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (DatasFlag_) {
				size += datas_.CalculateSize(_repeated_datas_codec);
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
					case 10: {
					

						// Rows are appended rather than replacing the list, so merging into an
						// instance that already has rows keeps the old ones.
						datas_.AddEntriesFrom(input, _repeated_datas_codec);

						DatasFlag_ = true;
						break;
					}
				}
			}
		}
	}

}
#endregion
