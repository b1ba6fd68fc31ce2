/*
 * Holds a player id as field 1 and a pet id as field 2, both int32, and reads or writes them in
 * protobuf wire format. Each setter raises the matching public flag. WriteTo and CalculateSize
 * emit only flagged fields, so clearing a flag drops that field from the output.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqPetSource : IMessage {
		public static MessageParser<ReqPetSource> Parser 
		{
			get {return _parser;}
		}
			
		public bool PlayerIdFlag_;
		private int playerId_;
		public int PlayerId
		{
			get { return playerId_; }
			set {
				playerId_ = value;
				PlayerIdFlag_ = true;
			}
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

		public void WriteTo(CodedOutputStream output) {
			if(PlayerIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(PlayerId);
			}
			if(PetIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(PetId);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(PlayerIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PlayerId);
			}
			if(PetIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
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
						// Setting through the property keeps the value and its flag together, and
						// a later tag 8 replaces the earlier value.
						PlayerId = input.ReadInt32();
						PlayerIdFlag_ = true;
						break;
					}
					case 16: {
						PetId = input.ReadInt32();
						PetIdFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqPetSource> _parser = new MessageParser<ReqPetSource>(() => new ReqPetSource());
	}
}
