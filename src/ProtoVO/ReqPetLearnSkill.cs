/*
 * Holds a pet id, a skill id and an index as int32 fields 1, 2 and 3, and converts them to and
 * from protobuf wire format. Assigning a property raises its public flag, and only flagged fields
 * are sized and written, so an index of 0 is still sent once it has been set. MergeFrom reads
 * until ReadTag returns 0 and skips any tag it does not know.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqPetLearnSkill : IMessage {
		public static MessageParser<ReqPetLearnSkill> Parser 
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
		public bool SkillIdFlag_;
		private int skillId_;
		public int SkillId
		{
			get { return skillId_; }
			set {
				skillId_ = value;
				SkillIdFlag_ = true;
			}
		}
		public bool IndexFlag_;
		private int index_;
		public int Index
		{
			get { return index_; }
			set {
				index_ = value;
				IndexFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			if(PetIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			if(SkillIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(SkillId);
			}
			if(IndexFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(Index);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(PetIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
			}
			if(SkillIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(SkillId);
			}
			if(IndexFlag_) {
				// A negative Index is sign-extended to 10 varint bytes, so Index -1 adds 11 to the
				// size.
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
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
						SkillId = input.ReadInt32();
						SkillIdFlag_ = true;
						break;
					}
					case 24: {
						// If tag 24 appears twice, the second value overwrites the first.
						Index = input.ReadInt32();
						IndexFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqPetLearnSkill> _parser = new MessageParser<ReqPetLearnSkill>(() => new ReqPetLearnSkill());
	}
}
