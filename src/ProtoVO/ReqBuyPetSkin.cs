/*
 * Holds a pet id as field 1 and a shop id as field 2, both int32, and reads or writes them in
 * protobuf wire format. Assigning either property raises its public flag. CalculateSize counts
 * only flagged fields and WriteTo emits only those, so the two methods agree on the bytes.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqBuyPetSkin : IMessage {
		public static MessageParser<ReqBuyPetSkin> Parser 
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
		public bool ShopIdFlag_;
		private int shopId_;
		public int ShopId
		{
			get { return shopId_; }
			set {
				shopId_ = value;
				ShopIdFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			if(PetIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			if(ShopIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(ShopId);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(PetIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
			}
			if(ShopIdFlag_) {
				// Tag 16 is field 2 as a varint and fits in one byte, so ShopId 5 gives 1 + 1 = 2
				// bytes.
				size += 1 + CodedOutputStream.ComputeInt32Size(ShopId);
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
						ShopId = input.ReadInt32();
						ShopIdFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqBuyPetSkin> _parser = new MessageParser<ReqBuyPetSkin>(() => new ReqBuyPetSkin());
	}
}
