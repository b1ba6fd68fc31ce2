/*
 * Serializes three scalar fields in fields 1 to 3 (two int32 values and a bool), a packed int32
 * list in field 4 and a list of PBSignInfo messages in field 5. Setters, list getters and
 * MergeFrom each raise the field's public flag. WriteTo and CalculateSize include a field only
 * when its flag is true, so the two stay in step.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class AckSignInfo : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.AckSignInfo> _parser = new pb::MessageParser<global::ProtoVO.AckSignInfo>(() => new global::ProtoVO.AckSignInfo());
		private readonly pbc::RepeatedField<int> continuousRewardIds_ = new pbc::RepeatedField<int>();
		/// <summary>
		/// 34 is field 4 with the length-delimited wire type, so the codec writes the ints as one
		/// packed block.
		/// </summary>
		private static readonly pb::FieldCodec<int> _repeated_continuousRewardIds_codec
			= pb::FieldCodec.ForInt32(34);
		private readonly pbc::RepeatedField<global::ProtoVO.PBSignInfo> signInfo_ = new pbc::RepeatedField<global::ProtoVO.PBSignInfo>();
		private static readonly pb::FieldCodec<global::ProtoVO.PBSignInfo> _repeated_signInfo_codec
			= pb::FieldCodec.ForMessage(42, global::ProtoVO.PBSignInfo.Parser);

		/// <summary>
		/// Each public Flag_ field marks its value as present. Clearing one by hand keeps the value
		/// in memory but drops it from WriteTo and CalculateSize.
		/// </summary>
		public bool SignDayFlag_;
		private int signDay_;
		public bool ContinuousDayFlag_;
		private int continuousDay_;
		public bool CanSignFlag_;
		private bool canSign_;
		public bool ContinuousRewardIdsFlag_;
		public bool SignInfoFlag_;
		public static pb::MessageParser<global::ProtoVO.AckSignInfo> Parser { get { return _parser; } }

		public int SignDay {
			get { return signDay_; }
			set {
				signDay_ = value;
				SignDayFlag_=true;
			}
		}

		public int ContinuousDay {
			get { return continuousDay_; }
			set {
				continuousDay_ = value;
				ContinuousDayFlag_=true;
			}
		}

		public bool CanSign {
			get { return canSign_; }
			set {
				canSign_ = value;
				CanSignFlag_=true;
			}
		}

		public pbc::RepeatedField<int> ContinuousRewardIds {
			get {  ContinuousRewardIdsFlag_=true;  return continuousRewardIds_; }
		}

		public pbc::RepeatedField<global::ProtoVO.PBSignInfo> SignInfo {
			get {  SignInfoFlag_=true;  return signInfo_; }
		}


		public void WriteTo(pb::CodedOutputStream output) {
			if (SignDayFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(SignDay);
			}
			if (ContinuousDayFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(ContinuousDay);
			}
			if (CanSignFlag_) {
				output.WriteRawTag(24);
				output.WriteBool(CanSign);
			}
			if (ContinuousRewardIdsFlag_) {
				continuousRewardIds_.WriteTo(output, _repeated_continuousRewardIds_codec);
			}
			if (SignInfoFlag_) {
				signInfo_.WriteTo(output, _repeated_signInfo_codec);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (SignDayFlag_) {
				// The size is the tag byte plus the varint length of the value: SignDay 5 gives 1
				// + 1 = 2 bytes, 300 gives 1 + 2 = 3, and a negative value takes 1 + 10 = 11.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(SignDay);
			}
			if (ContinuousDayFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContinuousDay);
			}
			if (CanSignFlag_) {
				// One tag byte plus one byte, because a bool is encoded as the varint 0 or 1.
				size += 1 + 1;
			}
			if (ContinuousRewardIdsFlag_) {
				size += continuousRewardIds_.CalculateSize(_repeated_continuousRewardIds_codec);
			}
			if (SignInfoFlag_) {
				size += signInfo_.CalculateSize(_repeated_signInfo_codec);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
					default:
						// Unknown tags are skipped and not stored, so they are lost if the message
						// is written again.
						input.SkipLastField();
						break;
					case 8: {
						// If a scalar tag occurs again, the new value overwrites the earlier one,
						// so the last value read wins.
						SignDay = input.ReadInt32();
						SignDayFlag_=true;
						break;
					}
					case 16: {
						ContinuousDay = input.ReadInt32();
						ContinuousDayFlag_=true;
						break;
					}
					case 24: {
						CanSign = input.ReadBool();
						CanSignFlag_=true;
						break;
					}
					// Case 34 reads a packed block and case 32 a single unpacked varint for field
					// 4. AddEntriesFrom handles both, based on the last tag read.
					case 34:
					case 32: {
					

						continuousRewardIds_.AddEntriesFrom(input, _repeated_continuousRewardIds_codec);

						ContinuousRewardIdsFlag_ = true;
						break;
					}
					case 42: {
					

						signInfo_.AddEntriesFrom(input, _repeated_signInfo_codec);

						SignInfoFlag_ = true;
						break;
					}
				}
			}
		}
	}

}
#endregion
