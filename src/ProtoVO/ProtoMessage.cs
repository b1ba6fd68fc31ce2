/*
 * Encodes and decodes message types in the protocol buffers wire format, each with the same three
 * methods: WriteTo, CalculateSize and MergeFrom. Scalar fields are int32 varints, and list fields
 * hold nested messages written as length-delimited entries through a static codec. Each field has
 * a public boolean flag that its property setter or list getter turns on. WriteTo and
 * CalculateSize handle only flagged fields, so the flags decide what goes on the wire. Decoding
 * goes through a type's static Parser, which starts from an empty instance and calls MergeFrom to
 * read tags until the input ends.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace ProtoVO
{

  // 主角加属性
  public sealed class ReqSoulAddPoint : pb::IMessage
  {
	/// <summary>
	/// The factory lambda gives the parser a new empty ReqSoulAddPoint for each parse, so MergeFrom
	/// always starts from default values and cleared flags. The parser itself is one static
	/// instance shared by all callers.
	/// </summary>
	private static readonly pb::MessageParser<ReqSoulAddPoint> _parser = new pb::MessageParser<ReqSoulAddPoint>(() => new ReqSoulAddPoint());
	public static pb::MessageParser<ReqSoulAddPoint> Parser { get { return _parser; } }
	
	/// <summary>
	/// Presence flag for Vit. It is public, so a caller can clear it after assigning Vit; the field
	/// is then left out of WriteTo and CalculateSize while the value stays in vit_. Every Flag_
	/// field in this file follows the same pattern.
	/// </summary>
	public bool VitFlag_;
	/// <summary>
	/// Assigned only through the Vit setter, which also raises VitFlag_, so the value and the flag
	/// disagree only when a caller clears the flag by hand.
	/// </summary>
	private int vit_;
	
    public bool StrFlag_;
	private int str_;

    public bool TghFlag_;
	private int tgh_;

    public bool DexFlag_;
	private int dex_;

    public bool SoiFlag_;
	private int soi_;

    public bool WatFlag_;
	private int wat_;

    public bool FirFlag_;
	private int fir_;

    public bool WinFlag_;
	private int win_;

	public int Vit
	{
		get { return vit_; }
		// Any assignment, including 0, marks the field present, so an explicit zero is still
		// encoded; plain proto3 scalars would omit a zero.
		set { vit_ = value; VitFlag_ = true; }
	}

    public int Str
	{
		get { return str_; }
		set { str_ = value; StrFlag_ = true; }
	}
	
    public int Tgh
	{
		get { return tgh_; }
		set { tgh_ = value; TghFlag_ = true; }
	}

    public int Dex
	{
		get { return dex_; }
		set { dex_ = value; DexFlag_ = true; }
	}

    public int Soi
	{
		get { return soi_; }
		set { soi_ = value; SoiFlag_ = true; }
	}

    public int Wat
	{
		get { return wat_; }
		set { wat_ = value; WatFlag_ = true; }
	}

    public int Fir
	{
		get { return fir_; }
		set { fir_ = value; FirFlag_ = true; }
	}

    public int Win
	{
		get { return win_; }
		set { win_ = value; WinFlag_ = true; }
	}

  	public void WriteTo(pb::CodedOutputStream output)
	{
		if (VitFlag_) 
		{
            // 1 << 3 | 0 is 8: field number 1 in the upper bits and wire type 0 (varint) in the
            // low three. It must equal case 8 in MergeFrom, or the value written here will be
            // skipped on read.
            output.WriteRawTag(1 << 3 | 0);
			output.WriteInt32(Vit);
		}

		if (StrFlag_
		) 
		{
            output.WriteRawTag(2 << 3 | 0);
			output.WriteInt32(Str);
		}

		if (TghFlag_
		) 
		{
            output.WriteRawTag(3 << 3 | 0);
			output.WriteInt32(Tgh);
		}

		if (DexFlag_
		) 
		{
            output.WriteRawTag(4 << 3 | 0);
			output.WriteInt32(Dex);
		}

		if (SoiFlag_
		) 
		{
            output.WriteRawTag(5 << 3 | 0);
			output.WriteInt32(Soi);
		}

		if (WatFlag_
		) 
		{
            output.WriteRawTag(6 << 3 | 0);
			output.WriteInt32(Wat);
		}

		if (FirFlag_
		) 
		{
            output.WriteRawTag(7 << 3 | 0);
			output.WriteInt32(Fir);
		}

		if (WinFlag_
		) 
		{
            // Field 8 gives tag 64. Field numbers up to 15 keep the tag in a single byte, which is
            // why CalculateSize adds exactly 1 per field.
            output.WriteRawTag(8 << 3 | 0);
			output.WriteInt32(Win);
		}

	}


	/// <summary>
	/// Must return exactly the byte count that WriteTo produces. Adding, removing or renumbering a
	/// field means editing WriteTo, CalculateSize and MergeFrom together, and keeping the tag value
	/// and its 1-byte cost consistent.
	/// </summary>
	public int CalculateSize()
	{
		int size = 0;
		
		if (VitFlag_) 
		{
			// Example: Vit = 300 needs a two-byte varint, so this adds 1 + 2 = 3. A negative value
			// is sign-extended to 64 bits and costs 10 bytes, so Vit = -1 adds 11.
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Vit);
		}

		if (StrFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Str);
		}

		if (TghFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Tgh);
		}

		if (DexFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Dex);
		}

		if (SoiFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Soi);
		}

		if (WatFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Wat);
		}

		if (FirFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Fir);
		}

		if (WinFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Win);
		}

		return size;
	}


	/// <summary>
	/// No reset happens first. Fields missing from the input keep their current values and flags,
	/// and a field that appears twice ends with the last value read.
	/// </summary>
	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		// ReadTag returns 0 once the input is exhausted, which ends the loop.
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					// Unrecognized tags are skipped and discarded, not stored for re-encoding.
					// This includes a known field number arriving with another wire type, since
					// each case matches the whole tag value.
					input.SkipLastField();
					break;

				case 8:
					{
						Vit = input.ReadInt32();
						VitFlag_ = true;
						break;
					}

				case 16:
					{
						Str = input.ReadInt32();
						StrFlag_ = true;
						break;
					}

				case 24:
					{
						Tgh = input.ReadInt32();
						TghFlag_ = true;
						break;
					}

				case 32:
					{
						Dex = input.ReadInt32();
						DexFlag_ = true;
						break;
					}

				case 40:
					{
						Soi = input.ReadInt32();
						SoiFlag_ = true;
						break;
					}

				case 48:
					{
						Wat = input.ReadInt32();
						WatFlag_ = true;
						break;
					}

				case 56:
					{
						Fir = input.ReadInt32();
						FirFlag_ = true;
						break;
					}

				case 64:
					{
						Win = input.ReadInt32();
						WinFlag_ = true;
						break;
					}

			}
		}
	}
  }

  //魂装备列表请求
  public sealed class ReqSoulPropList : pb::IMessage
  {
	private static readonly pb::MessageParser<ReqSoulPropList> _parser = new pb::MessageParser<ReqSoulPropList>(() => new ReqSoulPropList());
	public static pb::MessageParser<ReqSoulPropList> Parser { get { return _parser; } }
	
  	/// <summary>
  	/// The type carries no fields, so its encoded body is zero bytes.
  	/// </summary>
  	public void WriteTo(pb::CodedOutputStream output)
	{
	}

	public int CalculateSize()
	{
		int size = 0;
		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		// Every tag falls to the default branch and is skipped, so well-formed input with any
		// fields still parses into an empty instance.
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

			}
		}
	}
  }

  //魂装备数据列表
  public sealed class AckSoulPropList : pb::IMessage
  {
	private static readonly pb::MessageParser<AckSoulPropList> _parser = new pb::MessageParser<AckSoulPropList>(() => new AckSoulPropList());
	public static pb::MessageParser<AckSoulPropList> Parser { get { return _parser; } }
	
	/// <summary>
	/// The list is readonly and created with the object, so it is never null. Callers fill the list
	/// returned by Equips in place instead of assigning a new one.
	/// </summary>
	private readonly pbc::RepeatedField<EquipItemInfo> equips_ = new pbc::RepeatedField<EquipItemInfo>();
	/// <summary>
	/// Tag 10 is field 1 with wire type 2 (length-delimited). Each element is written as the tag, a
	/// length varint, then the nested message bytes.
	/// </summary>
	private static readonly pb::FieldCodec<EquipItemInfo> _repeated_equips_codec
        = pb::FieldCodec.ForMessage(10, EquipItemInfo.Parser);
    public bool EquipsFlag_;

	private readonly pbc::RepeatedField<EquipItemInfo> wearEquips_ = new pbc::RepeatedField<EquipItemInfo>();
	/// <summary>
	/// Tag 18 is field 2 with wire type 2, matching case 18 in MergeFrom.
	/// </summary>
	private static readonly pb::FieldCodec<EquipItemInfo> _repeated_wearEquips_codec
        = pb::FieldCodec.ForMessage(18, EquipItemInfo.Parser);
    public bool WearEquipsFlag_;

	public pbc::RepeatedField<EquipItemInfo> Equips
  	{
  		// The getter sets the flag on every read, so even inspecting the list marks it present. An
  		// empty list still writes no bytes.
  		get { EquipsFlag_ = true; return equips_; }
  	}

  	public pbc::RepeatedField<EquipItemInfo> WearEquips
  	{
  		get { WearEquipsFlag_ = true; return wearEquips_; }
  	}

  	public void WriteTo(pb::CodedOutputStream output)
	{
		if (EquipsFlag_)
		{
			// Writes one tagged entry per element in list order. With zero elements nothing is
			// written, so an empty flagged list and an absent one encode the same.
			equips_.WriteTo(output, _repeated_equips_codec);
		}

		if (WearEquipsFlag_
		)
		{
			wearEquips_.WriteTo(output, _repeated_wearEquips_codec);
		}
	}


	public int CalculateSize()
	{
		int size = 0;
		
		if (EquipsFlag_)
		{
			// Counts the tag, length prefix and body of each element. Example: two elements with
			// 5-byte and 130-byte bodies cost (1 + 1 + 5) + (1 + 2 + 130) = 140, because a length
			// of 130 needs a two-byte varint.
			size += equips_.CalculateSize(_repeated_equips_codec);
		}

		if (WearEquipsFlag_)
		{
			size += wearEquips_.CalculateSize(_repeated_wearEquips_codec);
		}

		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

				case 10:
					{
						// AddEntriesFrom reads one length-delimited EquipItemInfo and appends it.
						// Each occurrence of tag 10 adds one element, and merging into a populated
						// instance grows the list rather than replacing it.
						equips_.AddEntriesFrom(input, _repeated_equips_codec);
						EquipsFlag_ = true;
						break;
					}

				case 18:
					{
						wearEquips_.AddEntriesFrom(input, _repeated_wearEquips_codec);
						WearEquipsFlag_ = true;
						break;
					}

			}
		}
	}
  }

  // 请求战宠
  public sealed class ReqSoulPetList : pb::IMessage
  {
	private static readonly pb::MessageParser<ReqSoulPetList> _parser = new pb::MessageParser<ReqSoulPetList>(() => new ReqSoulPetList());
	public static pb::MessageParser<ReqSoulPetList> Parser { get { return _parser; } }
	
  	public void WriteTo(pb::CodedOutputStream output)
	{
	}

	public int CalculateSize()
	{
		int size = 0;
		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

			}
		}
	}
  }

  // 战宠列表
  public sealed class AckSoulPetList : pb::IMessage
  {
	private static readonly pb::MessageParser<AckSoulPetList> _parser = new pb::MessageParser<AckSoulPetList>(() => new AckSoulPetList());
	public static pb::MessageParser<AckSoulPetList> Parser { get { return _parser; } }
	
	private readonly pbc::RepeatedField<SoulPetInfo> petList_ = new pbc::RepeatedField<SoulPetInfo>();
	private static readonly pb::FieldCodec<SoulPetInfo> _repeated_petList_codec
        = pb::FieldCodec.ForMessage(10, SoulPetInfo.Parser);
    /// <summary>
    /// Clearing PetListFlag_ after filling the list leaves the whole field out of WriteTo and
    /// CalculateSize, while the elements remain in petList_.
    /// </summary>
    public bool PetListFlag_;

	public pbc::RepeatedField<SoulPetInfo> PetList
  	{
  		get { PetListFlag_ = true; return petList_; }
  	}

  	public void WriteTo(pb::CodedOutputStream output)
	{
		if (PetListFlag_)
		{
			petList_.WriteTo(output, _repeated_petList_codec);
		}
	}


	public int CalculateSize()
	{
		int size = 0;
		
		if (PetListFlag_)
		{
			size += petList_.CalculateSize(_repeated_petList_codec);
		}

		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

				case 10:
					{
						// Each entry is parsed with SoulPetInfo.Parser through the codec, so a new
						// SoulPetInfo is created per entry and appended in the order received.
						petList_.AddEntriesFrom(input, _repeated_petList_codec);
						PetListFlag_ = true;
						break;
					}

			}
		}
	}
  }

  // 请求图鉴
  public sealed class ReqSoulReport : pb::IMessage
  {
	private static readonly pb::MessageParser<ReqSoulReport> _parser = new pb::MessageParser<ReqSoulReport>(() => new ReqSoulReport());
	public static pb::MessageParser<ReqSoulReport> Parser { get { return _parser; } }
	
  	public void WriteTo(pb::CodedOutputStream output)
	{
	}

	public int CalculateSize()
	{
		int size = 0;
		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

			}
		}
	}
  }

  //魂图鉴列表
  public sealed class AckSoulReport : pb::IMessage
  {
	private static readonly pb::MessageParser<AckSoulReport> _parser = new pb::MessageParser<AckSoulReport>(() => new AckSoulReport());
	public static pb::MessageParser<AckSoulReport> Parser { get { return _parser; } }
	
	private readonly pbc::RepeatedField<SoulReportInfo> reportList_ = new pbc::RepeatedField<SoulReportInfo>();
	private static readonly pb::FieldCodec<SoulReportInfo> _repeated_reportList_codec
        = pb::FieldCodec.ForMessage(10, SoulReportInfo.Parser);
    public bool ReportListFlag_;

	public pbc::RepeatedField<SoulReportInfo> ReportList
  	{
  		// Like the other list getters, this sets ReportListFlag_ on read and returns the same
  		// readonly list each time.
  		get { ReportListFlag_ = true; return reportList_; }
  	}

  	public void WriteTo(pb::CodedOutputStream output)
	{
		if (ReportListFlag_)
		{
			reportList_.WriteTo(output, _repeated_reportList_codec);
		}
	}


	public int CalculateSize()
	{
		int size = 0;
		
		if (ReportListFlag_)
		{
			size += reportList_.CalculateSize(_repeated_reportList_codec);
		}

		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

				// Case 10 is field 1 with wire type 2. A field 1 sent as a varint (tag 8) would
				// fall to the default branch and be skipped.
				case 10:
					{
						reportList_.AddEntriesFrom(input, _repeated_reportList_codec);
						ReportListFlag_ = true;
						break;
					}

			}
		}
	}
  }

  //幻兽设置到战斗部位
  public sealed class ReqSoulPetSet : pb::IMessage
  {
	private static readonly pb::MessageParser<ReqSoulPetSet> _parser = new pb::MessageParser<ReqSoulPetSet>(() => new ReqSoulPetSet());
	public static pb::MessageParser<ReqSoulPetSet> Parser { get { return _parser; } }
	
	public bool ConfigIdFlag_;
	private int configId_;
	
    public bool TypeFlag_;
	private int type_;

	public int ConfigId
	{
		get { return configId_; }
		set { configId_ = value; ConfigIdFlag_ = true; }
	}

    public int Type
	{
		get { return type_; }
		set { type_ = value; TypeFlag_ = true; }
	}

  	/// <summary>
  	/// Example: ConfigId = 1 and Type = 2 encode as the four bytes 08 01 10 02, and CalculateSize
  	/// returns 4. With only ConfigId set, the output is 08 01 and Type is absent.
  	/// </summary>
  	public void WriteTo(pb::CodedOutputStream output)
	{
		if (ConfigIdFlag_) 
		{
            output.WriteRawTag(1 << 3 | 0);
			output.WriteInt32(ConfigId);
		}

		if (TypeFlag_
		) 
		{
            output.WriteRawTag(2 << 3 | 0);
			output.WriteInt32(Type);
		}

	}


	public int CalculateSize()
	{
		int size = 0;
		
		if (ConfigIdFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
		}

		if (TypeFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
		}

		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

				case 8:
					{
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}

				case 16:
					{
						Type = input.ReadInt32();
						TypeFlag_ = true;
						break;
					}

			}
		}
	}
  }

  // 魂装备穿戴请求
  public sealed class ReqSoulEquipWear : pb::IMessage
  {
	private static readonly pb::MessageParser<ReqSoulEquipWear> _parser = new pb::MessageParser<ReqSoulEquipWear>(() => new ReqSoulEquipWear());
	public static pb::MessageParser<ReqSoulEquipWear> Parser { get { return _parser; } }
	
	public bool IdFlag_;
	private int id_;
	
    public bool PosFlag_;
	private int pos_;

	public int Id
	{
		get { return id_; }
		set { id_ = value; IdFlag_ = true; }
	}

    public int Pos
	{
		get { return pos_; }
		set { pos_ = value; PosFlag_ = true; }
	}

  	public void WriteTo(pb::CodedOutputStream output)
	{
		if (IdFlag_) 
		{
            output.WriteRawTag(1 << 3 | 0);
			output.WriteInt32(Id);
		}

		if (PosFlag_
		) 
		{
            output.WriteRawTag(2 << 3 | 0);
			output.WriteInt32(Pos);
		}

	}


	public int CalculateSize()
	{
		int size = 0;
		
		if (IdFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
		}

		if (PosFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
		}

		return size;
	}


	/// <summary>
	/// Each case matches a full tag value, so Id and Pos may arrive in either order. WriteTo itself
	/// always emits field 1 before field 2.
	/// </summary>
	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

				case 8:
					{
						Id = input.ReadInt32();
						IdFlag_ = true;
						break;
					}

				case 16:
					{
						Pos = input.ReadInt32();
						PosFlag_ = true;
						break;
					}

			}
		}
	}
  }

  // 装备卸载请求
  public sealed class ReqSoulEquipUnWear : pb::IMessage
  {
	private static readonly pb::MessageParser<ReqSoulEquipUnWear> _parser = new pb::MessageParser<ReqSoulEquipUnWear>(() => new ReqSoulEquipUnWear());
	public static pb::MessageParser<ReqSoulEquipUnWear> Parser { get { return _parser; } }
	
	public bool ConfigIdFlag_;
	private int configId_;

	public int ConfigId
	{
		get { return configId_; }
		set { configId_ = value; ConfigIdFlag_ = true; }
	}

  	/// <summary>
  	/// With ConfigIdFlag_ false this writes nothing, producing the same zero-byte body as the
  	/// messages that have no fields.
  	/// </summary>
  	public void WriteTo(pb::CodedOutputStream output)
	{
		if (ConfigIdFlag_) 
		{
            output.WriteRawTag(1 << 3 | 0);
			output.WriteInt32(ConfigId);
		}

	}


	public int CalculateSize()
	{
		int size = 0;
		
		if (ConfigIdFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
		}

		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

				case 8:
					{
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}

			}
		}
	}
  }

  // 通过，匹配请求
  public sealed class ReqSoulMatch : pb::IMessage
  {
	private static readonly pb::MessageParser<ReqSoulMatch> _parser = new pb::MessageParser<ReqSoulMatch>(() => new ReqSoulMatch());
	public static pb::MessageParser<ReqSoulMatch> Parser { get { return _parser; } }
	
  	/// <summary>
  	/// No fields, so this message encodes to an empty body.
  	/// </summary>
  	public void WriteTo(pb::CodedOutputStream output)
	{
	}

	public int CalculateSize()
	{
		int size = 0;
		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

			}
		}
	}
  }

  // 取消匹配
  public sealed class ReqSoulAbandon : pb::IMessage
  {
	private static readonly pb::MessageParser<ReqSoulAbandon> _parser = new pb::MessageParser<ReqSoulAbandon>(() => new ReqSoulAbandon());
	public static pb::MessageParser<ReqSoulAbandon> Parser { get { return _parser; } }
	
  	public void WriteTo(pb::CodedOutputStream output)
	{
	}

	public int CalculateSize()
	{
		int size = 0;
		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

			}
		}
	}
  }

  // 协议说明：匹配状态
  public sealed class AckSoulMatchState : pb::IMessage
  {
	private static readonly pb::MessageParser<AckSoulMatchState> _parser = new pb::MessageParser<AckSoulMatchState>(() => new AckSoulMatchState());
	public static pb::MessageParser<AckSoulMatchState> Parser { get { return _parser; } }
	
	public bool StateFlag_;
	private int state_;

	public int State
	{
		get { return state_; }
		set { state_ = value; StateFlag_ = true; }
	}

  	public void WriteTo(pb::CodedOutputStream output)
	{
		if (StateFlag_) 
		{
            output.WriteRawTag(1 << 3 | 0);
			output.WriteInt32(State);
		}

	}


	public int CalculateSize()
	{
		int size = 0;
		
		if (StateFlag_) 
		{
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
		}

		return size;
	}


	/// <summary>
	/// When the input omits field 1, State keeps its prior value (0 on a fresh instance) and
	/// StateFlag_ stays false. A reader can therefore tell a missing state from an explicit 0 by
	/// checking the flag.
	/// </summary>
	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

				case 8:
					{
						State = input.ReadInt32();
						StateFlag_ = true;
						break;
					}

			}
		}
	}
  }

  // 协议说明： 发起点确认消息 -> AckSoulMatchState
  public sealed class ReqSoulMatchCancel : pb::IMessage
  {
	private static readonly pb::MessageParser<ReqSoulMatchCancel> _parser = new pb::MessageParser<ReqSoulMatchCancel>(() => new ReqSoulMatchCancel());
	public static pb::MessageParser<ReqSoulMatchCancel> Parser { get { return _parser; } }
	
  	public void WriteTo(pb::CodedOutputStream output)
	{
	}

	public int CalculateSize()
	{
		int size = 0;
		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

			}
		}
	}
  }

  // 协议说明： 发送测试
  public sealed class ReqSoulBattleProp : pb::IMessage
  {
	private static readonly pb::MessageParser<ReqSoulBattleProp> _parser = new pb::MessageParser<ReqSoulBattleProp>(() => new ReqSoulBattleProp());
	public static pb::MessageParser<ReqSoulBattleProp> Parser { get { return _parser; } }
	
  	public void WriteTo(pb::CodedOutputStream output)
	{
	}

	public int CalculateSize()
	{
		int size = 0;
		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

			}
		}
	}
  }

  // 协议说明： 返回PK测试
  public sealed class AckSoulBattleProp : pb::IMessage
  {
	private static readonly pb::MessageParser<AckSoulBattleProp> _parser = new pb::MessageParser<AckSoulBattleProp>(() => new AckSoulBattleProp());
	public static pb::MessageParser<AckSoulBattleProp> Parser { get { return _parser; } }
	
	/// <summary>
	/// Holds KeyValueMap entries decoded from field 1. Like the other lists, it is readonly and
	/// shared through PropList.
	/// </summary>
	private readonly pbc::RepeatedField<KeyValueMap> propList_ = new pbc::RepeatedField<KeyValueMap>();
	private static readonly pb::FieldCodec<KeyValueMap> _repeated_propList_codec
        = pb::FieldCodec.ForMessage(10, KeyValueMap.Parser);
    public bool PropListFlag_;

	public pbc::RepeatedField<KeyValueMap> PropList
  	{
  		get { PropListFlag_ = true; return propList_; }
  	}

  	public void WriteTo(pb::CodedOutputStream output)
	{
		if (PropListFlag_)
		{
			propList_.WriteTo(output, _repeated_propList_codec);
		}
	}


	public int CalculateSize()
	{
		int size = 0;
		
		if (PropListFlag_)
		{
			size += propList_.CalculateSize(_repeated_propList_codec);
		}

		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

				case 10:
					{
						// Appends one KeyValueMap per tag-10 entry, in the order received.
						propList_.AddEntriesFrom(input, _repeated_propList_codec);
						PropListFlag_ = true;
						break;
					}

			}
		}
	}
  }

  // 协议说明：通知-PK宠物更新了
  public sealed class AckSoulBattlePetUpdate : pb::IMessage
  {
	private static readonly pb::MessageParser<AckSoulBattlePetUpdate> _parser = new pb::MessageParser<AckSoulBattlePetUpdate>(() => new AckSoulBattlePetUpdate());
	public static pb::MessageParser<AckSoulBattlePetUpdate> Parser { get { return _parser; } }
	
	public bool CodeFlag_;
	private int code_;

	public int Code
	{
		get { return code_; }
		set { code_ = value; CodeFlag_ = true; }
	}

  	public void WriteTo(pb::CodedOutputStream output)
	{
		if (CodeFlag_) 
		{
            output.WriteRawTag(1 << 3 | 0);
			output.WriteInt32(Code);
		}

	}


	public int CalculateSize()
	{
		int size = 0;
		
		if (CodeFlag_) 
		{
			// Example: Code = 5 adds 1 + 1 = 2 bytes, while Code = -1 adds 1 + 10 = 11, because
			// negative int32 values are encoded as 10-byte varints.
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
		}

		return size;
	}


	public void MergeFrom(pb::CodedInputStream input)
	{
		uint tag;
		while ((tag = input.ReadTag()) != 0)
		{
			switch(tag)
			{
                default:
					input.SkipLastField();
					break;

				case 8:
					{
						Code = input.ReadInt32();
						CodeFlag_ = true;
						break;
					}

			}
		}
	}
  }

}
#endregion
