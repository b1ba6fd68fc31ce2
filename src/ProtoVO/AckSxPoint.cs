/*
 * Protobuf message whose only field, Code, is int32 field 1, written as a varint after tag 8.
 * CodeFlag_ marks presence, so WriteTo and CalculateSize skip Code until it has been assigned,
 * even if it was assigned 0.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class AckSxPoint : IMessage {
		public static MessageParser<AckSxPoint> Parser 
		{
			get {return _parser;}
		}
			
		public bool CodeFlag_;
		private int code_;
		public int Code
		{
			get { return code_; }
			set {
				code_ = value;
				CodeFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			if(CodeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Code);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(CodeFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Code);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			// Loops until ReadTag returns 0 at end of input; any other field is skipped and
			// dropped, and a repeated tag 8 keeps the last value.
			while((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Code = input.ReadInt32();
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<AckSxPoint> _parser = new MessageParser<AckSxPoint>(() => new AckSxPoint());
	}
}
