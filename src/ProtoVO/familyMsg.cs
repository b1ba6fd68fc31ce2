/*
 * Defines binary protobuf messages for family requests and replies, written and read through
 * Google.Protobuf's coded streams. Each scalar field pairs a private value with a public Flag_
 * boolean that its setter raises. WriteTo and CalculateSize emit only flagged fields, so a field
 * set to zero or to an empty string is still sent, while a field never touched is left out.
 * MergeFrom reads tags until the stream returns 0, sends known tags through the same setters so
 * parsed fields end up flagged, and skips unknown tags. Reply messages carry repeated nested
 * messages, such as PBFamilyShopItem, through a per-class FieldCodec.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>请求退出家族</summary>
  public sealed class ReqQuitFamily : pb::IMessage {
    /// <summary>
    /// The shared parser's factory makes a new, empty instance for every parse. This message has no
    /// fields, so a parse only skips whatever payload arrives.
    /// </summary>
    private static readonly pb::MessageParser<ReqQuitFamily> _parser = new pb::MessageParser<ReqQuitFamily>(() => new ReqQuitFamily());
    public static pb::MessageParser<ReqQuitFamily> Parser {
	get { return _parser; }
    }

	/// <summary>
	/// Writes nothing, so the encoded message is zero bytes long, which matches CalculateSize
	/// returning 0.
	/// </summary>
	public void WriteTo(pb::CodedOutputStream output) {
	}

	public int CalculateSize() {
		int size = 0;
		return size;
	}

	/// <summary>
	/// Consumes and discards every field. ReadTag returns 0 at the end of input, which ends the
	/// loop, and SkipLastField steps over the value of the tag just read so the next ReadTag lands
	/// on a tag boundary.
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
  /// <summary>收到建议列表</summary>
  public sealed class AckApplyJoinList : pb::IMessage {
    private static readonly pb::MessageParser<AckApplyJoinList> _parser = new pb::MessageParser<AckApplyJoinList>(() => new AckApplyJoinList());
    /// <summary>
    /// The list is readonly and created with the instance, so Infos is never null and incoming
    /// entries are appended rather than replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyApplyInfo> infos_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyApplyInfo>();
    public static pb::MessageParser<AckApplyJoinList> Parser {
	get { return _parser; }
    }

    /// <summary>
    /// WriteTo and CalculateSize include the list only while this is true. The Infos getter raises
    /// it on any access, including a plain read. An empty list with the flag set still writes no
    /// bytes.
    /// </summary>
    public bool InfosFlag_;
    /// <summary>
    /// Codec for field 1 with tag 10, which is (1 &lt;&lt; 3) | 2 for length-delimited data. Each
    /// element is written as its own tag, a length prefix and the nested message, and is read back
    /// through PBFamilyApplyInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyApplyInfo> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBFamilyApplyInfo.Parser);
    public pbc::RepeatedField<global::ProtoVO.PBFamilyApplyInfo> Infos {
        get {
            InfosFlag_ = true;
            return infos_;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (InfosFlag_) {
			// Writes one tag-10 record per element in list order. With the flag set and zero
			// elements, nothing is written.
			infos_.WriteTo(output, _repeated_infos_codec);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (InfosFlag_) {
			// Must count exactly what WriteTo emits, because an enclosing length prefix built from
			// this size has to agree with the bytes written.
			size += infos_.CalculateSize(_repeated_infos_codec);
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
				// Appends the parsed entries to infos_. Repeated tag-10 records accumulate, and a
				// second MergeFrom on the same instance adds to the existing entries instead of
				// clearing them.
				infos_.AddEntriesFrom(input, _repeated_infos_codec);
				// Marks the list present, so a received list is sent again if this instance is
				// written.
				InfosFlag_ = true;
				break;
			}
			}
		}
	}
  }
  /// <summary>请求接受加入家族</summary>
  public sealed class ReqFamilyAcceptJoin : pb::IMessage {
    private static readonly pb::MessageParser<ReqFamilyAcceptJoin> _parser = new pb::MessageParser<ReqFamilyAcceptJoin>(() => new ReqFamilyAcceptJoin());
    public static pb::MessageParser<ReqFamilyAcceptJoin> Parser {
	get { return _parser; }
    }
    /// <summary>
    /// Only the PlayerId setter raises this, and MergeFrom goes through that setter. Once true it
    /// stays true, so assigning 0 still puts the field on the wire.
    /// </summary>
    public bool PlayerIdFlag_;
    private int playerId_;
    public int PlayerId {
        get { return playerId_; }
        set {
            playerId_ = value;
            PlayerIdFlag_ = true;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (PlayerIdFlag_) {
			// Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
			output.WriteRawTag(8);
			output.WriteInt32(PlayerId);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (PlayerIdFlag_) {
			// One byte for tag 8 plus the varint length of the value. PlayerId 300 needs a 2-byte
			// varint, so the total is 3. A negative id is sign-extended to a 10-byte varint, so
			// the total is 11.
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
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
				// Assigning through the setter marks a decoded field present, even when its value
				// is 0.
				PlayerId = input.ReadInt32();
				break;
			}
			}
		}
	}
  }
  /// <summary>请求建议列表</summary>
  public sealed class ReqApplyJoinList : pb::IMessage {
    private static readonly pb::MessageParser<ReqApplyJoinList> _parser = new pb::MessageParser<ReqApplyJoinList>(() => new ReqApplyJoinList());
    public static pb::MessageParser<ReqApplyJoinList> Parser {
	get { return _parser; }
    }

	/// <summary>
	/// Empty body, so the request is sent as zero bytes.
	/// </summary>
	public void WriteTo(pb::CodedOutputStream output) {
	}

	public int CalculateSize() {
		int size = 0;
		return size;
	}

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
  /// <summary>清空建议列表</summary>
  public sealed class ReqClearApplyJoinList : pb::IMessage {
    private static readonly pb::MessageParser<ReqClearApplyJoinList> _parser = new pb::MessageParser<ReqClearApplyJoinList>(() => new ReqClearApplyJoinList());
    public static pb::MessageParser<ReqClearApplyJoinList> Parser {
	get { return _parser; }
    }

	/// <summary>
	/// Carries no fields, so nothing is written.
	/// </summary>
	public void WriteTo(pb::CodedOutputStream output) {
	}

	public int CalculateSize() {
		int size = 0;
		return size;
	}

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
  /// <summary>设置自动加入操作</summary>
  public sealed class ReqAutoJoin : pb::IMessage {
    private static readonly pb::MessageParser<ReqAutoJoin> _parser = new pb::MessageParser<ReqAutoJoin>(() => new ReqAutoJoin());
    public static pb::MessageParser<ReqAutoJoin> Parser {
	get { return _parser; }
    }
    /// <summary>
    /// Raised by the Op setter. The code places no range on Op, so any int32 is encoded.
    /// </summary>
    public bool OpFlag_;
    private int op_;
    public int Op {
        get { return op_; }
        set {
            op_ = value;
            OpFlag_ = true;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (OpFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(Op);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (OpFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Op);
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
				// If tag 8 appears more than once, the last value wins, because each read
				// overwrites op_.
				Op = input.ReadInt32();
				break;
			}
			}
		}
	}
  }
  /// <summary>家族大事件</summary>
  public sealed class AckFamilyEvent : pb::IMessage {
    private static readonly pb::MessageParser<AckFamilyEvent> _parser = new pb::MessageParser<AckFamilyEvent>(() => new AckFamilyEvent());
    /// <summary>
    /// Same layout as AckApplyJoinList, but each element is a PBFamilyEvent.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyEvent> infos_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyEvent>();
    public static pb::MessageParser<AckFamilyEvent> Parser {
	get { return _parser; }
    }

    public bool InfosFlag_;
    private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyEvent> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBFamilyEvent.Parser);
    /// <summary>
    /// Even a read through this getter marks the list present for WriteTo and CalculateSize.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBFamilyEvent> Infos {
        get {
            InfosFlag_ = true;
            return infos_;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (InfosFlag_) {
			infos_.WriteTo(output, _repeated_infos_codec);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (InfosFlag_) {
			size += infos_.CalculateSize(_repeated_infos_codec);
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
				// Appends the events rather than replacing them, so merging twice keeps both
				// batches.
				infos_.AddEntriesFrom(input, _repeated_infos_codec);
				InfosFlag_ = true;
				break;
			}
			}
		}
	}
  }
  /// <summary>请求家族大事件</summary>
  public sealed class ReqFamilyEvent : pb::IMessage {
    private static readonly pb::MessageParser<ReqFamilyEvent> _parser = new pb::MessageParser<ReqFamilyEvent>(() => new ReqFamilyEvent());
    public static pb::MessageParser<ReqFamilyEvent> Parser {
	get { return _parser; }
    }

	/// <summary>
	/// Empty request with a zero-byte encoding.
	/// </summary>
	public void WriteTo(pb::CodedOutputStream output) {
	}

	public int CalculateSize() {
		int size = 0;
		return size;
	}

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
  /// <summary>修改家族宣言</summary>
  public sealed class ReqModifyFamilyString : pb::IMessage {
    private static readonly pb::MessageParser<ReqModifyFamilyString> _parser = new pb::MessageParser<ReqModifyFamilyString>(() => new ReqModifyFamilyString());
    public static pb::MessageParser<ReqModifyFamilyString> Parser {
	get { return _parser; }
    }
    public bool TypeFlag_;
    private int type_;
    public int Type {
        get { return type_; }
        set {
            type_ = value;
            TypeFlag_ = true;
        }
    }

    public bool ValueFlag_;
    /// <summary>
    /// Starts as the empty string, not null, so WriteTo and CalculateSize never see null. With the
    /// flag unset, the field is left out.
    /// </summary>
    private string value_ = "";
    public string Value {
        get { return value_; }
        set {
            // CheckNotNull throws ArgumentNullException on null before any assignment, so value_
            // and ValueFlag_ keep their previous state.
            value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            ValueFlag_ = true;
        }
    }

    public bool UseDiamondFlag_;
    private int useDiamond_;
    public int UseDiamond {
        get { return useDiamond_; }
        set {
            useDiamond_ = value;
            UseDiamondFlag_ = true;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (TypeFlag_) {
			// Fields are written in ascending field number: 1, 2, then 3.
			output.WriteRawTag(8);
			output.WriteInt32(Type);
		}
		if (ValueFlag_) {
			// Tag 18 is field 2 with wire type 2 (length-delimited): (2 << 3) | 2. WriteString
			// writes the UTF-8 byte length as a varint, then the bytes.
			output.WriteRawTag(18);
			output.WriteString(Value);
		}
		if (UseDiamondFlag_) {
			// Tag 24 is field 3 with wire type 0: (3 << 3) | 0.
			output.WriteRawTag(24);
			output.WriteInt32(UseDiamond);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (TypeFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
		}
		if (ValueFlag_) {
			// ComputeStringSize counts the length prefix plus the UTF-8 bytes. For Value "abc"
			// this gives 1 + (1 + 3) = 5 bytes, and a flagged empty string still costs 2 bytes.
			size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
		}
		if (UseDiamondFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(UseDiamond);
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
				Type = input.ReadInt32();
				break;
			}
			case 18: {
				// ReadString decodes UTF-8 and passes the result through the null-checking setter,
				// which marks the field present.
				Value = input.ReadString();
				break;
			}
			case 24: {
				UseDiamond = input.ReadInt32();
				break;
			}
			}
		}
	}
  }
  /// <summary>修改家族聚灵</summary>
  public sealed class ReqModifyFamilySpirit : pb::IMessage {
    private static readonly pb::MessageParser<ReqModifyFamilySpirit> _parser = new pb::MessageParser<ReqModifyFamilySpirit>(() => new ReqModifyFamilySpirit());
    public static pb::MessageParser<ReqModifyFamilySpirit> Parser {
	get { return _parser; }
    }
    /// <summary>
    /// Set by the ConfigId setter and by MergeFrom through that setter.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
        get { return configId_; }
        set {
            configId_ = value;
            ConfigIdFlag_ = true;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (ConfigIdFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(ConfigId);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (ConfigIdFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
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
				// A repeated tag 8 overwrites the earlier value.
				ConfigId = input.ReadInt32();
				break;
			}
			}
		}
	}
  }
  /// <summary>修改家族战精</summary>
  public sealed class ReqModifyFamilyGuard : pb::IMessage {
    private static readonly pb::MessageParser<ReqModifyFamilyGuard> _parser = new pb::MessageParser<ReqModifyFamilyGuard>(() => new ReqModifyFamilyGuard());
    public static pb::MessageParser<ReqModifyFamilyGuard> Parser {
	get { return _parser; }
    }
    /// <summary>
    /// ReqModifyFamilySpirit uses the same layout, so for an equal ConfigId the two messages
    /// produce identical bytes.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
        get { return configId_; }
        set {
            configId_ = value;
            ConfigIdFlag_ = true;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (ConfigIdFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(ConfigId);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (ConfigIdFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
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
				// Decoded through the setter, so a received ConfigId of 0 is still flagged and
				// written again.
				ConfigId = input.ReadInt32();
				break;
			}
			}
		}
	}
  }
  /// <summary>任命家族职位</summary>
  public sealed class ReqAppointFamilyPosition : pb::IMessage {
    private static readonly pb::MessageParser<ReqAppointFamilyPosition> _parser = new pb::MessageParser<ReqAppointFamilyPosition>(() => new ReqAppointFamilyPosition());
    public static pb::MessageParser<ReqAppointFamilyPosition> Parser {
	get { return _parser; }
    }
    public bool PlayerIdFlag_;
    private int playerId_;
    public int PlayerId {
        get { return playerId_; }
        set {
            playerId_ = value;
            PlayerIdFlag_ = true;
        }
    }

    /// <summary>
    /// Independent of PlayerIdFlag_, so either field can be sent without the other.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
        get { return configId_; }
        set {
            configId_ = value;
            ConfigIdFlag_ = true;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (PlayerIdFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(PlayerId);
		}
		if (ConfigIdFlag_) {
			// Tag 16 is field 2 with wire type 0: (2 << 3) | 0.
			output.WriteRawTag(16);
			output.WriteInt32(ConfigId);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (PlayerIdFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
		}
		if (ConfigIdFlag_) {
			// With PlayerId 5 and ConfigId 2, each field takes 1 tag byte plus 1 varint byte, so
			// the total is 4.
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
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
				PlayerId = input.ReadInt32();
				break;
			}
			// Each tag is handled on its own, so fields 1 and 2 may arrive in any order.
			case 16: {
				ConfigId = input.ReadInt32();
				break;
			}
			}
		}
	}
  }
  /// <summary>踢出家族</summary>
  public sealed class ReqKickFamilyMember : pb::IMessage {
    private static readonly pb::MessageParser<ReqKickFamilyMember> _parser = new pb::MessageParser<ReqKickFamilyMember>(() => new ReqKickFamilyMember());
    public static pb::MessageParser<ReqKickFamilyMember> Parser {
	get { return _parser; }
    }
    /// <summary>
    /// Once raised by the PlayerId setter, this flag stays set for the life of the instance.
    /// </summary>
    public bool PlayerIdFlag_;
    private int playerId_;
    public int PlayerId {
        get { return playerId_; }
        set {
            playerId_ = value;
            PlayerIdFlag_ = true;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (PlayerIdFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(PlayerId);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (PlayerIdFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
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
				// A missing tag 8 leaves PlayerId at 0 with the flag false.
				PlayerId = input.ReadInt32();
				break;
			}
			}
		}
	}
  }
  /// <summary>家族签到</summary>
  public sealed class ReqFamilyCheckIn : pb::IMessage {
    private static readonly pb::MessageParser<ReqFamilyCheckIn> _parser = new pb::MessageParser<ReqFamilyCheckIn>(() => new ReqFamilyCheckIn());
    public static pb::MessageParser<ReqFamilyCheckIn> Parser {
	get { return _parser; }
    }

	/// <summary>
	/// No fields to write.
	/// </summary>
	public void WriteTo(pb::CodedOutputStream output) {
	}

	public int CalculateSize() {
		int size = 0;
		return size;
	}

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
  /// <summary>回复签到状态</summary>
  public sealed class AckFamilyCheckIn : pb::IMessage {
    private static readonly pb::MessageParser<AckFamilyCheckIn> _parser = new pb::MessageParser<AckFamilyCheckIn>(() => new AckFamilyCheckIn());
    public static pb::MessageParser<AckFamilyCheckIn> Parser {
	get { return _parser; }
    }
    /// <summary>
    /// Raised by the Status setter, so a Status of 0 is still encoded.
    /// </summary>
    public bool StatusFlag_;
    private int status_;
    public int Status {
        get { return status_; }
        set {
            status_ = value;
            StatusFlag_ = true;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (StatusFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(Status);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (StatusFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
				// Unknown tags in the reply are skipped by the default branch; only tag 8 sets
				// Status.
				Status = input.ReadInt32();
				break;
			}
			}
		}
	}
  }
  /// <summary>家族商店物品</summary>
  public sealed class PBFamilyShopItem : pb::IMessage {
    /// <summary>
    /// AckFamilyShopItemList's codec uses this parser to build each list element.
    /// </summary>
    private static readonly pb::MessageParser<PBFamilyShopItem> _parser = new pb::MessageParser<PBFamilyShopItem>(() => new PBFamilyShopItem());
    public static pb::MessageParser<PBFamilyShopItem> Parser {
	get { return _parser; }
    }
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
        get { return configId_; }
        set {
            configId_ = value;
            ConfigIdFlag_ = true;
        }
    }

    public bool StockFlag_;
    private int stock_;
    public int Stock {
        get { return stock_; }
        set {
            stock_ = value;
            StockFlag_ = true;
        }
    }

	/// <summary>
	/// Writes ConfigId as field 1 (tag 8) and Stock as field 2 (tag 16), each only if flagged.
	/// </summary>
	public void WriteTo(pb::CodedOutputStream output) {
		if (ConfigIdFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(ConfigId);
		}
		if (StockFlag_) {
			output.WriteRawTag(16);
			output.WriteInt32(Stock);
		}
	}

	/// <summary>
	/// When the item is nested in a list, the codec uses this result as the element's length
	/// prefix, so it must match WriteTo byte for byte.
	/// </summary>
	public int CalculateSize() {
		int size = 0;
		if (ConfigIdFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
		}
		if (StockFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stock);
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
				ConfigId = input.ReadInt32();
				break;
			}
			case 16: {
				// Stock is read as a signed int32, so a negative value is accepted as is.
				Stock = input.ReadInt32();
				break;
			}
			}
		}
	}
  }
  /// <summary>请求购买家族商品</summary>
  public sealed class ReqBuyFamilyShopItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqBuyFamilyShopItem> _parser = new pb::MessageParser<ReqBuyFamilyShopItem>(() => new ReqBuyFamilyShopItem());
    public static pb::MessageParser<ReqBuyFamilyShopItem> Parser {
	get { return _parser; }
    }
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
        get { return configId_; }
        set {
            configId_ = value;
            ConfigIdFlag_ = true;
        }
    }

    /// <summary>
    /// Raised by the Count setter independently of ConfigIdFlag_.
    /// </summary>
    public bool CountFlag_;
    private int count_;
    public int Count {
        get { return count_; }
        set {
            count_ = value;
            CountFlag_ = true;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (ConfigIdFlag_) {
			output.WriteRawTag(8);
			output.WriteInt32(ConfigId);
		}
		if (CountFlag_) {
			// Count goes out as field 2 with tag 16, after ConfigId.
			output.WriteRawTag(16);
			output.WriteInt32(Count);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (ConfigIdFlag_) {
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
		}
		if (CountFlag_) {
			// With ConfigId 1001 (a 2-byte varint) and Count 1 (1 byte), the total is (1 + 2) + (1
			// + 1) = 5 bytes.
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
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
				ConfigId = input.ReadInt32();
				break;
			}
			case 16: {
				// Count is taken as read, with no range check.
				Count = input.ReadInt32();
				break;
			}
			}
		}
	}
  }
  /// <summary>回复家族商品列表</summary>
  public sealed class AckFamilyShopItemList : pb::IMessage {
    private static readonly pb::MessageParser<AckFamilyShopItemList> _parser = new pb::MessageParser<AckFamilyShopItemList>(() => new AckFamilyShopItemList());
    /// <summary>
    /// Created with the instance and never replaced, so ShopItemList is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyShopItem> shopItemList_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyShopItem>();
    public static pb::MessageParser<AckFamilyShopItemList> Parser {
	get { return _parser; }
    }

    /// <summary>
    /// Any access to ShopItemList raises this, which makes WriteTo and CalculateSize include the
    /// list, even when it is empty.
    /// </summary>
    public bool ShopItemListFlag_;
    private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyShopItem> _repeated_shopItemList_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBFamilyShopItem.Parser);
    public pbc::RepeatedField<global::ProtoVO.PBFamilyShopItem> ShopItemList {
        get {
            ShopItemListFlag_ = true;
            return shopItemList_;
        }
    }

	public void WriteTo(pb::CodedOutputStream output) {
		if (ShopItemListFlag_) {
			// Writes one tag-10 record per item in list order, each holding that item's WriteTo
			// output.
			shopItemList_.WriteTo(output, _repeated_shopItemList_codec);
		}
	}

	public int CalculateSize() {
		int size = 0;
		if (ShopItemListFlag_) {
			size += shopItemList_.CalculateSize(_repeated_shopItemList_codec);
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
				// Appends the decoded items, so an instance reused across parses keeps the earlier
				// items.
				shopItemList_.AddEntriesFrom(input, _repeated_shopItemList_codec);
				ShopItemListFlag_ = true;
				break;
			}
			}
		}
	}
  }
  /// <summary>请求家族商品列表</summary>
  public sealed class ReqFamilyShopItemList : pb::IMessage {
    private static readonly pb::MessageParser<ReqFamilyShopItemList> _parser = new pb::MessageParser<ReqFamilyShopItemList>(() => new ReqFamilyShopItemList());
    public static pb::MessageParser<ReqFamilyShopItemList> Parser {
	get { return _parser; }
    }

	/// <summary>
	/// Request with no fields, so the encoding is empty.
	/// </summary>
	public void WriteTo(pb::CodedOutputStream output) {
	}

	public int CalculateSize() {
		int size = 0;
		return size;
	}

	/// <summary>
	/// Skips every incoming field, because the message declares none.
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
}

#endregion Designer generated code
