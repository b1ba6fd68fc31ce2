/*
 * Defines a protobuf message holding two lists of embedded messages: field 1 (tag 10) holds
 * KeyValueMap entries and field 2 (tag 18) holds PBDayRechargeInfo entries. A list's flag is
 * raised when its getter is read or when MergeFrom decodes entries for it. WriteTo and
 * CalculateSize emit a list only while its flag is set. MergeFrom appends to the lists, so parsing
 * into a used instance keeps earlier entries.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
#region Messages

public sealed partial class PBDaysRechargeActivityInfo : pb::IMessage {
	private static readonly pb::MessageParser<PBDaysRechargeActivityInfo> _parser = new pb::MessageParser<PBDaysRechargeActivityInfo>(() => new PBDaysRechargeActivityInfo());
	private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> accumulativeRewardState_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
	private readonly pbc::RepeatedField<global::ProtoVO.PBDayRechargeInfo> dayRechargeInfo_ = new pbc::RepeatedField<global::ProtoVO.PBDayRechargeInfo>();
	public static pb::MessageParser<PBDaysRechargeActivityInfo> Parser { get { return _parser; } }

	private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_accumulativeRewardState_codec
		= pb::FieldCodec.ForMessage(10, global::ProtoVO.KeyValueMap.Parser);
	public bool AccumulativeRewardStateFlag_;
	/// <summary>
	/// Reading this getter, even only to inspect or clear the list, marks the field present; with
	/// no entries it still adds no bytes.
	/// </summary>
	public pbc::RepeatedField<global::ProtoVO.KeyValueMap> AccumulativeRewardState {
		get {
			AccumulativeRewardStateFlag_ = true; 
			return accumulativeRewardState_; }
	}

	private static readonly pb::FieldCodec<global::ProtoVO.PBDayRechargeInfo> _repeated_dayRechargeInfo_codec
		= pb::FieldCodec.ForMessage(18, global::ProtoVO.PBDayRechargeInfo.Parser);
	public bool DayRechargeInfoFlag_;
	public pbc::RepeatedField<global::ProtoVO.PBDayRechargeInfo> DayRechargeInfo {
		get {
			DayRechargeInfoFlag_ = true; 
			return dayRechargeInfo_; }
	}

	public void WriteTo(pb::CodedOutputStream output) {
		if (AccumulativeRewardStateFlag_) {
			// Each entry is written as tag 10, a length prefix and the entry's bytes, in list
			// order.
			accumulativeRewardState_.WriteTo(output, _repeated_accumulativeRewardState_codec);
		}
		if (DayRechargeInfoFlag_) {
			dayRechargeInfo_.WriteTo(output, _repeated_dayRechargeInfo_codec);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (AccumulativeRewardStateFlag_) {
			size += accumulativeRewardState_.CalculateSize(_repeated_accumulativeRewardState_codec);
		}
		if (DayRechargeInfoFlag_) {
			size += dayRechargeInfo_.CalculateSize(_repeated_dayRechargeInfo_codec);
		}
		return size;
	}

	public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					// Tags other than 10 and 18 are skipped without error.
					input.SkipLastField();
					break;
				case 10: {
					accumulativeRewardState_.AddEntriesFrom(input, _repeated_accumulativeRewardState_codec);
					AccumulativeRewardStateFlag_ = true;
					break;
				}
				case 18: {
					dayRechargeInfo_.AddEntriesFrom(input, _repeated_dayRechargeInfo_codec);
					DayRechargeInfoFlag_ = true;
					break;
				}
			}
		}
	}
}

#endregion
}
