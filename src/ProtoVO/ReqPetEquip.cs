/*
 * Holds three int32 fields, a pet id, a position and an item id, numbered 1 to 3, and encodes or
 * decodes them as protobuf varints. Each setter raises the field's public flag, and WriteTo and
 * CalculateSize include only flagged fields. MergeFrom raises the flag for every field it reads.
 * WriteTo writes fields in number order, while MergeFrom accepts them in any order and skips
 * unknown tags.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqPetEquip : IMessage {
		public static MessageParser<ReqPetEquip> Parser 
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
		public bool PosFlag_;
		private int pos_;
		public int Pos
		{
			get { return pos_; }
			set {
				pos_ = value;
				PosFlag_ = true;
			}
		}
		public bool ItemIdFlag_;
		private int itemId_;
		public int ItemId
		{
			get { return itemId_; }
			set {
				itemId_ = value;
				ItemIdFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			if(PetIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			if(PosFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Pos);
			}
			if(ItemIdFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(ItemId);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(PetIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
			}
			if(PosFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Pos);
			}
			// Tag 24 (field 3, varint) is one byte. ItemId 1001 needs a 2-byte varint, so it adds
			// 3.
			if(ItemIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(ItemId);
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
						Pos = input.ReadInt32();
						PosFlag_ = true;
						break;
					}
					case 24: {
						ItemId = input.ReadInt32();
						ItemIdFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqPetEquip> _parser = new MessageParser<ReqPetEquip>(() => new ReqPetEquip());
	}
}
