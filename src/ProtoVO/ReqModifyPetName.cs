/*
 * Holds a pet id (field 1, int32) and a new name (field 2, string) and converts them to and from
 * protobuf wire format. Setters raise a public flag per field, and only flagged fields are sized
 * and written.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqModifyPetName : IMessage {
		public static MessageParser<ReqModifyPetName> Parser 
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
		public bool NewNameFlag_;
		private string newName_ = "";
		public string NewName
		{
			get { return newName_; }
			set {
				// A null name throws here, so newName_ is never null and starts as the empty
				// string.
				newName_ = ProtoPreconditions.CheckNotNull(value, "value");
				NewNameFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			if(PetIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			if(NewNameFlag_) {
				output.WriteRawTag(18);
				output.WriteString(NewName);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(PetIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
			}
			if(NewNameFlag_) {
				// The string is sized as its UTF-8 byte count plus a varint length, so "abc" gives
				// 1 + 1 + 3 = 5 with the tag.
				size += 1 + CodedOutputStream.ComputeStringSize(newName_);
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
					case 18: {
						NewName = input.ReadString();
						NewNameFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqModifyPetName> _parser = new MessageParser<ReqModifyPetName>(() => new ReqModifyPetName());
	}
}
