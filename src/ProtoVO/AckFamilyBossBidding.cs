/*
 * Serializes one int32 Code as protobuf field 1 under tag 8, gated by CodeFlag_, which the Code
 * setter raises. WriteTo and CalculateSize test the same flag, so the size matches the bytes
 * written.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class AckFamilyBossBidding : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<AckFamilyBossBidding> Parser { get { return _parser; } }
		static readonly pb::MessageParser<AckFamilyBossBidding> _parser = new pb::MessageParser<AckFamilyBossBidding>(() => new AckFamilyBossBidding());
		public bool CodeFlag_ = false;
		int code_ = default;
		#endregion
		#endregion

#region Properties
		public int Code {
			get { return code_; }
			set {
				code_ = value;
				CodeFlag_ = true;
			}
		}

#endregion


#region Constructors
		public AckFamilyBossBidding() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
			if (CodeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Code);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (CodeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
			}

			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			// ReadTag yields 0 at end of input, ending the loop; tags other than 8 are skipped, so
			// fields this type does not define do not stop parsing.
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Code = input.ReadInt32();
						CodeFlag_ = true;
						break;
					}
				}
			}
		}
#endregion


	}
}
