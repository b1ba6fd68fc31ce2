/*
 * Moves a repeated list of PBActivityInfo messages, stored as protobuf field 1, between an object
 * and wire bytes. Output depends on InfosFlag_: WriteTo and CalculateSize skip the list when it is
 * false. Both MergeFrom and the Infos getter set the flag, so a caller who only fills the list
 * through Infos still gets it written.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class AckActivityInfo : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.AckActivityInfo> _parser = new pb::MessageParser<global::ProtoVO.AckActivityInfo>(() => new global::ProtoVO.AckActivityInfo());
		private readonly pbc::RepeatedField<global::ProtoVO.PBActivityInfo> infos_ = new pbc::RepeatedField<global::ProtoVO.PBActivityInfo>();
		/// <summary>
		/// Tag 10 is field number 1 shifted left three bits plus wire type 2, the length-delimited
		/// form that each embedded message uses.
		/// </summary>
		private static readonly pb::FieldCodec<global::ProtoVO.PBActivityInfo> _repeated_infos_codec
			= pb::FieldCodec.ForMessage(10, global::ProtoVO.PBActivityInfo.Parser);

		public bool InfosFlag_;
		public static pb::MessageParser<global::ProtoVO.AckActivityInfo> Parser { get { return _parser; } }

		public pbc::RepeatedField<global::ProtoVO.PBActivityInfo> Infos {
			get {  InfosFlag_=true;  return infos_; }
		}


		public void WriteTo(pb::CodedOutputStream output) {
			if (InfosFlag_) {
				infos_.WriteTo(output, _repeated_infos_codec);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (InfosFlag_) {
				size += infos_.CalculateSize(_repeated_infos_codec);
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
					

						infos_.AddEntriesFrom(input, _repeated_infos_codec);

						InfosFlag_ = true;
						break;
					}
				}
			}
		}
	}

}
#endregion
