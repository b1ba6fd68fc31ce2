#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {

	//*******************客户端请求服务器   皮肤/光环****************************
	public sealed class AckSkinInfo : pb::IMessage {//返回皮肤光环属性id/已激活皮肤光环
		#region Fields

		/// <summary>
		/// Presence flag for WearSkinId. It is public and is the only thing WriteTo and
		/// CalculateSize check, so setting it back to false drops field 1 from the output even when
		/// wearSkinId_ is nonzero.
		/// </summary>
		public bool WearSkinIdFlag_ = false;
		private int wearSkinId_;
		/// <summary>
		/// Field 2 is a list of length-delimited messages: tag 18 = (2 &lt;&lt; 3) | 2. Each PBSkin
		/// is written as tag, byte length, then its own bytes, and is read back with PBSkin.Parser.
		/// </summary>
		private static readonly pb::FieldCodec<PBSkin> _repeated_actSkins_codec
			= pb::FieldCodec.ForMessage<PBSkin>(18, PBSkin.Parser);
		/// <summary>
		/// Readonly and created with the instance, so it is never null. Callers fill it through
		/// ActSkins, and MergeFrom appends to it directly.
		/// </summary>
		private readonly pbc::RepeatedField<PBSkin> actSkins_ = new pbc::RepeatedField<PBSkin>();
		public bool ActSkinsFlag_ = false;//已激活的皮肤
		public bool WearAuraIdFlag_ = false;
		private int wearAuraId_;
		/// <summary>
		/// Field 4, also length-delimited: (4 &lt;&lt; 3) | 2 = 34, which matches case 34 in
		/// MergeFrom.
		/// </summary>
		private static readonly pb::FieldCodec<PBSkin> _repeated_actAuras_codec
			= pb::FieldCodec.ForMessage<PBSkin>(34, PBSkin.Parser);
		private readonly pbc::RepeatedField<PBSkin> actAuras_ = new pbc::RepeatedField<PBSkin>();
		public bool ActAurasFlag_ = false;//已激活光环
		public bool WearSkinAttriIdFlag_ = false;
		private int wearSkinAttriId_;
		public bool WearAuraAttriIdFlag_ = false;
		private int wearAuraAttriId_;

		#endregion

		#region Properties
		/// <summary>
		/// Any assigned value, including 0, raises the flag, so 0 goes on the wire. The getter
		/// leaves the flag alone. The other scalar properties in this document work the same way.
		/// </summary>
		public int WearSkinId {
			get { return wearSkinId_; }
			set {
				WearSkinIdFlag_ = true;
				wearSkinId_ = value;
			}
		}

		/// <summary>
		/// Unlike the scalar properties, just reading this getter raises ActSkinsFlag_, even a read
		/// that only checks Count. An empty list still adds nothing to the size or the bytes,
		/// because the list writes one tagged entry per element.
		/// </summary>
		public pbc::RepeatedField<global::ProtoVO.PBSkin> ActSkins {
			get {
				ActSkinsFlag_ = true;
				return actSkins_;
			}
		}

		public int WearAuraId {
			get { return wearAuraId_; }
			set {
				WearAuraIdFlag_ = true;
				wearAuraId_ = value;
			}
		}

		public pbc::RepeatedField<global::ProtoVO.PBSkin> ActAuras {
			get {
				ActAurasFlag_ = true;
				return actAuras_;
			}
		}

		public int WearSkinAttriId {
			get { return wearSkinAttriId_; }
			set {
				WearSkinAttriIdFlag_ = true;
				wearSkinAttriId_ = value;
			}
		}

		public int WearAuraAttriId {
			get { return wearAuraAttriId_; }
			set {
				WearAuraAttriIdFlag_ = true;
				wearAuraAttriId_ = value;
			}
		}
		#endregion
		/// <summary>
		/// Shared parser whose factory builds a new AckSkinInfo for each parse, so every parse
		/// starts with empty lists and all flags false.
		/// </summary>
		public static pb::MessageParser<AckSkinInfo> Parser { get { return _parser; } }

		private static readonly pb::MessageParser<AckSkinInfo> _parser = new pb::MessageParser<AckSkinInfo>(() => new AckSkinInfo());

		#region Writer:客户端写入待包体的内容，WriteContext
		//write
		public void WriteTo(pb::CodedOutputStream output) {
			// Fields are written in field-number order, 1 through 6. Tag 8 is (1 << 3) | 0, a
			// varint. WriteInt32 then writes the value, for example 150 as the two bytes 0x96
			// 0x01.
			if (WearSkinIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(WearSkinId);
			}
			// Each PBSkin is written with its own tag 18 and length prefix, not packed into one
			// block.
			if (ActSkinsFlag_) {
				actSkins_.WriteTo(output, _repeated_actSkins_codec);
			}
			if (WearAuraIdFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(WearAuraId);
			}
			if (ActAurasFlag_) {
				actAuras_.WriteTo(output, _repeated_actAuras_codec);
			}
			// Fields 5 and 6 are varints: 5 << 3 = 40 and 6 << 3 = 48.
			if (WearSkinAttriIdFlag_) {
				output.WriteRawTag(40);
				output.WriteInt32(WearSkinAttriId);
			}
			if (WearAuraAttriIdFlag_) {
				output.WriteRawTag(48);
				output.WriteInt32(WearAuraAttriId);
			}
		}
		#endregion

		#region 发送包体大小
		/// <summary>
		/// Must mirror WriteTo flag for flag. Each scalar costs one tag byte, since every tag here
		/// is below 128, plus its varint length. Example: WearSkinId = 300 gives 1 + 2 = 3 bytes,
		/// while a negative id is sign-extended to 64 bits and costs 1 + 10 = 11.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (WearSkinIdFlag_)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(WearSkinId);
			}
			// The list size already includes a tag byte and a length prefix for every element.
			if (ActSkinsFlag_)
			{
				size += actSkins_.CalculateSize(_repeated_actSkins_codec);
			}
			if (WearAuraIdFlag_)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(WearAuraId);
			}
			if (ActAurasFlag_)
			{
				size += actAuras_.CalculateSize(_repeated_actAuras_codec);
			}
			if (WearSkinAttriIdFlag_)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(WearSkinAttriId);
			}
			if (WearAuraAttriIdFlag_)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(WearAuraAttriId);
			}
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		/// <summary>
		/// Loops until ReadTag returns 0, which marks the end of the input, or of the length limit
		/// when this message is nested inside another. Nothing is reset first, so merging into a
		/// used instance keeps old data: scalars are overwritten when their tag reappears, and
		/// lists grow.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
				case 8:
					{
						// Going through the setter raises WearSkinIdFlag_, so a received value is
						// also marked for output. If tag 8 repeats, the last value wins.
						WearSkinId = input.ReadInt32();
						break;
					}
				case 18:
					{
						// Fills the private list directly and bypasses the getter, which is why
						// the flag is raised on the next line. Each tag-18 entry adds one PBSkin.
						actSkins_.AddEntriesFrom(input, _repeated_actSkins_codec);
						ActSkinsFlag_ = true;
						break;
					}
				case 24:
					{
						WearAuraId = input.ReadInt32();
						break;
					}
				case 34:
					{
						actAuras_.AddEntriesFrom(input, _repeated_actAuras_codec);
						ActAurasFlag_ = true;
						break;
					}
				case 40:
					{
						WearSkinAttriId = input.ReadInt32();
						break;
					}
				case 48:
					{
						WearAuraAttriId = input.ReadInt32();
						break;
					}
				default:
					{
						// Unknown tags are skipped and not kept, so they are lost if the message
						// is written out again. This includes a known field number arriving with
						// an unexpected wire type, such as 16 for field 2.
						input.SkipLastField();
						break;
					}
				}
			}
		}

		#endregion
	}
	/// <summary>
	/// Request carrying SkinId in field 1 and Op in field 2, both varints. Either one is left out
	/// of the bytes if its flag stays false.
	/// </summary>
	public sealed class ReqWearSkin : pb::IMessage {//穿戴皮肤
		public bool SkinIdFlag_ = false;
		private int skinId_;
		public bool OpFlag_ = false;
		private int op_;
		public static pb::MessageParser<ReqWearSkin> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<ReqWearSkin> _parser = new pb::MessageParser<ReqWearSkin>(() => new ReqWearSkin());
		#region Properties
		public int SkinId {
			get { return skinId_; }
			set {
				SkinIdFlag_ = true;
				skinId_ = value;
			}
		}
		public int Op {
			get { return op_; }
			set {
				OpFlag_ = true;
				op_ = value;
			}
		}
		#endregion
		/// <summary>
		/// Writes tag 8 for SkinId, then tag 16, (2 &lt;&lt; 3) | 0, for Op. A message with nothing
		/// set writes zero bytes.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (SkinIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(SkinId);
			}
			if (OpFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Op);
			}
		}
		/// <summary>
		/// Example: SkinId = 5 and Op = 1 give (1 + 1) + (1 + 1) = 4 bytes.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (SkinIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinId);
			}
			if (OpFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Op);
			}
			return size;
		}
		/// <summary>
		/// Tags 8 and 16 go through the setters, and everything else is skipped.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				case 8: {
						SkinId = input.ReadInt32();
						break;
					}
				case 16: {
						Op = input.ReadInt32();
						break;
					}
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Same two-varint layout as ReqWearSkin, with AuraId as field 1.
	/// </summary>
	public sealed class ReqWearAura : pb::IMessage {//穿戴光环
		public bool AuraIdFlag_ = false;
		private int auraId_;
		public bool OpFlag_ = false;
		private int op_;
		public static pb::MessageParser<ReqWearAura> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<ReqWearAura> _parser = new pb::MessageParser<ReqWearAura>(() => new ReqWearAura());
		#region Properties
		public int AuraId {
			get { return auraId_; }
			set {
				AuraIdFlag_ = true;
				auraId_ = value;
			}
		}
		public int Op {
			get { return op_; }
			set {
				OpFlag_ = true;
				op_ = value;
			}
		}
		#endregion
		#region write
		/// <summary>
		/// Same order as ReqWearSkin: field 1 first, then Op under tag 16.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (AuraIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(AuraId);
			}
			if (OpFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Op);
			}
		}
		#endregion
		#region 发送包体大小
		public int CalculateSize() {
			int size = 0;
			if (AuraIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(AuraId);
			}
			if (OpFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Op);
			}
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				case 8: {
						AuraId = input.ReadInt32();
						break;
					}
				case 16: {
						Op = input.ReadInt32();
						break;
					}
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
		#endregion
	}
	/// <summary>
	/// Has no fields. It serializes to zero bytes, and MergeFrom reads and discards whatever fields
	/// arrive.
	/// </summary>
	public sealed class ReqAddCharm : pb::IMessage {//请求魅力券消耗记录
		public static pb::MessageParser<ReqAddCharm> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<ReqAddCharm> _parser = new pb::MessageParser<ReqAddCharm>(() => new ReqAddCharm());
		#region Writer:客户端写入待包体的内容，WriteContext
		//write
		public void WriteTo(pb::CodedOutputStream output) {
		}
		#endregion
		#region 发送包体大小
		/// <summary>
		/// Returns 0 to match the empty WriteTo.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		/// <summary>
		/// Every tag falls to default, so the input is read to its end and nothing is stored.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
		#endregion
	}
	/// <summary>
	/// Reply listing titles as KeyValueMap entries in field 1, plus two varints: WearLook in field
	/// 2 and WearAttr in field 3.
	/// </summary>
	public sealed class AckTitleInfo : pb::IMessage {//返回称号信息
		public bool AckTitlesFlag_ = false;
		/// <summary>
		/// Tag 10 = (1 &lt;&lt; 3) | 2, so here the list is field 1, unlike the lists in
		/// AckSkinInfo.
		/// </summary>
		private static readonly pb::FieldCodec<KeyValueMap> _repeated_ackTitles_codec
			= pb::FieldCodec.ForMessage<KeyValueMap>(10, KeyValueMap.Parser);
		private readonly pbc::RepeatedField<KeyValueMap> ackTitles_ = new pbc::RepeatedField<KeyValueMap>();
		public bool WearLookFlag_ = false;
		private int wearLook_;
		public bool WearAttrFlag_ = false;
		private int wearAttr_;
		//********************************服务器-客户端*********************************
		public static pb::MessageParser<AckTitleInfo> Parser { get { return _parser; } }
		#region Properties
		/// <summary>
		/// Reading this getter marks the list for output, as with AckSkinInfo.ActSkins.
		/// </summary>
		public pbc::RepeatedField<global::ProtoVO.KeyValueMap> AckTitles {
			get {
				AckTitlesFlag_ = true;
				return ackTitles_;
			}
		}

		public int WearLook {
			get { return wearLook_; }
			set {
				WearLookFlag_ = true;
				wearLook_ = value;
			}
		}

		public int WearAttr {
			get { return wearAttr_; }
			set {
				WearAttrFlag_ = true;
				wearAttr_ = value;
			}
		}
		#endregion
		/// <summary>
		/// Declared after Parser, but static initializers run before any static member is used, so
		/// Parser does not return null.
		/// </summary>
		private static readonly pb::MessageParser<AckTitleInfo> _parser = new pb::MessageParser<AckTitleInfo>(() => new AckTitleInfo());

		/// <summary>
		/// Writes the title list first, then tags 16 and 24 for the two ints, in field-number
		/// order.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (AckTitlesFlag_) {
				ackTitles_.WriteTo(output, _repeated_ackTitles_codec);
			}
			if (WearLookFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(WearLook);
			}
			if (WearAttrFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(WearAttr);
			}
		}
		#region 发送包体大小
		public int CalculateSize() {
			int size = 0;
			if (AckTitlesFlag_) {
				size += ackTitles_.CalculateSize(_repeated_ackTitles_codec);
			}
			if (WearLookFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(WearLook);
			}
			if (WearAttrFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(WearAttr);
			}
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		/// <summary>
		/// Tag 10 appends entries, so two separate tag-10 runs in one stream give one combined
		/// list.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				case 10: {
						ackTitles_.AddEntriesFrom(input, _repeated_ackTitles_codec);
						AckTitlesFlag_ = true;
						break;
					}
				case 16: {
						WearLook = input.ReadInt32();
						break;
					}
				case 24: {
						WearAttr = input.ReadInt32();
						break;
					}
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
		#endregion
	}
	/// <summary>
	/// Request with TitleId in field 1 and WearType in field 2, the same wire shape as ReqWearSkin.
	/// </summary>
	public sealed class ReqWearTitle : pb::IMessage {//穿戴称号
		public bool TitleIdFlag_ = false;
		private int titleId_;
		public bool WearTypeFlag_ = false;
		private int wearType_;
		public static pb::MessageParser<ReqWearTitle> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<ReqWearTitle> _parser = new pb::MessageParser<ReqWearTitle>(() => new ReqWearTitle());
		#region Properties
		public int TitleId {
			get { return titleId_; }
			set {
				TitleIdFlag_ = true;
				titleId_ = value;
			}
		}
		public int WearType {
			get { return wearType_; }
			set {
				WearTypeFlag_ = true;
				wearType_ = value;
			}
		}
		#endregion
		#region Writer:客户端写入待包体的内容，WriteContext
		//write
		public void WriteTo(pb::CodedOutputStream output) {
			// Only flagged fields are written. Setting TitleId = 0 still sends the two bytes 0x08
			// 0x00.
			if (TitleIdFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(TitleId);
			}
			if (WearTypeFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(WearType);
			}
		}
		#endregion
		#region 发送包体大小
		public int CalculateSize() {
			int size = 0;
			if (TitleIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(TitleId);
			}
			if (WearTypeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(WearType);
			}
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				case 8: {
						TitleId = input.ReadInt32();
						break;
					}
				case 16: {
						WearType = input.ReadInt32();
						break;
					}
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// Item-use request: Type is varint field 1, and the KeyValueMap items are field 2 (tag 18 = (2
	/// &lt;&lt; 3) | 2).
	/// </summary>
	public sealed class ReqBloodPoolUseItems : pb::IMessage//客户端——>服务器，使用道具请求 
    {
		public bool TypeFlag_ = false;
		private int type_;
		public bool ItemsFlag_ = false;
		private static readonly pb::FieldCodec<KeyValueMap> _repeated_items_codec
			= pb::FieldCodec.ForMessage<KeyValueMap>(18, KeyValueMap.Parser);
		private readonly pbc::RepeatedField<KeyValueMap> items_ = new pbc::RepeatedField<KeyValueMap>();
		public static pb::MessageParser<ReqBloodPoolUseItems> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<ReqBloodPoolUseItems> _parser = new pb::MessageParser<ReqBloodPoolUseItems>(() => new ReqBloodPoolUseItems());
		#region Properties
		public int Type {
			get { return type_; }
			set {
				TypeFlag_ = true;
				type_ = value;
			}
		}
		/// <summary>
		/// Touching Items raises ItemsFlag_, even if the caller only reads it.
		/// </summary>
		public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Items
        {
			get {
				ItemsFlag_ = true;
				return items_;
			}
		}
		#endregion
		#region Writer:客户端写入待包体的内容，WriteContext
		//write
		public void WriteTo(pb::CodedOutputStream output) {
			if (TypeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
			// Each item is written with its own tag 18 and length prefix.
			if (ItemsFlag_) {
				items_.WriteTo(output, _repeated_items_codec);
			}
		}
		#endregion
		#region 发送包体大小
		public int CalculateSize() {
			int size = 0;
			if (TypeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
			}
			if (ItemsFlag_) {
				size += items_.CalculateSize(_repeated_items_codec);
			}
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		/// <summary>
		/// Items that arrive in several tag-18 runs are appended in the order they are read.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				case 8: {
						Type = input.ReadInt32();
						break;
					}
				case 18: {
						items_.AddEntriesFrom(input, _repeated_items_codec);
						ItemsFlag_ = true;
						break;
					}
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
		#endregion
	}

    /// <summary>
    /// Request carrying a single bool, State, as varint field 1.
    /// </summary>
    public sealed class ReqSettingAutoAddPoint : pb::IMessage//请求设置自动加点
    {
        public bool StateFlag_ = false;
        private bool state_;
        public static pb::MessageParser<ReqSettingAutoAddPoint> Parser { get { return _parser; } }
        private static readonly pb::MessageParser<ReqSettingAutoAddPoint> _parser = new pb::MessageParser<ReqSettingAutoAddPoint>(() => new ReqSettingAutoAddPoint());
        #region Properties
        public bool State
        {
            get { return state_; }
            set
            {
                StateFlag_ = true;
                state_ = value;
            }
        }
        #endregion

        #region Writer:客户端写入待包体的内容，WriteContext
        //write
        public void WriteTo(pb::CodedOutputStream output)
        {
            // WriteBool writes one byte, 0 or 1.
            if (StateFlag_)
            {
                output.WriteRawTag(8);
                output.WriteBool(State);
            }
        }
        #endregion

        #region 发送包体大小
        public int CalculateSize()
        {
            int size = 0;
            // A bool is one tag byte plus one value byte, so no size call is needed: 1 + 1 = 2
            // whether State is true or false.
            if (StateFlag_)
            {
                size += 1 + 1;
            }
            return size;
        }
        #endregion

        #region 客户端处理从服务器返回来的buff
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            // ReadBool treats any nonzero varint as true.
                            State = input.ReadBool();
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Reply with the same single-bool layout as ReqSettingAutoAddPoint, so the bytes of one parse
    /// cleanly as the other.
    /// </summary>
    public sealed class AckSettingAutoAddPoint : pb::IMessage//返回设置自动加点
    {
        public bool StateFlag_ = false;
        private bool state_;
        public static pb::MessageParser<AckSettingAutoAddPoint> Parser { get { return _parser; } }
        private static readonly pb::MessageParser<AckSettingAutoAddPoint> _parser = new pb::MessageParser<AckSettingAutoAddPoint>(() => new AckSettingAutoAddPoint());
        #region Properties
        public bool State
        {
            get { return state_; }
            set
            {
                StateFlag_ = true;
                state_ = value;
            }
        }
        #endregion

        #region Writer:客户端写入待包体的内容，WriteContext
        //write
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (StateFlag_)
            {
                output.WriteRawTag(8);
                output.WriteBool(State);
            }
        }
        #endregion

        #region 发送包体大小
        public int CalculateSize()
        {
            int size = 0;
            if (StateFlag_)
            {
                size += 1 + 1;
            }
            return size;
        }
        #endregion

        #region 客户端处理从服务器返回来的buff
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            State = input.ReadBool();
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }

        #endregion
    }

	/// <summary>
	/// Element type of AckPracticePage.Infos: four int varints in fields 1 to 4, under tags 8, 16,
	/// 24 and 32.
	/// </summary>
	public sealed class PBPracticeInfo : pb::IMessage {//升级修为信息下发
		public bool AdditiontypeFlag_ = false;
		private int additiontype_;
		public bool ConfigIdFlag_ = false;
		private int configId_;
		public bool ExpFlag_ = false;
		private int exp_;
		public bool EffectTypeFlag_ = false;
		private int effectType_;
		public static pb::MessageParser<PBPracticeInfo> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<PBPracticeInfo> _parser = new pb::MessageParser<PBPracticeInfo>(() => new PBPracticeInfo());
		#region Properties
		public int Additiontype {
			get { return additiontype_; }
			set {
				AdditiontypeFlag_ = true;
				additiontype_ = value;
			}
		}
		public int ConfigId {
			get { return configId_; }
			set {
				ConfigIdFlag_ = true;
				configId_ = value;
			}
		}
		public int Exp {
			get { return exp_; }
			set {
				ExpFlag_ = true;
				exp_ = value;
			}
		}
		public int EffectType {
			get { return effectType_; }
			set {
				EffectTypeFlag_ = true;
				effectType_ = value;
			}
		}
		#endregion
		#region Writer:客户端写入待包体的内容，WriteContext
		//write
		public void WriteTo(pb::CodedOutputStream output) {
			// Writes fields in number order, 1 to 4. A reader accepts them in any order, because
			// MergeFrom switches on each tag.
			if (AdditiontypeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Additiontype);
			}
			if (ConfigIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(ConfigId);
			}
			if (ExpFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(Exp);
			}
			if (EffectTypeFlag_) {
				output.WriteRawTag(32);
				output.WriteInt32(EffectType);
			}
		}
		#endregion
		#region 发送包体大小
		/// <summary>
		/// Example: ConfigId = 1001 and Exp = 0, both set, give (1 + 2) + (1 + 1) = 5 bytes.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (AdditiontypeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Additiontype);
			}
			if (ConfigIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (ExpFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
			}
			if (EffectTypeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(EffectType);
			}
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		/// <summary>
		/// When this is parsed as an element of Infos, the stream is limited to that element's
		/// length prefix. ReadTag therefore returns 0 at the end of the element, not at the end of
		/// the outer message.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				case 8: {
						Additiontype = input.ReadInt32();
						break;
					}
				case 16: {
						ConfigId = input.ReadInt32();
						break;
					}
				case 24: {
						Exp = input.ReadInt32();
						break;
					}
				case 32: {
						EffectType = input.ReadInt32();
						break;
					}
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
		#endregion
	}
	/// <summary>
	/// Empty request like ReqAddCharm: zero bytes out, and all input is skipped.
	/// </summary>
	public sealed class ReqPracticePage : pb::IMessage {//请求修为界面
		public static pb::MessageParser<ReqPracticePage> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<ReqPracticePage> _parser = new pb::MessageParser<ReqPracticePage>(() => new ReqPracticePage());
		#region Writer:客户端写入待包体的内容，WriteContext
		//write
		public void WriteTo(pb::CodedOutputStream output) {
		}
		#endregion
		#region 发送包体大小
		public int CalculateSize() {
			int size = 0;
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
		#endregion
	}
	/// <summary>
	/// Reply holding a list of PBPracticeInfo in field 1 and IsBreach as bool field 2.
	/// </summary>
	public sealed class AckPracticePage : pb::IMessage {//返回修为界面
		public bool InfosFlag_ = false;
		/// <summary>
		/// Tag 10 = (1 &lt;&lt; 3) | 2. Elements are parsed with PBPracticeInfo.Parser inside their
		/// length limit.
		/// </summary>
		private static readonly pb::FieldCodec<PBPracticeInfo> _repeated_infos_codec
			= pb::FieldCodec.ForMessage<PBPracticeInfo>(10, PBPracticeInfo.Parser);
		private readonly pbc::RepeatedField<PBPracticeInfo> infos_ = new pbc::RepeatedField<PBPracticeInfo>();
		public bool IsBreachFlag_ = false;
		private bool isBreach_;
		public static pb::MessageParser<AckPracticePage> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<AckPracticePage> _parser = new pb::MessageParser<AckPracticePage>(() => new AckPracticePage());
		#region Properties
		public pbc::RepeatedField<global::ProtoVO.PBPracticeInfo> Infos {
			get {
				InfosFlag_ = true;
				return infos_;
			}
		}

		public bool IsBreach {
			get { return isBreach_; }
			set {
				IsBreachFlag_ = true;
				isBreach_ = value;
			}
		}
		#endregion
		#region Writer:客户端写入待包体的内容，WriteContext
		//write
		public void WriteTo(pb::CodedOutputStream output) {
			if (InfosFlag_) {
				infos_.WriteTo(output, _repeated_infos_codec);
			}
			if (IsBreachFlag_) {
				output.WriteRawTag(16);
				output.WriteBool(IsBreach);
			}
		}
		#endregion
		#region 发送包体大小
		public int CalculateSize() {
			int size = 0;
			// Each element costs one tag byte, the varint of its length, and the element's own
			// CalculateSize.
			if (InfosFlag_) {
				size += infos_.CalculateSize(_repeated_infos_codec);
			}
			if (IsBreachFlag_) {
				// IsBreach is a fixed 2 bytes: one tag byte and one value byte.
				size += 1 + 1;
			}
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				case 10: {
						infos_.AddEntriesFrom(input, _repeated_infos_codec);
						InfosFlag_ = true;
						break;
					}
				case 16: {
						IsBreach = input.ReadBool();
						break;
					}
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
		#endregion
	}
	/// <summary>
	/// Request with two bools in fields 1 and 2 and two ints in fields 3 and 4. Any field whose
	/// flag is false is left out entirely.
	/// </summary>
	public sealed class ReqPracticeLvUp : pb::IMessage {//请求升级修为
		public bool UpAllFlag_ = false;
		private bool upAll_;
		public bool UseUpPropFlag_ = false;
		private bool useUpProp_;
		public bool PropIdFlag_ = false;
		private int propId_;
		public bool ConfigIdFlag_ = false;
		private int configId_;
		public static pb::MessageParser<ReqPracticeLvUp> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<ReqPracticeLvUp> _parser = new pb::MessageParser<ReqPracticeLvUp>(() => new ReqPracticeLvUp());
		#region Properties
		public bool UpAll {
			get { return upAll_; }
			set {
				UpAllFlag_ = true;
				upAll_ = value;
			}
		}
		public bool UseUpProp {
			get { return useUpProp_; }
			set {
				UseUpPropFlag_ = true;
				useUpProp_ = value;
			}
		}
		public int PropId {
			get { return propId_; }
			set {
				PropIdFlag_ = true;
				propId_ = value;
			}
		}
		public int ConfigId {
			get { return configId_; }
			set {
				ConfigIdFlag_ = true;
				configId_ = value;
			}
		}
		#endregion
		#region Writer:客户端写入待包体的内容，WriteContext
		//write
		public void WriteTo(pb::CodedOutputStream output) {
			if (UpAllFlag_) {
				output.WriteRawTag(8);
				output.WriteBool(UpAll);
			}
			if (UseUpPropFlag_) {
				output.WriteRawTag(16);
				output.WriteBool(UseUpProp);
			}
			if (PropIdFlag_) {
				output.WriteRawTag(24);
				output.WriteInt32(PropId);
			}
			if (ConfigIdFlag_) {
				output.WriteRawTag(32);
				output.WriteInt32(ConfigId);
			}
		}
		#endregion
		#region 发送包体大小
		/// <summary>
		/// Example with every field set: UpAll and UseUpProp cost 2 bytes each, PropId = 10 costs
		/// 2, and ConfigId = 200 costs 3, for 9 bytes in all.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (UpAllFlag_) {
				size += 1 + 1;
			}
			if (UseUpPropFlag_) {
				size += 1 + 1;
			}
			if (PropIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(PropId);
			}
			if (ConfigIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				case 8: {
						UpAll = input.ReadBool();
						break;
					}
				case 16: {
						UseUpProp = input.ReadBool();
						break;
					}
				case 24: {
						PropId = input.ReadInt32();
						break;
					}
				case 32: {
						ConfigId = input.ReadInt32();
						break;
					}
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
		#endregion
	}
	/// <summary>
	/// Reply with an int Code in field 1 and a bool IsBreach in field 2.
	/// </summary>
	public sealed class AckPracticeLvUp : pb::IMessage {//升级修为返回
		public bool CodeFlag_ = false;
		private int code_;
		public bool IsBreachFlag_ = false;
		private bool isBreach_;
		public static pb::MessageParser<AckPracticeLvUp> Parser { get { return _parser; } }
		private static readonly pb::MessageParser<AckPracticeLvUp> _parser = new pb::MessageParser<AckPracticeLvUp>(() => new AckPracticeLvUp());
		#region Properties
		public int Code {
			get { return code_; }
			set {
				CodeFlag_ = true;
				code_ = value;
			}
		}
		public bool IsBreach {
			get { return isBreach_; }
			set {
				IsBreachFlag_ = true;
				isBreach_ = value;
			}
		}
		#endregion
		#region Writer:客户端写入待包体的内容，WriteContext
		//write
		public void WriteTo(pb::CodedOutputStream output) {
			if (CodeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Code);
			}
			if (IsBreachFlag_) {
				output.WriteRawTag(16);
				output.WriteBool(IsBreach);
			}
		}
		#endregion
		#region 发送包体大小
		/// <summary>
		/// Code costs one tag byte plus its varint length, and IsBreach adds a fixed 2.
		/// </summary>
		public int CalculateSize() {
			int size = 0;
			if (CodeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
			}
			if (IsBreachFlag_) {
				size += 1 + 1;
			}
			return size;
		}
		#endregion
		#region 客户端处理从服务器返回来的buff
		/// <summary>
		/// Fields absent from the input keep 0 and false with their flags false. A reader can
		/// therefore tell an absent field from a received zero only by CodeFlag_ and IsBreachFlag_,
		/// not by the properties.
		/// </summary>
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
				case 8: {
						Code = input.ReadInt32();
						break;
					}
				case 16: {
						IsBreach = input.ReadBool();
						break;
					}
				default: {
						input.SkipLastField();
						break;
					}
				}
			}
		}
		#endregion
	}
}
#endregion

#pragma warning restore 1591, 0612, 3021
