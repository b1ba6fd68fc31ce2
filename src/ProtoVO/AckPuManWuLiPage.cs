/*
 * Defines two protobuf messages that write each field only while its public presence flag is set,
 * not by comparing against a default value. Setters raise a field's flag, and so does reading the
 * getter of a list field. WriteTo and CalculateSize test the same flags in the same field order,
 * so the computed size matches the bytes written. MergeFrom reads tags until the stream returns 0.
 * It overwrites scalars, appends to lists, raises the flags of what it read and skips unknown
 * tags. AckPuManWuLiBuyInfo wraps one PBLotteryBuyInfo under field 1.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
#region Messages

public sealed partial class AckPuManWuLiPage : pb::IMessage {
	/// <summary>
	/// Shared parser; its factory gives each parse a fresh instance, which MergeFrom then fills.
	/// </summary>
	private static readonly pb::MessageParser<AckPuManWuLiPage> _parser = new pb::MessageParser<AckPuManWuLiPage>(() => new AckPuManWuLiPage());
	private readonly pbc::RepeatedField<global::ProtoVO.PBLotteryOpenInfo> openInfos_ = new pbc::RepeatedField<global::ProtoVO.PBLotteryOpenInfo>();
	private readonly pbc::RepeatedField<global::ProtoVO.PBLotteryBuyInfo> buyInfos_ = new pbc::RepeatedField<global::ProtoVO.PBLotteryBuyInfo>();
	public static pb::MessageParser<AckPuManWuLiPage> Parser { get { return _parser; } }

	/// <summary>
	/// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2), so each open-info entry is written as
	/// a length-prefixed embedded message; tag 50 below is field 6 in the same way.
	/// </summary>
	private static readonly pb::FieldCodec<global::ProtoVO.PBLotteryOpenInfo> _repeated_openInfos_codec
		= pb::FieldCodec.ForMessage(42, global::ProtoVO.PBLotteryOpenInfo.Parser);
	private static readonly pb::FieldCodec<global::ProtoVO.PBLotteryBuyInfo> _repeated_buyInfos_codec
		= pb::FieldCodec.ForMessage(50, global::ProtoVO.PBLotteryBuyInfo.Parser);
	/// <summary>
	/// Presence flag: the value is written whenever this is true, even if it is 0, and because it
	/// is public it can be set or cleared directly to control output.
	/// </summary>
	public bool ThisPhaseFlag_;
	private int thisPhase_;
	public int ThisPhase {
		get { return thisPhase_; }
		set {
			thisPhase_ = value;
			ThisPhaseFlag_ = true;
		}
	}

	public bool BeforePhaseFlag_;
	private int beforePhase_;
	public int BeforePhase {
		get { return beforePhase_; }
		set {
			beforePhase_ = value;
			BeforePhaseFlag_ = true;
		}
	}

	public bool LastLotteryTimeFlag_;
	private long lastLotteryTime_;
	public long LastLotteryTime {
		get { return lastLotteryTime_; }
		set {
			lastLotteryTime_ = value;
			LastLotteryTimeFlag_ = true;
		}
	}

	public bool IsCanBuyFlag_;
	private bool isCanBuy_;
	public bool IsCanBuy {
		get { return isCanBuy_; }
		set {
			isCanBuy_ = value;
			IsCanBuyFlag_ = true;
		}
	}

	public bool OpenInfosFlag_;
	public pbc::RepeatedField<global::ProtoVO.PBLotteryOpenInfo> OpenInfos {
		get {
			// Merely reading this property marks the list present; an empty list still writes no
			// bytes, because a repeated field with no entries emits nothing.
			OpenInfosFlag_ = true; 
			return openInfos_; }
	}

	public bool BuyInfosFlag_;
	public pbc::RepeatedField<global::ProtoVO.PBLotteryBuyInfo> BuyInfos {
		get {
			BuyInfosFlag_ = true; 
			return buyInfos_; }
	}

	public bool IsOpenBuyFlag_;
	private bool isOpenBuy_;
	public bool IsOpenBuy {
		get { return isOpenBuy_; }
		set {
			isOpenBuy_ = value;
			IsOpenBuyFlag_ = true;
		}
	}

	public void WriteTo(pb::CodedOutputStream output) {
		// Tags follow field << 3 | wire type: 8, 16, 24, 32 and 56 are fields 1, 2, 3, 4 and 7 as
		// varints.
		if (ThisPhaseFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(ThisPhase);
		}
		if (BeforePhaseFlag_) {
			output.WriteRawTag(16);
			output.WriteInt32(BeforePhase);
		}
		if (LastLotteryTimeFlag_) {
			output.WriteRawTag(24);
			output.WriteInt64(LastLotteryTime);
		}
		if (IsCanBuyFlag_) {
			output.WriteRawTag(32);
			output.WriteBool(IsCanBuy);
		}
		if (OpenInfosFlag_) {
			openInfos_.WriteTo(output, _repeated_openInfos_codec);
		}
		if (BuyInfosFlag_) {
			buyInfos_.WriteTo(output, _repeated_buyInfos_codec);
		}
		if (IsOpenBuyFlag_) {
			output.WriteRawTag(56);
			output.WriteBool(IsOpenBuy);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (ThisPhaseFlag_) {
			// One tag byte plus the varint length: ThisPhase 300 needs 2 varint bytes, so 3 in
			// all, while a negative int32 is sign-extended to 10 varint bytes, giving 11.
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(ThisPhase);
		}
		if (BeforePhaseFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(BeforePhase);
		}
		if (LastLotteryTimeFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastLotteryTime);
		}
		if (IsCanBuyFlag_) {
			// A bool varint is always one byte, after its one-byte tag.
			size += 1 + 1;
		}
		if (OpenInfosFlag_) {
			size += openInfos_.CalculateSize(_repeated_openInfos_codec);
		}
		if (BuyInfosFlag_) {
			size += buyInfos_.CalculateSize(_repeated_buyInfos_codec);
		}
		if (IsOpenBuyFlag_) {
			size += 1 + 1;
		}
		return size;
	}

	public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		// ReadTag returns 0 at the end of the input, which ends the loop.
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
				case 8: {
					ThisPhase = input.ReadInt32();
					ThisPhaseFlag_ = true;
					break;
				}
				case 16: {
					BeforePhase = input.ReadInt32();
					BeforePhaseFlag_ = true;
					break;
				}
				case 24: {
					LastLotteryTime = input.ReadInt64();
					LastLotteryTimeFlag_ = true;
					break;
				}
				case 32: {
					IsCanBuy = input.ReadBool();
					IsCanBuyFlag_ = true;
					break;
				}
				case 42: {
					// Appends the decoded entries to any already held, so merging twice
					// accumulates entries instead of replacing them.
					openInfos_.AddEntriesFrom(input, _repeated_openInfos_codec);
					OpenInfosFlag_ = true;
					break;
				}
				case 50: {
					buyInfos_.AddEntriesFrom(input, _repeated_buyInfos_codec);
					BuyInfosFlag_ = true;
					break;
				}
				case 56: {
					IsOpenBuy = input.ReadBool();
					IsOpenBuyFlag_ = true;
					break;
				}
			}
		}
	}
}

public sealed partial class AckPuManWuLiBuyInfo : pb::IMessage {
	private static readonly pb::MessageParser<AckPuManWuLiBuyInfo> _parser = new pb::MessageParser<AckPuManWuLiBuyInfo>(() => new AckPuManWuLiBuyInfo());
	public static pb::MessageParser<AckPuManWuLiBuyInfo> Parser { get { return _parser; } }

	public bool BuyInfoFlag_;
	private global::ProtoVO.PBLotteryBuyInfo buyInfo_;
	public global::ProtoVO.PBLotteryBuyInfo BuyInfo {
		get { return buyInfo_; }
		set {
			buyInfo_ = value;
			BuyInfoFlag_ = true;
		}
	}

	public void WriteTo(pb::CodedOutputStream output) {
		if (BuyInfoFlag_) {
			output.WriteRawTag(10);
			output.WriteMessage(BuyInfo);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (BuyInfoFlag_) {
			// ComputeMessageSize counts the length prefix as well as the nested message's bytes;
			// tag 10 is field 1 with wire type 2.
			size += 1 + pb::CodedOutputStream.ComputeMessageSize(BuyInfo);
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
				case 10: {
					// Reuses an existing BuyInfo instance and merges into it, so fields already
					// set on it survive unless the input overwrites them.
					if (buyInfo_ == null) {
						buyInfo_ = new global::ProtoVO.PBLotteryBuyInfo();
					}
					input.ReadMessage(buyInfo_);
					BuyInfoFlag_ = true;
					break;
				}
			}
		}
	}
}

#endregion
}
