/*
 * Protobuf request with two optional int32 fields, AdUsed as field 1 and Status as field 2, each
 * written only after its property has been set. WriteTo, CalculateSize and MergeFrom share these
 * flags. The computed size must match the bytes written, and parsing sets the flags through the
 * setters.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqAdPoint : IMessage {
		public static MessageParser<ReqAdPoint> Parser 
		{
			get {return _parser;}
		}
			
		public bool AdUsedFlag_;
		private int adUsed_;
		public int AdUsed
		{
			get { return adUsed_; }
			set {
				adUsed_ = value;
				AdUsedFlag_ = true;
			}
		}
		public bool StatusFlag_;
		private int status_;
		public int Status
		{
			get { return status_; }
			set {
				status_ = value;
				StatusFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			if(AdUsedFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(AdUsed);
			}
			if(StatusFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Status);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(AdUsedFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(AdUsed);
			}
			if(StatusFlag_) {
				// With AdUsed 1 and Status 0 both set, the size is 2 + 2 = 4; leaving Status unset
				// gives 2.
				size += 1 + CodedOutputStream.ComputeInt32Size(Status);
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
						AdUsed = input.ReadInt32();
						break;
					}
					case 16: {
						Status = input.ReadInt32();
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqAdPoint> _parser = new MessageParser<ReqAdPoint>(() => new ReqAdPoint());
	}
}
