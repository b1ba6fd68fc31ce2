/*
 * Holds one int32, Type, as protobuf field 1 and converts it to and from wire bytes. The value is
 * written only after the setter or MergeFrom raises TypeFlag_.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqExtendsPet : IMessage {
		public static MessageParser<ReqExtendsPet> Parser 
		{
			get {return _parser;}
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
			if(TypeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(TypeFlag_) {
				// An unset Type gives size 0. Type 1 gives one tag byte plus one varint byte, 2 in
				// all.
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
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
						Type = input.ReadInt32();
						TypeFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqExtendsPet> _parser = new MessageParser<ReqExtendsPet>(() => new ReqExtendsPet());
	}
}
