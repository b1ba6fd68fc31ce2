/*
 * Holds a pet id, a skin id and a type as int32 fields 1, 2 and 3, and converts them to and from
 * protobuf wire format. Each setter raises its public flag, and only flagged fields are sized and
 * written, in field order. MergeFrom reads tags until ReadTag returns 0, sets each known field
 * through its property and skips the rest.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqWearPetSkin : IMessage {
		public static MessageParser<ReqWearPetSkin> Parser 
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
		public bool SkinIdFlag_;
		private int skinId_;
		public int SkinId
		{
			get { return skinId_; }
			set {
				skinId_ = value;
				SkinIdFlag_ = true;
			}
		}
		public bool TypeFlag_;
		private int type_;
		public int Type
		{
			get { return type_; }
			set {
				type_ = value;
				TypeFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			if(PetIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			if(SkinIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(SkinId);
			}
			if(TypeFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(Type);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(PetIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
			}
			if(SkinIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(SkinId);
			}
			if(TypeFlag_) {
				// With all three flags set and values 1, 2 and 3, each field takes 2 bytes and the
				// size is 6.
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Skipping lets input that holds fields this type lacks still parse.
						input.SkipLastField();
						break;
					case 8: {
						PetId = input.ReadInt32();
						PetIdFlag_ = true;
						break;
					}
					case 16: {
						SkinId = input.ReadInt32();
						SkinIdFlag_ = true;
						break;
					}
					case 24: {
						Type = input.ReadInt32();
						TypeFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqWearPetSkin> _parser = new MessageParser<ReqWearPetSkin>(() => new ReqWearPetSkin());
	}
}
