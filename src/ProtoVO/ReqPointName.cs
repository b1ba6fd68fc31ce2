/*
 * Protobuf request holding an int32 index as field 1 and a string name as field 2, each serialized
 * only once set. The string is a length-delimited field, which is why its tag is 18 rather than
 * 16.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqPointName : IMessage {
		public static MessageParser<ReqPointName> Parser 
		{
			get {return _parser;}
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
		public bool PointNameFlag_;
		private string pointName_ = "";
		public string PointName
		{
			get { return pointName_; }
			set {
				// A null name throws here before the flag changes, so a failed assignment leaves
				// the previous value and flag as they were.
				pointName_ = ProtoPreconditions.CheckNotNull(value, "value");
				PointNameFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			if(IndexFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Index);
			}
			if(PointNameFlag_) {
				output.WriteRawTag(18);
				output.WriteString(PointName);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(IndexFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			}
			if(PointNameFlag_) {
				// ComputeStringSize counts the length prefix plus the UTF-8 bytes, so the name
				// "ab" adds 1 tag + 1 length + 2 bytes = 4.
				size += 1 + CodedOutputStream.ComputeStringSize(PointName);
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
						Index = input.ReadInt32();
						break;
					}
					case 18: {
						PointName = input.ReadString();
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqPointName> _parser = new MessageParser<ReqPointName>(() => new ReqPointName());
	}
}
