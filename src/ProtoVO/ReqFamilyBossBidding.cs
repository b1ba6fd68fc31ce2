/*
 * Holds two int32 values, Id as field 1 and Num as field 2, and encodes them as varints under tags
 * 8 and 16. Each setter raises its own flag, and only flagged fields are written or counted, so a
 * request can carry Id alone.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class ReqFamilyBossBidding : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<ReqFamilyBossBidding> Parser { get { return _parser; } }
		static readonly pb::MessageParser<ReqFamilyBossBidding> _parser = new pb::MessageParser<ReqFamilyBossBidding>(() => new ReqFamilyBossBidding());
		public bool IdFlag_ = false;
		int id_ = default;
		#endregion
		public bool NumFlag_ = false;
		int num_ = default;
		#endregion

#region Properties
		public int Id {
			get { return id_; }
			set {
				id_ = value;
				IdFlag_ = true;
			}
		}

		public int Num {
			get { return num_; }
			set {
				num_ = value;
				NumFlag_ = true;
			}
		}

#endregion


#region Constructors
		public ReqFamilyBossBidding() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
			if (IdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}

			if (NumFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Num);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (IdFlag_) {
				// For Id = 5 and Num = 150, Id costs 1 + 1 = 2 and Num costs 1 + 2 = 3 because 150
				// exceeds 127, for a total of 5.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
			}

			if (NumFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
			}

			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				// Unknown tags are skipped; a repeated tag overwrites the earlier value.
				switch (tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Id = input.ReadInt32();
						IdFlag_ = true;
						break;
					}
					case 16: {
						Num = input.ReadInt32();
						NumFlag_ = true;
						break;
					}
				}
			}
		}
#endregion


	}
}
