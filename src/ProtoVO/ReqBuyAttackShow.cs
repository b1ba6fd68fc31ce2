/*
 * Holds two int32 values, a pet id as field 1 and a show id as field 2, and encodes or decodes
 * them as protobuf varints. Each setter raises the matching public flag. WriteTo and CalculateSize
 * skip any field whose flag is unset, so a value never assigned stays off the wire, even one that
 * would be zero.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqBuyAttackShow : IMessage {
		public static MessageParser<ReqBuyAttackShow> Parser 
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
				size += 1 + CodedOutputStream.ComputeInt32Size(ShowId);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Unknown tags are skipped, not rejected, and ReadTag returning 0 marks
						// the end of the input.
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
		
		private static readonly MessageParser<ReqBuyAttackShow> _parser = new MessageParser<ReqBuyAttackShow>(() => new ReqBuyAttackShow());
	}
}
