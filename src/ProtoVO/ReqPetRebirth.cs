/*
 * Holds a pet id as field 1 and MmId as field 2, both int32, and encodes or decodes them as
 * protobuf varints. A field reaches the wire only once its public flag is raised, by its setter or
 * by MergeFrom. Unknown tags met while merging are skipped.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqPetRebirth : IMessage {
		public static MessageParser<ReqPetRebirth> Parser 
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
		public bool MmIdFlag_;
		private int mmId_;
		public int MmId
		{
			get { return mmId_; }
			set {
				mmId_ = value;
				MmIdFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			if(PetIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			if(MmIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(MmId);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(PetIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
			}
			if(MmIdFlag_) {
				// Tag 16 is one byte. MmId 127 fits in one varint byte and 128 needs two, giving 2
				// or 3 bytes.
				size += 1 + CodedOutputStream.ComputeInt32Size(MmId);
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
						MmId = input.ReadInt32();
						MmIdFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqPetRebirth> _parser = new MessageParser<ReqPetRebirth>(() => new ReqPetRebirth());
	}
}
