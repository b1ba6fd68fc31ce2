/*
 * Defines two protobuf messages. PBNoviceDayInfo carries an int id (field 1), a list of
 * PBNoviceTaskInfo (field 2, tag 18), a bool (field 3) and an int (field 4); each PBNoviceTaskInfo
 * carries two ints and a bool. Every field has a public presence flag that its setter raises.
 * WriteTo and CalculateSize include a field only while its flag is set, checking fields in the
 * same order so the computed size equals the written bytes. MergeFrom overwrites scalars, appends
 * task entries and skips unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
#region Messages

public sealed partial class PBNoviceDayInfo : pb::IMessage {
	private static readonly pb::MessageParser<PBNoviceDayInfo> _parser = new pb::MessageParser<PBNoviceDayInfo>(() => new PBNoviceDayInfo());
	/// <summary>
	/// Owned by this message and never replaced; callers change tasks through the TaskInfos list.
	/// </summary>
	private readonly pbc::RepeatedField<global::ProtoVO.PBNoviceTaskInfo> taskInfos_ = new pbc::RepeatedField<global::ProtoVO.PBNoviceTaskInfo>();
	public static pb::MessageParser<PBNoviceDayInfo> Parser { get { return _parser; } }

	private static readonly pb::FieldCodec<global::ProtoVO.PBNoviceTaskInfo> _repeated_taskInfos_codec
		= pb::FieldCodec.ForMessage(18, global::ProtoVO.PBNoviceTaskInfo.Parser);
	public bool DayConfigIdFlag_;
	private int dayConfigId_;
	public int DayConfigId {
		get { return dayConfigId_; }
		set {
			dayConfigId_ = value;
			DayConfigIdFlag_ = true;
		}
	}

	public bool TaskInfosFlag_;
	/// <summary>
	/// Any read of this getter raises TaskInfosFlag_, including reads done only to add entries.
	/// </summary>
	public pbc::RepeatedField<global::ProtoVO.PBNoviceTaskInfo> TaskInfos {
		get {
			TaskInfosFlag_ = true; 
			return taskInfos_; }
	}

	public bool IsBuyFlag_;
	private bool isBuy_;
	public bool IsBuy {
		get { return isBuy_; }
		set {
			isBuy_ = value;
			IsBuyFlag_ = true;
		}
	}

	public bool LastBuyTimesFlag_;
	private int lastBuyTimes_;
	public int LastBuyTimes {
		get { return lastBuyTimes_; }
		set {
			lastBuyTimes_ = value;
			LastBuyTimesFlag_ = true;
		}
	}

	public void WriteTo(pb::CodedOutputStream output) {
		// Tag 8 is field 1 as a varint, 24 is field 3 and 32 is field 4; the task list sits
		// between them as field 2.
		if (DayConfigIdFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(DayConfigId);
		}
		if (TaskInfosFlag_) {
			taskInfos_.WriteTo(output, _repeated_taskInfos_codec);
		}
		if (IsBuyFlag_) {
			output.WriteRawTag(24);
			output.WriteBool(IsBuy);
		}
		if (LastBuyTimesFlag_) {
			output.WriteRawTag(32);
			output.WriteInt32(LastBuyTimes);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (DayConfigIdFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(DayConfigId);
		}
		if (TaskInfosFlag_) {
			size += taskInfos_.CalculateSize(_repeated_taskInfos_codec);
		}
		if (IsBuyFlag_) {
			size += 1 + 1;
		}
		if (LastBuyTimesFlag_) {
			// Example: LastBuyTimes 5 fits in one varint byte, so this adds 2; 128 needs two
			// varint bytes and adds 3.
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastBuyTimes);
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
					DayConfigId = input.ReadInt32();
					DayConfigIdFlag_ = true;
					break;
				}
				case 18: {
					// Each tag-18 record holds one encoded task; entries are appended in the order
					// read.
					taskInfos_.AddEntriesFrom(input, _repeated_taskInfos_codec);
					TaskInfosFlag_ = true;
					break;
				}
				case 24: {
					IsBuy = input.ReadBool();
					IsBuyFlag_ = true;
					break;
				}
				case 32: {
					LastBuyTimes = input.ReadInt32();
					LastBuyTimesFlag_ = true;
					break;
				}
			}
		}
	}
}

public sealed partial class PBNoviceTaskInfo : pb::IMessage {
	private static readonly pb::MessageParser<PBNoviceTaskInfo> _parser = new pb::MessageParser<PBNoviceTaskInfo>(() => new PBNoviceTaskInfo());
	public static pb::MessageParser<PBNoviceTaskInfo> Parser { get { return _parser; } }

	public bool TaskConfigIdFlag_;
	private int taskConfigId_;
	public int TaskConfigId {
		get { return taskConfigId_; }
		set {
			taskConfigId_ = value;
			TaskConfigIdFlag_ = true;
		}
	}

	public bool ValueFlag_;
	private int value_;
	public int Value {
		get { return value_; }
		// Setting 0 still raises the flag, so an explicit zero is written as tag 16 and a 0 byte
		// (2 bytes), while an unset value writes nothing.
		set {
			value_ = value;
			ValueFlag_ = true;
		}
	}

	public bool IsGetFlag_;
	private bool isGet_;
	public bool IsGet {
		get { return isGet_; }
		set {
			isGet_ = value;
			IsGetFlag_ = true;
		}
	}

	public void WriteTo(pb::CodedOutputStream output) {
		if (TaskConfigIdFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(TaskConfigId);
		}
		if (ValueFlag_) {
			output.WriteRawTag(16);
			output.WriteInt32(Value);
		}
		if (IsGetFlag_) {
			output.WriteRawTag(24);
			output.WriteBool(IsGet);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (TaskConfigIdFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskConfigId);
		}
		if (ValueFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Value);
		}
		if (IsGetFlag_) {
			size += 1 + 1;
		}
		return size;
	}

	public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					// Skipping unknown tags lets a task parse from input that carries fields this
					// class does not read.
					input.SkipLastField();
					break;
				case 8: {
					TaskConfigId = input.ReadInt32();
					TaskConfigIdFlag_ = true;
					break;
				}
				case 16: {
					Value = input.ReadInt32();
					ValueFlag_ = true;
					break;
				}
				case 24: {
					IsGet = input.ReadBool();
					IsGetFlag_ = true;
					break;
				}
			}
		}
	}
}

#endregion
}
