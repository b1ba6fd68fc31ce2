/*
 * Holds one int32 pet id, one nested PBPetBack and a list of PBPetBack, and moves them to and from
 * protobuf wire format. Each field has a public flag that marks it as present. Setters and
 * MergeFrom raise the flag, and WriteTo and CalculateSize emit only flagged fields, in field
 * order. The static Parser creates empty instances for MessageParser, which then fills them
 * through MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class AckPetMelt : IMessage {
		public static MessageParser<AckPetMelt> Parser 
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
		public bool NormalBackFlag_;
		private PBPetBack normalBack_;
		public PBPetBack NormalBack
		{
			get { return normalBack_; }
			set {
				normalBack_ = value;
				NormalBackFlag_ = true;
			}
		}
		private readonly RepeatedField<PBPetBack> tenBack_ = new RepeatedField<PBPetBack>();
		public bool TenBackFlag_;
		public RepeatedField<PBPetBack> TenBack
		{
			// Just reading this list raises TenBackFlag_. An empty list still writes no bytes,
			// because each entry carries its own tag.
			get { TenBackFlag_ = true; return tenBack_; }
		}

		public void WriteTo(CodedOutputStream output) {
			if(PetIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			if(NormalBackFlag_) {
				output.WriteRawTag(18);
				output.WriteMessage(NormalBack);
			}
			if(TenBackFlag_) {
				tenBack_.WriteTo(output, _repeated_tenBack_codec);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(PetIdFlag_) {
				// Tag 8 (field 1, varint) takes one byte. PetId 300 needs a 2-byte varint, 3 bytes
				// in all, and any negative value needs 10.
				size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
			}
			if(NormalBackFlag_) {
				size += 1 + CodedOutputStream.ComputeMessageSize(NormalBack);
			}
			if(TenBackFlag_) {
				size += tenBack_.CalculateSize(_repeated_tenBack_codec);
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
						if(normalBack_==null) {
							normalBack_ = new PBPetBack();
						}
						input.ReadMessage(normalBack_);
						NormalBackFlag_ = true;
						break;
					}
					case 26: {
						tenBack_.AddEntriesFrom(input, _repeated_tenBack_codec);
						TenBackFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<AckPetMelt> _parser = new MessageParser<AckPetMelt>(() => new AckPetMelt());
		private static readonly FieldCodec<PBPetBack> _repeated_tenBack_codec = FieldCodec.ForMessage(26, PBPetBack.Parser);
	}
}
