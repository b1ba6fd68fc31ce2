/*
 * Holds a repeated list of PBFamilyPetRace entries at field 1, each encoded as a length-delimited
 * submessage through a shared codec. Any read of FamilyPetSeats marks the list for output.
 * MergeFrom appends every incoming entry to that same list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class AckFamilyPetRaceList : pb::IMessage {
		private static readonly pb::MessageParser<AckFamilyPetRaceList> _parser = new pb::MessageParser<AckFamilyPetRaceList>(() => new AckFamilyPetRaceList());
		private readonly pbc::RepeatedField<PBFamilyPetRace> familyPetSeats_ = new pbc::RepeatedField<PBFamilyPetRace>();
		public static pb::MessageParser<AckFamilyPetRaceList> Parser { get { return _parser; } }
		public bool FamilyPetSeatsFlag_;
		/// <summary>
		/// Reading this property sets the flag even if the list is never changed. An empty list
		/// still adds no bytes to the output.
		/// </summary>
		public pbc::RepeatedField<PBFamilyPetRace> FamilyPetSeats {
			get {
				FamilyPetSeatsFlag_ = true;
				return familyPetSeats_;
			}
		}
		/// <summary>
		/// Tag 10 is field 1 with the length-delimited wire type. WriteTo and CalculateSize both
		/// use this codec, so their sizes agree.
		/// </summary>
		private static readonly pb::FieldCodec<PBFamilyPetRace> _repeated_familyPetSeats_codec = pb::FieldCodec.ForMessage(10, PBFamilyPetRace.Parser);

		public void WriteTo(pb::CodedOutputStream output) {
			if (FamilyPetSeatsFlag_) {
				familyPetSeats_.WriteTo(output, _repeated_familyPetSeats_codec);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (FamilyPetSeatsFlag_) {
				size += familyPetSeats_.CalculateSize(_repeated_familyPetSeats_codec);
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
						// Appends, so merging two inputs into one instance concatenates their
						// entries rather than replacing them.
						familyPetSeats_.AddEntriesFrom(input, _repeated_familyPetSeats_codec);
						FamilyPetSeatsFlag_ = true;
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
