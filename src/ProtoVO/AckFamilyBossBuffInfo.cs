/*
 * Holds two repeated int32 lists, FamilyBuffId as field 1 and MeBuffId as field 2, with no scalar
 * fields. The lists are filled through their getters, which also raise the matching flag, and
 * WriteTo and CalculateSize only emit a list whose flag is set. MergeFrom appends incoming values
 * to the existing lists rather than replacing them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO
{
	public sealed class AckFamilyBossBuffInfo : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<AckFamilyBossBuffInfo> Parser { get { return _parser; } }
		static readonly pb::MessageParser<AckFamilyBossBuffInfo> _parser = new pb::MessageParser<AckFamilyBossBuffInfo>(() => new AckFamilyBossBuffInfo());
		/// <summary>
		/// Tag 10 is field 1 with length-delimited wire type, so the list is written packed: one
		/// tag, one byte count, then the varints.
		/// </summary>
		static readonly pb::FieldCodec<int> _repeated_familyBuffId_codec
            = pb::FieldCodec.ForInt32(10);
		readonly pbc::RepeatedField<int> familyBuffId_ = new pbc::RepeatedField<int>();
		public bool FamilyBuffIdFlag_ = false;
		#endregion
		static readonly pb::FieldCodec<int> _repeated_meBuffId_codec
            = pb::FieldCodec.ForInt32(18);
		readonly pbc::RepeatedField<int> meBuffId_ = new pbc::RepeatedField<int>();
		public bool MeBuffIdFlag_ = false;
		#endregion

#region Properties
		public pbc::RepeatedField<int> FamilyBuffId {
			get { FamilyBuffIdFlag_ = true;return familyBuffId_; }
		}

		public pbc::RepeatedField<int> MeBuffId {
			get { MeBuffIdFlag_ = true; return meBuffId_; }
		}

#endregion


#region Constructors
		public AckFamilyBossBuffInfo() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
			if (FamilyBuffIdFlag_) {
				familyBuffId_.WriteTo(output, _repeated_familyBuffId_codec);
			}

			if (MeBuffIdFlag_) {
				meBuffId_.WriteTo(output, _repeated_meBuffId_codec);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (FamilyBuffIdFlag_) {
				size += familyBuffId_.CalculateSize(_repeated_familyBuffId_codec);
			}

			if (MeBuffIdFlag_) {
				size += meBuffId_.CalculateSize(_repeated_meBuffId_codec);
			}

			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					default:
						input.SkipLastField();
						break;
					// Both forms are accepted: tag 8 carries one unpacked varint element and tag
					// 10 a packed run, and AddEntriesFrom handles either; field 2 pairs 16 with 18
					// the same way.
					case 8:
					case 10: {
						familyBuffId_.AddEntriesFrom(input, _repeated_familyBuffId_codec);
						FamilyBuffIdFlag_ = true;
						break;
					}
					case 16:
					case 18: {
						meBuffId_.AddEntriesFrom(input, _repeated_meBuffId_codec);
						MeBuffIdFlag_ = true;
						break;
					}
				}
			}
		}
#endregion


	}
}
