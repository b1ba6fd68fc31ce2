/*
 * Defines five protobuf messages: an empty request and a reply with two int32 values, an int64, a
 * packed int32 list and a list of PBNoviceDayInfo. It also defines two requests with one int32
 * each and a reply with one bool. Setters raise each field's public flag, and so does reading the
 * getter of a list. WriteTo and CalculateSize emit a field only while its flag is set, in the same
 * order, so the counted size matches the output. MergeFrom overwrites scalars, appends to lists
 * and skips tags it does not know.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
#region Messages

public sealed partial class ReqNoviceSevenDay : pb::IMessage {
	private static readonly pb::MessageParser<ReqNoviceSevenDay> _parser = new pb::MessageParser<ReqNoviceSevenDay>(() => new ReqNoviceSevenDay());
	public static pb::MessageParser<ReqNoviceSevenDay> Parser { get { return _parser; } }

	public void WriteTo(pb::CodedOutputStream output) {
	}

	public int CalculateSize() {
		int size = 0;
		return size;
	}

	/// <summary>
	/// Every tag is skipped, so parsing consumes the input and sets nothing.
	/// </summary>
	public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
			}
		}
	}
}

public sealed partial class AckNoviceSevenDay : pb::IMessage {
	private static readonly pb::MessageParser<AckNoviceSevenDay> _parser = new pb::MessageParser<AckNoviceSevenDay>(() => new AckNoviceSevenDay());
	private readonly pbc::RepeatedField<int> gotRewardConfigId_ = new pbc::RepeatedField<int>();
	private readonly pbc::RepeatedField<global::ProtoVO.PBNoviceDayInfo> dayInfos_ = new pbc::RepeatedField<global::ProtoVO.PBNoviceDayInfo>();
	public static pb::MessageParser<AckNoviceSevenDay> Parser { get { return _parser; } }

	/// <summary>
	/// Tag 34 is field 4 with wire type 2, so the ints are written packed: one tag, one length,
	/// then all values as varints. For example, ids 3 and 200 give tag 34, length 3, then 03 and C8
	/// 01.
	/// </summary>
	private static readonly pb::FieldCodec<int> _repeated_gotRewardConfigId_codec
		= pb::FieldCodec.ForInt32(34);
	private static readonly pb::FieldCodec<global::ProtoVO.PBNoviceDayInfo> _repeated_dayInfos_codec
		= pb::FieldCodec.ForMessage(42, global::ProtoVO.PBNoviceDayInfo.Parser);
	public bool CurDayFlag_;
	private int curDay_;
	public int CurDay {
		get { return curDay_; }
		set {
			curDay_ = value;
			CurDayFlag_ = true;
		}
	}

	public bool IntegralFlag_;
	private int integral_;
	public int Integral {
		get { return integral_; }
		set {
			integral_ = value;
			IntegralFlag_ = true;
		}
	}

	public bool LastTimeFlag_;
	private long lastTime_;
	/// <summary>
	/// Written as tag 24 and an int64 varint; a value needing 41 bits, such as 1,700,000,000,000,
	/// takes 6 varint bytes, 7 with the tag.
	/// </summary>
	public long LastTime {
		get { return lastTime_; }
		set {
			lastTime_ = value;
			LastTimeFlag_ = true;
		}
	}

	public bool GotRewardConfigIdFlag_;
	/// <summary>
	/// Reading this getter raises the flag; an empty list writes nothing, while a non-empty one is
	/// written packed under tag 34.
	/// </summary>
	public pbc::RepeatedField<int> GotRewardConfigId {
		get {
			GotRewardConfigIdFlag_ = true; 
			return gotRewardConfigId_; }
	}

	public bool DayInfosFlag_;
	public pbc::RepeatedField<global::ProtoVO.PBNoviceDayInfo> DayInfos {
		get {
			DayInfosFlag_ = true; 
			return dayInfos_; }
	}

	public void WriteTo(pb::CodedOutputStream output) {
		if (CurDayFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(CurDay);
		}
		if (IntegralFlag_) {
			output.WriteRawTag(16);
			output.WriteInt32(Integral);
		}
		if (LastTimeFlag_) {
			output.WriteRawTag(24);
			output.WriteInt64(LastTime);
		}
		if (GotRewardConfigIdFlag_) {
			gotRewardConfigId_.WriteTo(output, _repeated_gotRewardConfigId_codec);
		}
		if (DayInfosFlag_) {
			dayInfos_.WriteTo(output, _repeated_dayInfos_codec);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (CurDayFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurDay);
		}
		if (IntegralFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Integral);
		}
		if (LastTimeFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastTime);
		}
		if (GotRewardConfigIdFlag_) {
			// For the packed form this counts the tag, the length prefix and every value's varint
			// bytes: 5 in the example of ids 3 and 200.
			size += gotRewardConfigId_.CalculateSize(_repeated_gotRewardConfigId_codec);
		}
		if (DayInfosFlag_) {
			size += dayInfos_.CalculateSize(_repeated_dayInfos_codec);
		}
		return size;
	}

	public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
				case 8: {
					// A later occurrence of field 1 in the same input overwrites an earlier one.
					CurDay = input.ReadInt32();
					CurDayFlag_ = true;
					break;
				}
				case 16: {
					Integral = input.ReadInt32();
					IntegralFlag_ = true;
					break;
				}
				case 24: {
					LastTime = input.ReadInt64();
					LastTimeFlag_ = true;
					break;
				}
				// Field 4 is accepted both packed (34) and as separate varints (32).
				// AddEntriesFrom reads either form and appends, so reading handles both encodings
				// while this class always writes packed.
				case 34:
				case 32: {
					gotRewardConfigId_.AddEntriesFrom(input, _repeated_gotRewardConfigId_codec);
					GotRewardConfigIdFlag_ = true;
					break;
				}
				case 42: {
					// Appends one day entry per tag-42 record, in the order received.
					dayInfos_.AddEntriesFrom(input, _repeated_dayInfos_codec);
					DayInfosFlag_ = true;
					break;
				}
			}
		}
	}
}

public sealed partial class ReqGetTaskReward : pb::IMessage {
	private static readonly pb::MessageParser<ReqGetTaskReward> _parser = new pb::MessageParser<ReqGetTaskReward>(() => new ReqGetTaskReward());
	public static pb::MessageParser<ReqGetTaskReward> Parser { get { return _parser; } }

	public bool TaskConfigIdFlag_;
	private int taskConfigId_;
	/// <summary>
	/// The setter raises the flag, so TaskConfigId 0 is still sent as tag 8 and a 0 byte.
	/// </summary>
	public int TaskConfigId {
		get { return taskConfigId_; }
		set {
			taskConfigId_ = value;
			TaskConfigIdFlag_ = true;
		}
	}

	public void WriteTo(pb::CodedOutputStream output) {
		if (TaskConfigIdFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(TaskConfigId);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (TaskConfigIdFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskConfigId);
		}
		return size;
	}

	public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					// Only field 1 is read; any other tag is skipped.
					input.SkipLastField();
					break;
				case 8: {
					TaskConfigId = input.ReadInt32();
					TaskConfigIdFlag_ = true;
					break;
				}
			}
		}
	}
}

public sealed partial class ReqGetIntegralReward : pb::IMessage {
	private static readonly pb::MessageParser<ReqGetIntegralReward> _parser = new pb::MessageParser<ReqGetIntegralReward>(() => new ReqGetIntegralReward());
	public static pb::MessageParser<ReqGetIntegralReward> Parser { get { return _parser; } }

	public bool IntegralConfigIdFlag_;
	private int integralConfigId_;
	public int IntegralConfigId {
		get { return integralConfigId_; }
		set {
			integralConfigId_ = value;
			IntegralConfigIdFlag_ = true;
		}
	}

	public void WriteTo(pb::CodedOutputStream output) {
		if (IntegralConfigIdFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(IntegralConfigId);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (IntegralConfigIdFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(IntegralConfigId);
		}
		return size;
	}

	public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
				case 8: {
					IntegralConfigId = input.ReadInt32();
					IntegralConfigIdFlag_ = true;
					break;
				}
			}
		}
	}
}

public sealed partial class AckIsOpenNoviceSevenDay : pb::IMessage {
	private static readonly pb::MessageParser<AckIsOpenNoviceSevenDay> _parser = new pb::MessageParser<AckIsOpenNoviceSevenDay>(() => new AckIsOpenNoviceSevenDay());
	public static pb::MessageParser<AckIsOpenNoviceSevenDay> Parser { get { return _parser; } }

	public bool IsOpenFlag_;
	private bool isOpen_;
	public bool IsOpen {
		get { return isOpen_; }
		set {
			isOpen_ = value;
			IsOpenFlag_ = true;
		}
	}

	public void WriteTo(pb::CodedOutputStream output) {
		if (IsOpenFlag_) {
			output.WriteRawTag(8);
			output.WriteBool(IsOpen);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (IsOpenFlag_) {
			// One tag byte and one bool byte; false is still sent, as 0, while the flag is set.
			size += 1 + 1;
		}
		return size;
	}

	public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
				case 8: {
					// Any nonzero varint reads as true.
					IsOpen = input.ReadBool();
					IsOpenFlag_ = true;
					break;
				}
			}
		}
	}
}

#endregion
}
