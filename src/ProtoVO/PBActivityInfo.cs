/*
 * Represents one activity record of thirteen protobuf fields: int32 fields 1 to 4, a RewardInfo
 * list at field 5, int64 fields 6 and 7, four strings at fields 8 to 11, a nested
 * PBDaysRechargeActivityInfo at field 12 and a bool at field 13. Each field has a public presence
 * flag, raised by its setter (or, for the list, its getter) and by MergeFrom. WriteTo emits
 * flagged fields in ascending field number, and CalculateSize sums the same flagged fields so a
 * caller can size a buffer before writing. MergeFrom reads tags until the stream ends, keeping the
 * last value for scalars and appending list entries.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {

	public sealed class PBActivityInfo : pb::IMessage {
		private static readonly pb::MessageParser<global::ProtoVO.PBActivityInfo> _parser = new pb::MessageParser<global::ProtoVO.PBActivityInfo>(() => new global::ProtoVO.PBActivityInfo());
		private readonly pbc::RepeatedField<global::ProtoVO.RewardInfo> rewards_ = new pbc::RepeatedField<global::ProtoVO.RewardInfo>();
		/// <summary>
		/// 42 is field 5 with the length-delimited wire type, the form each embedded RewardInfo
		/// takes.
		/// </summary>
		private static readonly pb::FieldCodec<global::ProtoVO.RewardInfo> _repeated_rewards_codec
			= pb::FieldCodec.ForMessage(42, global::ProtoVO.RewardInfo.Parser);
		/// <summary>
		/// The strings start empty rather than null, and their setters reject null, so WriteString
		/// and ComputeStringSize always receive a string.
		/// </summary>
		private string extend1_ = "";
		private string extend2_ = "";
		private string extend3_ = "";
		private string extend4_ = "";

		public bool ConfigIdFlag_;
		private int configId_;
		public bool ActivityTypeFlag_;
		private int activityType_;
		public bool ProcessFlag_;
		private int process_;
		public bool RewardStateFlag_;
		private int rewardState_;
		public bool RewardsFlag_;
		public bool StartTimeFlag_;
		private long startTime_;
		public bool EndTimeFlag_;
		private long endTime_;
		public bool Extend1Flag_;
		public bool Extend2Flag_;
		public bool Extend3Flag_;
		public bool Extend4Flag_;
		public bool IsShowFlag_;
		private bool isShow_;
		public bool DaysRechargeActivityInfoFlag_;
		/// <summary>
		/// Stays null until it is assigned through the setter or until MergeFrom meets tag 98 and
		/// creates it.
		/// </summary>
		private global::ProtoVO.PBDaysRechargeActivityInfo daysRechargeActivityInfo_;
		public static pb::MessageParser<global::ProtoVO.PBActivityInfo> Parser { get { return _parser; } }

		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
				ConfigIdFlag_=true;
			}
		}

		public int ActivityType {
			get { return activityType_; }
			set {
				activityType_ = value;
				ActivityTypeFlag_=true;
			}
		}

		public int Process {
			get { return process_; }
			set {
				process_ = value;
				ProcessFlag_=true;
			}
		}

		public int RewardState {
			get { return rewardState_; }
			set {
				rewardState_ = value;
				RewardStateFlag_=true;
			}
		}

		public pbc::RepeatedField<global::ProtoVO.RewardInfo> Rewards {
			get {  RewardsFlag_=true;  return rewards_; }
		}

		public long StartTime {
			get { return startTime_; }
			set {
				startTime_ = value;
				StartTimeFlag_=true;
			}
		}

		public long EndTime {
			get { return endTime_; }
			set {
				endTime_ = value;
				EndTimeFlag_=true;
			}
		}

		public string Extend1 {
			get { return extend1_; }
			set {
				// CheckNotNull throws ArgumentNullException for null before any assignment, so the
				// old value and flag stay unchanged.
				extend1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				Extend1Flag_=true;
			}
		}

		public string Extend2 {
			get { return extend2_; }
			set {
				extend2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				Extend2Flag_=true;
			}
		}

		public string Extend3 {
			get { return extend3_; }
			set {
				extend3_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				Extend3Flag_=true;
			}
		}

		public string Extend4 {
			get { return extend4_; }
			set {
				extend4_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				Extend4Flag_=true;
			}
		}

		public bool IsShow {
			get { return isShow_; }
			set {
				isShow_ = value;
				IsShowFlag_=true;
			}
		}

		public global::ProtoVO.PBDaysRechargeActivityInfo DaysRechargeActivityInfo {
			get { return daysRechargeActivityInfo_; }
			set {
				daysRechargeActivityInfo_ = value;
				DaysRechargeActivityInfoFlag_=true;
			}
		}


		public void WriteTo(pb::CodedOutputStream output) {
			if (ConfigIdFlag_) {
				// A tag byte is the field number shifted left three bits plus the wire type: 8 is
				// field 1 as a varint, 16 is field 2, and 104 is field 13.
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (ActivityTypeFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(ActivityType);
			}
			if (ProcessFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(Process);
			}
			if (RewardStateFlag_) {
				output.WriteRawTag(32);
				output.WriteInt32(RewardState);
			}
			if (RewardsFlag_) {
				rewards_.WriteTo(output, _repeated_rewards_codec);
			}
			if (StartTimeFlag_) {
				// 48 and 56 are fields 6 and 7 as varints; a negative int64 is encoded in ten
				// bytes.
				output.WriteRawTag(48);
				output.WriteInt64(StartTime);
			}
			if (EndTimeFlag_) {
				output.WriteRawTag(56);
				output.WriteInt64(EndTime);
			}
			if (Extend1Flag_) {
				// 66, 74, 82 and 90 are fields 8 to 11 with wire type 2: a length prefix followed
				// by the UTF-8 bytes.
				output.WriteRawTag(66);
				output.WriteString(Extend1);
			}
			if (Extend2Flag_) {
				output.WriteRawTag(74);
				output.WriteString(Extend2);
			}
			if (Extend3Flag_) {
				output.WriteRawTag(82);
				output.WriteString(Extend3);
			}
			if (Extend4Flag_) {
				output.WriteRawTag(90);
				output.WriteString(Extend4);
			}
			// Field 12 is written before field 13 to keep ascending field order. CalculateSize
			// adds the two the other way round, which gives the same sum.
			if (DaysRechargeActivityInfoFlag_) {
				output.WriteRawTag(98);
				output.WriteMessage(DaysRechargeActivityInfo);
			}
			if (IsShowFlag_) {
				output.WriteRawTag(104);
				output.WriteBool(IsShow);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ConfigIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (ActivityTypeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityType);
			}
			if (ProcessFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Process);
			}
			if (RewardStateFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardState);
			}
			if (RewardsFlag_) {
				size += rewards_.CalculateSize(_repeated_rewards_codec);
			}
			if (StartTimeFlag_) {
				// A value of 1,000,000,000 lies between 2^28 and 2^35, so its varint takes five
				// 7-bit groups and the field costs 1 + 5 = 6 bytes.
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
			}
			if (EndTimeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
			}
			if (Extend1Flag_) {
				// ComputeStringSize counts the length prefix and the UTF-8 bytes: "abc" gives 1 +
				// 3 = 4, so 5 bytes with the tag.
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Extend1);
			}
			if (Extend2Flag_) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Extend2);
			}
			if (Extend3Flag_) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Extend3);
			}
			if (Extend4Flag_) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Extend4);
			}
			if (IsShowFlag_) {
				size += 1 + 1;
			}
			if (DaysRechargeActivityInfoFlag_) {
				// ComputeMessageSize adds the nested message's CalculateSize to the varint size of
				// that length.
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(DaysRechargeActivityInfo);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
					default:
						// Unread tags are skipped and discarded, so they do not survive a later
						// WriteTo.
						input.SkipLastField();
						break;
					case 8: {
						ConfigId = input.ReadInt32();
						ConfigIdFlag_=true;
						break;
					}
					case 16: {
						ActivityType = input.ReadInt32();
						ActivityTypeFlag_=true;
						break;
					}
					case 24: {
						Process = input.ReadInt32();
						ProcessFlag_=true;
						break;
					}
					case 32: {
						RewardState = input.ReadInt32();
						RewardStateFlag_=true;
						break;
					}
					case 42: {
					

						// RewardInfo entries are appended, so merging into an instance that
						// already holds rewards keeps them.
						rewards_.AddEntriesFrom(input, _repeated_rewards_codec);

						RewardsFlag_ = true;
						break;
					}
					case 48: {
						StartTime = input.ReadInt64();
						StartTimeFlag_=true;
						break;
					}
					case 56: {
						EndTime = input.ReadInt64();
						EndTimeFlag_=true;
						break;
					}
					case 66: {
						Extend1 = input.ReadString();
						Extend1Flag_=true;
						break;
					}
					case 74: {
						Extend2 = input.ReadString();
						Extend2Flag_=true;
						break;
					}
					case 82: {
						Extend3 = input.ReadString();
						Extend3Flag_=true;
						break;
					}
					case 90: {
						Extend4 = input.ReadString();
						Extend4Flag_=true;
						break;
					}
					case 98: {
						// An existing nested message is reused, so a second field 12 in the input
						// merges into the first instead of replacing it.
						if (daysRechargeActivityInfo_ == null) {
							daysRechargeActivityInfo_ = new global::ProtoVO.PBDaysRechargeActivityInfo();
						}
						// ReadMessage reads the length prefix and lets the nested MergeFrom
						// consume exactly that many bytes.
						input.ReadMessage(daysRechargeActivityInfo_);
						DaysRechargeActivityInfoFlag_=true;
						break;
					}
					case 104: {
						IsShow = input.ReadBool();
						IsShowFlag_=true;
						break;
					}
				}
			}
		}
	}

}
#endregion
