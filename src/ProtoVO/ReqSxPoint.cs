/*
 * Protobuf request with six optional int32 fields numbered 1 to 6 (SxUsed, Status, Earth, Water,
 * Wind and Fire), each guarded by its own presence flag. WriteTo emits the flagged fields in
 * field-number order, and CalculateSize adds up the sizes of the same fields. MergeFrom fills them
 * through the setters, so parsed fields are flagged. Fields left unset are omitted rather than
 * sent as 0.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class ReqSxPoint : IMessage {
		public static MessageParser<ReqSxPoint> Parser 
		{
			get {return _parser;}
		}
			
		public bool SxUsedFlag_;
		private int sxUsed_;
		public int SxUsed
		{
			get { return sxUsed_; }
			set {
				sxUsed_ = value;
				SxUsedFlag_ = true;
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
		public bool EarthFlag_;
		private int earth_;
		public int Earth
		{
			get { return earth_; }
			set {
				earth_ = value;
				EarthFlag_ = true;
			}
		}
		public bool WaterFlag_;
		private int water_;
		public int Water
		{
			get { return water_; }
			set {
				water_ = value;
				WaterFlag_ = true;
			}
		}
		public bool WindFlag_;
		private int wind_;
		public int Wind
		{
			get { return wind_; }
			set {
				wind_ = value;
				WindFlag_ = true;
			}
		}
		public bool FireFlag_;
		private int fire_;
		public int Fire
		{
			get { return fire_; }
			set {
				fire_ = value;
				FireFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			// Each tag is the field number shifted left three bits, with wire type 0 for varint:
			// 8, 16, 24, 32, 40 and 48 for fields 1 to 6, each fitting in one byte.
			if(SxUsedFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(SxUsed);
			}
			if(StatusFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Status);
			}
			if(EarthFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(Earth);
			}
			if(WaterFlag_) {
				output.WriteRawTag(32);
				output.WriteInt32(Water);
			}
			if(WindFlag_) {
				output.WriteRawTag(40);
				output.WriteInt32(Wind);
			}
			if(FireFlag_) {
				output.WriteRawTag(48);
				output.WriteInt32(Fire);
			}
		}
		public int CalculateSize() {
			int size = 0;
			// Example: all six set to values under 128 give 6 × 2 = 12 bytes; a negative value
			// raises its own entry to 11.
			if(SxUsedFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(SxUsed);
			}
			if(StatusFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Status);
			}
			if(EarthFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Earth);
			}
			if(WaterFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Water);
			}
			if(WindFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Wind);
			}
			if(FireFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Fire);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			// Tags that arrive out of order or repeated are both handled: each case just assigns,
			// so a later occurrence overwrites an earlier one.
			while((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						SxUsed = input.ReadInt32();
						break;
					}
					case 16: {
						Status = input.ReadInt32();
						break;
					}
					case 24: {
						Earth = input.ReadInt32();
						break;
					}
					case 32: {
						Water = input.ReadInt32();
						break;
					}
					case 40: {
						Wind = input.ReadInt32();
						break;
					}
					case 48: {
						Fire = input.ReadInt32();
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<ReqSxPoint> _parser = new MessageParser<ReqSxPoint>(() => new ReqSxPoint());
	}
}
