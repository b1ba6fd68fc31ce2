/*
 * Holds a pet id, an op and an op parameter as int32 fields 1 to 3, plus a list of KeyValueMap
 * entries as field 4, and converts them to and from protobuf wire format. Scalar setters raise
 * their public flags, and the Stone getter raises StoneFlag_ on any access. WriteTo and
 * CalculateSize read the same flags, so the size always matches the bytes written. MergeFrom
 * appends list entries instead of replacing them.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqPetMelt : IMessage {
		public static MessageParser<ReqPetMelt> Parser 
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
		public bool OpFlag_;
		private int op_;
		public int Op
		{
			get { return op_; }
			set {
				op_ = value;
				OpFlag_ = true;
			}
		}
		public bool OpParamFlag_;
		private int opParam_;
		public int OpParam
		{
			get { return opParam_; }
			set {
				opParam_ = value;
				OpParamFlag_ = true;
			}
		}
		private readonly RepeatedField<KeyValueMap> stone_ = new RepeatedField<KeyValueMap>();
		public bool StoneFlag_;
		public RepeatedField<KeyValueMap> Stone
		{
			// Callers fill the list through this getter, so reading it is enough to mark it for
			// output.
			get { StoneFlag_ = true; return stone_; }
		}

		public void WriteTo(CodedOutputStream output) {
			if(PetIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			if(OpFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Op);
			}
			if(OpParamFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(OpParam);
			}
			if(StoneFlag_) {
				stone_.WriteTo(output, _repeated_stone_codec);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(PetIdFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(PetId);
			}
			if(OpFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Op);
			}
			if(OpParamFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(OpParam);
			}
			if(StoneFlag_) {
				size += stone_.CalculateSize(_repeated_stone_codec);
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
						Op = input.ReadInt32();
						OpFlag_ = true;
						break;
					}
					case 24: {
						OpParam = input.ReadInt32();
						OpParamFlag_ = true;
						break;
					}
					case 34: {
						stone_.AddEntriesFrom(input, _repeated_stone_codec);
						StoneFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqPetMelt> _parser = new MessageParser<ReqPetMelt>(() => new ReqPetMelt());
		/// <summary>
		/// Tag 34 is field 4 with the length-delimited wire type. Each KeyValueMap is written as
		/// tag, then length, then its bytes.
		/// </summary>
		private static readonly FieldCodec<KeyValueMap> _repeated_stone_codec = FieldCodec.ForMessage(34, KeyValueMap.Parser);
	}
}
