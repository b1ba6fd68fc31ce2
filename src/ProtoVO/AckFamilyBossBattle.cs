/*
 * Wraps a single int32 Code as protobuf field 1, read and written through the varint tag 8. Code
 * is emitted only after its setter or MergeFrom has raised CodeFlag_, so a response with Code set
 * to 0 still carries it.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class AckFamilyBossBattle : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<AckFamilyBossBattle> Parser { get { return _parser; } }
		static readonly pb::MessageParser<AckFamilyBossBattle> _parser = new pb::MessageParser<AckFamilyBossBattle>(() => new AckFamilyBossBattle());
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
		public AckFamilyBossBattle() {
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
				// Tag byte plus varint: Code = 1 gives 2 bytes, while any negative Code takes 10
				// varint bytes, giving 11.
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
