/*
 * Sends a repeated list of PBFamilyPetGrid submessages at field 1. The Grids getter raises
 * GridsFlag_ on any access. The codec writes each grid as tag 10 plus a length prefix, and
 * MergeFrom appends parsed grids to the list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class ReqFamilyPetRace : pb::IMessage {
		private static readonly pb::MessageParser<ReqFamilyPetRace> _parser = new pb::MessageParser<ReqFamilyPetRace>(() => new ReqFamilyPetRace());
		private readonly pbc::RepeatedField<PBFamilyPetGrid> grids_ = new pbc::RepeatedField<PBFamilyPetGrid>();
		public static pb::MessageParser<ReqFamilyPetRace> Parser { get { return _parser; } }
		public bool GridsFlag_;
		/// <summary>
		/// Raising the flag here means any grid added through this getter is always marked for
		/// output.
		/// </summary>
		public pbc::RepeatedField<PBFamilyPetGrid> Grids {
			get {
				GridsFlag_ = true;
				return grids_;
			}
		}
		private static readonly pb::FieldCodec<PBFamilyPetGrid> _repeated_grids_codec = pb::FieldCodec.ForMessage(10, PBFamilyPetGrid.Parser);

		public void WriteTo(pb::CodedOutputStream output) {
			if (GridsFlag_) {
				grids_.WriteTo(output, _repeated_grids_codec);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (GridsFlag_) {
				// Each element adds one tag byte, its length prefix and its own size; an empty
				// list adds 0.
				size += grids_.CalculateSize(_repeated_grids_codec);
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
						grids_.AddEntriesFrom(input, _repeated_grids_codec);
						GridsFlag_ = true;
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
