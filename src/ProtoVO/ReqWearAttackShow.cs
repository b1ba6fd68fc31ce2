/*
 * Holds a pet id as field 1 and a show id as field 2, both int32, and converts them to and from
 * protobuf wire format. WriteTo and CalculateSize check the same flags in the same order, so the
 * size matches the bytes written. A field whose flag was never raised adds nothing.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqWearAttackShow : IMessage {
		public static MessageParser<ReqWearAttackShow> Parser 
		{
			get {return _parser;}
		}
			
		public bool PetIdFlag_;
		private int petId_;
		public int PetId
		{
			get { return petId_; }
			set {
				petId_ = value;
				PetIdFlag_ = true;
			}
		}
		public bool ShowIdFlag_;
		private int showId_;
		public int ShowId
		{
			get { return showId_; }
			set {
				showId_ = value;
				ShowIdFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			if(PetIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			if(ShowIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(ShowId);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(PetIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
			}
			if(ShowIdFlag_) {
				// Tag 16 takes one byte, so ShowId 20 adds one varint byte for 2 in all, while an
				// unset ShowId adds 0.
				size += 1 + CodedOutputStream.ComputeInt32Size(ShowId);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						PetId = input.ReadInt32();
						PetIdFlag_ = true;
						break;
					}
					case 16: {
						ShowId = input.ReadInt32();
						ShowIdFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqWearAttackShow> _parser = new MessageParser<ReqWearAttackShow>(() => new ReqWearAttackShow());
	}
}
