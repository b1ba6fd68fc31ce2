/*
 * Encodes one int32 Code as protobuf field 1 (tag 8, varint) and reads it back, writing it only
 * once CodeFlag_ is true. The flag is public, so clearing it leaves Code out of later output
 * without erasing the stored value.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class AckFamilyBossBuyBuff : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<AckFamilyBossBuyBuff> Parser { get { return _parser; } }
		static readonly pb::MessageParser<AckFamilyBossBuyBuff> _parser = new pb::MessageParser<AckFamilyBossBuyBuff>(() => new AckFamilyBossBuyBuff());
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
		public AckFamilyBossBuyBuff() {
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
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					default:
						input.SkipLastField();
						break;
					// Assigning through the Code property raises CodeFlag_ as well, so a Code of 0
					// read from the stream is written again on re-serialization.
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
