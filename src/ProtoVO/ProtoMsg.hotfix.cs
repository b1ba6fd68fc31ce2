/*
 * Protobuf message classes for VIP, reward-choice and lottery requests and replies, which track
 * which fields are present with public boolean flags instead of comparing values against their
 * defaults. A setter, or any read of a repeated-field getter, raises the matching flag. WriteTo
 * and CalculateSize then handle only flagged fields, in ascending field-number order, so a field
 * set to 0, false or an empty string is still sent once it is flagged. MergeFrom reads tags until
 * the stream returns 0. It routes known tags back through the same setters or collections, so
 * parsed fields come out flagged, and it skips unknown tags. Each class's static Parser builds a
 * fresh instance per parse through its constructor, and the lottery replies nest PBLotteryOpenInfo
 * and PBLotteryBuyInfo inside AckLotteryPage and AckLotteryBuyInfo.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;

    /// NSVIP页面信息
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class AckVIPActivityInfo : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Shared parser whose factory calls the parameterless constructor for each parse, so every
        /// parsed message starts with all flags clear and only the fields present in the input
        /// become flagged.
        /// </summary>
        public static Google.Protobuf.MessageParser<global::ProtoVO.AckVIPActivityInfo> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.KeyValueMap> itemStates_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.KeyValueMap>();
        /// <summary>
        /// Presence flags are public, so a caller can clear one to drop a field from the output, or
        /// set one to send the stored value, including the 0 default, without going through the
        /// setter.
        /// </summary>
        public bool ProgressFlag_;
        private int progress_;
        /// <summary>
        /// Tag 18 is (2 &lt;&lt; 3) | 2: field 2 with the length-delimited wire type. Each
        /// KeyValueMap element is framed as its own tagged, length-prefixed entry and is decoded
        /// with KeyValueMap.Parser.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.KeyValueMap> _repeated_itemStates_codec = Google.Protobuf.FieldCodec.ForMessage<global::ProtoVO.KeyValueMap>(18, global::ProtoVO.KeyValueMap.Parser);
        /// <summary>
        /// Raised by merely reading ItemStates, not only by adding to it. A flagged but empty list
        /// still contributes no bytes, because the repeated codec writes nothing for zero elements.
        /// </summary>
        public bool ItemStatesFlag_;
        public bool RechargeAmountFlag_;
        private int rechargeAmount_;
        public bool UsageCountFlag_;
        private int usageCount_;
        public bool TotalCountFlag_;
        private int totalCount_;

        /// ActivityId = 59 活动进度
        public int Progress
        {
            get { return progress_; }
            set
            {
                // Storing the value and raising the flag together is what makes WriteTo emit field
                // 1. Code inside this class that assigned progress_ directly would leave the field
                // out of the output.
                progress_ = value;
                ProgressFlag_ = true;
            }
        }

        /// ActivityId = 58 领取状态
        public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.KeyValueMap> ItemStates
        {
            get
            {
                // The flag goes up on every read because callers mutate the list in place through
                // this getter, and the class has no other way to learn that items were added.
                ItemStatesFlag_ = true;
                return itemStates_;
            }
        }

        /// 累计充值
        public int RechargeAmount
        {
            get { return rechargeAmount_; }
            set
            {
                rechargeAmount_ = value;
                RechargeAmountFlag_ = true;
            }
        }

        /// 已领取的vip卡数量
        public int UsageCount
        {
            get { return usageCount_; }
            set
            {
                usageCount_ = value;
                UsageCountFlag_ = true;
            }
        }

        /// 总数量
        public int TotalCount
        {
            get { return totalCount_; }
            set
            {
                totalCount_ = value;
                TotalCountFlag_ = true;
            }
        }
        public AckVIPActivityInfo()
        {
        }
        /// <summary>
        /// Initialised when the class's static fields are set up, before the Parser property can
        /// first read it, so its position after the property does not matter.
        /// </summary>
        private static readonly MessageParser<global::ProtoVO.AckVIPActivityInfo> _parser = new MessageParser<global::ProtoVO.AckVIPActivityInfo>(() => new global::ProtoVO.AckVIPActivityInfo());

        /// <summary>
        /// Writes each flagged field as a precomputed tag followed by its value, in field-number
        /// order. Any change here must be mirrored in CalculateSize, because callers that size a
        /// buffer from CalculateSize expect WriteTo to produce exactly that many bytes.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (ProgressFlag_)
            {
                // Tag 8 is (1 << 3) | 0, field 1 with the varint wire type.
                output.WriteRawTag(8);
                output.WriteInt32(Progress);
            }

            if (ItemStatesFlag_)
            {
                // The repeated codec writes tag 18 and a length before each element itself, so no
                // raw tag is written here.
                this.itemStates_.WriteTo(output, _repeated_itemStates_codec);
            }

            if (RechargeAmountFlag_)
            {
                // Tag 24 is field 3 as a varint. Field 2 is the ItemStates list written just
                // above.
                output.WriteRawTag(24);
                output.WriteInt32(RechargeAmount);
            }

            if (UsageCountFlag_)
            {
                // Tag 32 is field 4 as a varint.
                output.WriteRawTag(32);
                output.WriteInt32(UsageCount);
            }

            if (TotalCountFlag_)
            {
                // Tag 40 is field 5 as a varint.
                output.WriteRawTag(40);
                output.WriteInt32(TotalCount);
            }

        }

        /// <summary>
        /// Adds one tag byte plus the varint length for each flagged scalar; one byte is enough
        /// because every tag here is below 128. For example, Progress = 300 encodes as the two
        /// bytes 0xAC 0x02 and adds 3, while a negative value such as -1 is sign-extended to ten
        /// bytes and adds 11.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (ProgressFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Progress);
            }

            if (ItemStatesFlag_)
            {
                // The codec's size already includes each element's tag and length prefix, so no
                // extra 1 is added for the list.
                size += this.itemStates_.CalculateSize(_repeated_itemStates_codec);
            }

            if (RechargeAmountFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RechargeAmount);
            }

            if (UsageCountFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UsageCount);
            }

            if (TotalCountFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TotalCount);
            }

            return size;
        }

        /// <summary>
        /// Scalars are overwritten, so the last occurrence of a field wins. Repeated entries are
        /// appended, so merging into an instance that already holds items adds to them rather than
        /// replacing them.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unknown tags are skipped rather than rejected. This includes a known
                        // field number arriving with a different wire type, such as tag 10 for
                        // field 1.
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            // Going through the setter raises ProgressFlag_, so a parsed message
                            // re-serialises with the same fields present.
                            Progress = input.ReadInt32();
                            break;
                        }

                    case 18:
                        {
                            // Each tag 18 carries one length-delimited KeyValueMap, which is
                            // appended. The flag is set by hand because the backing field is used
                            // here instead of the flag-raising getter.
                            itemStates_.AddEntriesFrom(input, _repeated_itemStates_codec);
                            ItemStatesFlag_ = true;
                            break;
                        }

                    case 24:
                        {
                            RechargeAmount = input.ReadInt32();
                            break;
                        }

                    case 32:
                        {
                            UsageCount = input.ReadInt32();
                            break;
                        }

                    case 40:
                        {
                            TotalCount = input.ReadInt32();
                            break;
                        }

                }

            }

        }

    }

    /// CSReqActiveVIP 1109 领取VIP卡
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class ReqActiveVIP : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.ReqActiveVIP> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        public bool IdFlag_;
        private int id_;

        /// 第几张VIP卡
        public int Id
        {
            get { return id_; }
            set
            {
                id_ = value;
                IdFlag_ = true;
            }
        }
        public ReqActiveVIP()
        {
        }
        private static readonly MessageParser<global::ProtoVO.ReqActiveVIP> _parser = new MessageParser<global::ProtoVO.ReqActiveVIP>(() => new global::ProtoVO.ReqActiveVIP());

        /// <summary>
        /// With IdFlag_ clear the message serialises to zero bytes, so an Id of 0 reaches the wire
        /// only after the setter or the flag has been used. For example, Id = 3 writes 0x08 0x03.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (IdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Id);
            }

        }

        public int CalculateSize()
        {
            int size = 0;

            if (IdFlag_)
            {
                // For Id = 3 this adds 1 tag byte and 1 varint byte, giving 2.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
            }

            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            // A later tag 8 overwrites an earlier one, so the last Id in the input
                            // wins.
                            Id = input.ReadInt32();
                            break;
                        }

                }

            }

        }

    }

    /// 领取选择宝箱奖励信息
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class ReqActivityChoiceReward : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.ReqActivityChoiceReward> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        private readonly Google.Protobuf.Collections.RepeatedField<int> giftConfigId_ = new Google.Protobuf.Collections.RepeatedField<int>();
        public bool ConfigIdFlag_;
        private int configId_;
        /// <summary>
        /// Tag 18 makes field 2 a packed repeated int32. On write, all values go into one
        /// length-delimited block instead of one tag per value.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_giftConfigId_codec = Google.Protobuf.FieldCodec.ForInt32(18);
        /// <summary>
        /// Raised when GiftConfigId is read, in the same way as the other repeated-field flags.
        /// </summary>
        public bool GiftConfigIdFlag_;

        public int ConfigId
        {
            get { return configId_; }
            set
            {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }
        public Google.Protobuf.Collections.RepeatedField<int> GiftConfigId
        {
            get
            {
                GiftConfigIdFlag_ = true;
                return giftConfigId_;
            }
        }
        public ReqActivityChoiceReward()
        {
        }
        private static readonly MessageParser<global::ProtoVO.ReqActivityChoiceReward> _parser = new MessageParser<global::ProtoVO.ReqActivityChoiceReward>(() => new global::ProtoVO.ReqActivityChoiceReward());

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (ConfigIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }

            if (GiftConfigIdFlag_)
            {
                // Writes tag 18, the payload length, then each value as a varint. For values {5,
                // 300} the bytes are 0x12 0x03 0x05 0xAC 0x02, and an empty list writes nothing.
                this.giftConfigId_.WriteTo(output, _repeated_giftConfigId_codec);
            }

        }

        public int CalculateSize()
        {
            int size = 0;

            if (ConfigIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
            }

            if (GiftConfigIdFlag_)
            {
                // For the {5, 300} example this adds 5: one tag byte, one length byte and three
                // payload bytes.
                size += this.giftConfigId_.CalculateSize(_repeated_giftConfigId_codec);
            }

            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            ConfigId = input.ReadInt32();
                            break;
                        }

                    // Field 2 is accepted both packed under tag 18 and as separate varints under
                    // tag 16, which is (2 << 3) | 0. AddEntriesFrom reads whichever form matches
                    // the tag it just consumed, and both forms append to the same list.
                    case 18:
                    case 16:
                        {
                            giftConfigId_.AddEntriesFrom(input, _repeated_giftConfigId_codec);
                            GiftConfigIdFlag_ = true;
                            break;
                        }

                }

            }

        }

    }

    /// 领取选择宝箱奖励信息
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class AckActivityChoiceReward : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.AckActivityChoiceReward> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        public bool CodeFlag_;
        private int code_;

        /// <summary>
        /// As with the other scalars, reading Code returns 0 whether or not a code was received;
        /// only CodeFlag_ tells the two apart.
        /// </summary>
        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }
        public AckActivityChoiceReward()
        {
        }
        private static readonly MessageParser<global::ProtoVO.AckActivityChoiceReward> _parser = new MessageParser<global::ProtoVO.AckActivityChoiceReward>(() => new global::ProtoVO.AckActivityChoiceReward());

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // An unflagged Code produces an empty message, which a reader parses back to Code 0
            // with the flag clear.
            if (CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }

        }

        public int CalculateSize()
        {
            int size = 0;

            if (CodeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
            }

            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Code = input.ReadInt32();
                            break;
                        }

                }

            }

        }

    }

    /// 购买信息
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class PBLotteryBuyInfo : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.PBLotteryBuyInfo> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        public bool BuyTimeFlag_;
        private long buyTime_;
        /// <summary>
        /// Starts as an empty string, and the setter refuses null, so WriteString and
        /// ComputeStringSize never receive null.
        /// </summary>
        private string name_ = "";
        public bool NameFlag_;

        /// 购买时间
        public long BuyTime
        {
            get { return buyTime_; }
            set
            {
                buyTime_ = value;
                BuyTimeFlag_ = true;
            }
        }

        /// 名称
        public string Name
        {
            get { return name_; }
            set
            {
                // CheckNotNull throws ArgumentNullException for null. An empty string is accepted
                // and still raises NameFlag_, so it is written as a zero-length field.
                name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                NameFlag_ = true;
            }
        }
        public PBLotteryBuyInfo()
        {
        }
        private static readonly MessageParser<global::ProtoVO.PBLotteryBuyInfo> _parser = new MessageParser<global::ProtoVO.PBLotteryBuyInfo>(() => new global::ProtoVO.PBLotteryBuyInfo());

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (BuyTimeFlag_)
            {
                output.WriteRawTag(8);
                // Field 1 is written as a 64-bit varint under the same tag value 8 used for 32-bit
                // fields, because the tag records only the wire type, not the width.
                output.WriteInt64(BuyTime);
            }

            if (NameFlag_)
            {
                // Tag 18 is field 2, length-delimited. WriteString emits the UTF-8 byte count and
                // then the bytes.
                output.WriteRawTag(18);
                output.WriteString(Name);
            }

        }

        public int CalculateSize()
        {
            int size = 0;

            if (BuyTimeFlag_)
            {
                // A negative BuyTime takes ten varint bytes, so this adds 11.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(BuyTime);
            }

            if (NameFlag_)
            {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes. Two characters
                // that take three bytes each add 1 + 1 + 6 = 8.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
            }

            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            BuyTime = input.ReadInt64();
                            break;
                        }

                    case 18:
                        {
                            // Assigning through the setter raises NameFlag_, and ReadString never
                            // yields null, so the null check passes.
                            Name = input.ReadString();
                            break;
                        }

                }

            }

        }

    }

    /// 开奖信息
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class PBLotteryOpenInfo : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.PBLotteryOpenInfo> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        private readonly Google.Protobuf.Collections.RepeatedField<string> name_ = new Google.Protobuf.Collections.RepeatedField<string>();
        public bool TypeFlag_;
        private int type_;
        /// <summary>
        /// Strings cannot be packed, so every name is written under its own tag 18 with its own
        /// length prefix.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<string> _repeated_name_codec = Google.Protobuf.FieldCodec.ForString(18);
        /// <summary>
        /// Raised on any read of the Name getter. A flagged empty list still writes nothing.
        /// </summary>
        public bool NameFlag_;

        /// 奖励类型
        public int Type
        {
            get { return type_; }
            set
            {
                type_ = value;
                TypeFlag_ = true;
            }
        }

        /// 奖励名称
        public Google.Protobuf.Collections.RepeatedField<string> Name
        {
            get
            {
                NameFlag_ = true;
                return name_;
            }
        }
        public PBLotteryOpenInfo()
        {
        }
        private static readonly MessageParser<global::ProtoVO.PBLotteryOpenInfo> _parser = new MessageParser<global::ProtoVO.PBLotteryOpenInfo>(() => new global::ProtoVO.PBLotteryOpenInfo());

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (TypeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
            }

            if (NameFlag_)
            {
                // For names {"a", "bc"} the output is 0x12 0x01 'a' 0x12 0x02 'b' 'c'.
                this.name_.WriteTo(output, _repeated_name_codec);
            }

        }

        public int CalculateSize()
        {
            int size = 0;

            if (TypeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
            }

            if (NameFlag_)
            {
                size += this.name_.CalculateSize(_repeated_name_codec);
            }

            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Type = input.ReadInt32();
                            break;
                        }

                    case 18:
                        {
                            // Each tag 18 appends one string, so names keep the order they arrived
                            // in.
                            name_.AddEntriesFrom(input, _repeated_name_codec);
                            NameFlag_ = true;
                            break;
                        }

                }

            }

        }

    }

    /// 客户端请求数据----消息编号：20050
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class ReqLotteryPage : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.ReqLotteryPage> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        public ReqLotteryPage()
        {
        }
        private static readonly MessageParser<global::ProtoVO.ReqLotteryPage> _parser = new MessageParser<global::ProtoVO.ReqLotteryPage>(() => new global::ProtoVO.ReqLotteryPage());

        /// <summary>
        /// Has no fields, so WriteTo writes nothing and the serialised form is zero bytes long.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        /// <summary>
        /// Consumes and discards every field in the input, so any payload parses into the same
        /// empty instance.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }

            }

        }

    }

    /// 服务器反馈数据----消息编号：40050
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class AckLotteryPage : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.AckLotteryPage> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBLotteryOpenInfo> openInfos_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBLotteryOpenInfo>();
        /// <summary>
        /// Field layout: 1 ThisPhase, 2 BeforePhase, 3 LastLotteryTime as int64, 4 IsCanBuy, 5
        /// OpenInfos, 6 BuyInfos, 7 IsOpenBuy.
        /// </summary>
        public bool ThisPhaseFlag_;
        private int thisPhase_;
        public bool BeforePhaseFlag_;
        private int beforePhase_;
        public bool LastLotteryTimeFlag_;
        private long lastLotteryTime_;
        public bool IsCanBuyFlag_;
        private bool isCanBuy_;
        private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBLotteryBuyInfo> buyInfos_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBLotteryBuyInfo>();
        /// <summary>
        /// Tag 42 is (5 &lt;&lt; 3) | 2. Each PBLotteryOpenInfo is framed separately and parsed
        /// with that class's Parser.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBLotteryOpenInfo> _repeated_openInfos_codec = Google.Protobuf.FieldCodec.ForMessage<global::ProtoVO.PBLotteryOpenInfo>(42, global::ProtoVO.PBLotteryOpenInfo.Parser);
        public bool OpenInfosFlag_;
        /// <summary>
        /// Tag 50 is (6 &lt;&lt; 3) | 2, for the PBLotteryBuyInfo elements.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBLotteryBuyInfo> _repeated_buyInfos_codec = Google.Protobuf.FieldCodec.ForMessage<global::ProtoVO.PBLotteryBuyInfo>(50, global::ProtoVO.PBLotteryBuyInfo.Parser);
        public bool BuyInfosFlag_;
        public bool IsOpenBuyFlag_;
        private bool isOpenBuy_;

        /// 当前第几期
        public int ThisPhase
        {
            get { return thisPhase_; }
            set
            {
                thisPhase_ = value;
                ThisPhaseFlag_ = true;
            }
        }

        /// 上主期
        public int BeforePhase
        {
            get { return beforePhase_; }
            set
            {
                beforePhase_ = value;
                BeforePhaseFlag_ = true;
            }
        }

        /// 上期开奖时间
        public long LastLotteryTime
        {
            get { return lastLotteryTime_; }
            set
            {
                lastLotteryTime_ = value;
                LastLotteryTimeFlag_ = true;
            }
        }

        /// 能否购买
        public bool IsCanBuy
        {
            // Returns false both when false was received and when the field was absent; check
            // IsCanBuyFlag_ to tell them apart.
            get { return isCanBuy_; }
            set
            {
                isCanBuy_ = value;
                IsCanBuyFlag_ = true;
            }
        }

        /// 开奖信息
        public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBLotteryOpenInfo> OpenInfos
        {
            get
            {
                OpenInfosFlag_ = true;
                return openInfos_;
            }
        }

        /// 购买信息
        public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBLotteryBuyInfo> BuyInfos
        {
            get
            {
                BuyInfosFlag_ = true;
                return buyInfos_;
            }
        }

        /// 是否开通任务购买
        public bool IsOpenBuy
        {
            get { return isOpenBuy_; }
            set
            {
                isOpenBuy_ = value;
                IsOpenBuyFlag_ = true;
            }
        }
        public AckLotteryPage()
        {
        }
        private static readonly MessageParser<global::ProtoVO.AckLotteryPage> _parser = new MessageParser<global::ProtoVO.AckLotteryPage>(() => new global::ProtoVO.AckLotteryPage());

        /// <summary>
        /// Writes fields 1 through 7 in order, interleaving raw-tagged scalars with the two
        /// codec-framed lists.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (ThisPhaseFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ThisPhase);
            }

            if (BeforePhaseFlag_)
            {
                // Tag 16 is field 2 as a varint.
                output.WriteRawTag(16);
                output.WriteInt32(BeforePhase);
            }

            if (LastLotteryTimeFlag_)
            {
                output.WriteRawTag(24);
                // Tag 24 pairs with WriteInt64, so a negative time takes ten bytes.
                output.WriteInt64(LastLotteryTime);
            }

            if (IsCanBuyFlag_)
            {
                output.WriteRawTag(32);
                // WriteBool emits a single varint byte, 1 for true and 0 for false.
                output.WriteBool(IsCanBuy);
            }

            if (OpenInfosFlag_)
            {
                // Each element goes out as tag 42, its length taken from the element's own
                // CalculateSize, and then its own WriteTo output. An element with no flags set is
                // sent as a tag with length 0.
                this.openInfos_.WriteTo(output, _repeated_openInfos_codec);
            }

            if (BuyInfosFlag_)
            {
                this.buyInfos_.WriteTo(output, _repeated_buyInfos_codec);
            }

            if (IsOpenBuyFlag_)
            {
                output.WriteRawTag(56);
                // Tag 56 is field 7 as a varint.
                output.WriteBool(IsOpenBuy);
            }

        }

        public int CalculateSize()
        {
            int size = 0;

            if (ThisPhaseFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ThisPhase);
            }

            if (BeforePhaseFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BeforePhase);
            }

            if (LastLotteryTimeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(LastLotteryTime);
            }

            if (IsCanBuyFlag_)
            {
                // A bool is always one varint byte, so the size is fixed at tag plus one whatever
                // the value.
                size += 1 + 1;
            }

            if (OpenInfosFlag_)
            {
                // Uses each element's CalculateSize. An open-info element holding only Type = 2
                // has a 2-byte body and adds 1 + 1 + 2 = 4 here.
                size += this.openInfos_.CalculateSize(_repeated_openInfos_codec);
            }

            if (BuyInfosFlag_)
            {
                size += this.buyInfos_.CalculateSize(_repeated_buyInfos_codec);
            }

            if (IsOpenBuyFlag_)
            {
                size += 1 + 1;
            }

            return size;
        }

        /// <summary>
        /// Scalars pass through their setters so their flags come out raised. The two lists append
        /// and set their flags by hand, as in the other classes.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            ThisPhase = input.ReadInt32();
                            break;
                        }

                    case 16:
                        {
                            BeforePhase = input.ReadInt32();
                            break;
                        }

                    case 24:
                        {
                            LastLotteryTime = input.ReadInt64();
                            break;
                        }

                    case 32:
                        {
                            // ReadBool treats any non-zero varint as true.
                            IsCanBuy = input.ReadBool();
                            break;
                        }

                    case 42:
                        {
                            // Each tag 42 carries one PBLotteryOpenInfo, created by that class's
                            // Parser and appended. Its nested fields are flagged by its own
                            // MergeFrom.
                            openInfos_.AddEntriesFrom(input, _repeated_openInfos_codec);
                            OpenInfosFlag_ = true;
                            break;
                        }

                    case 50:
                        {
                            // Each tag 50 carries one PBLotteryBuyInfo, appended after any already
                            // held.
                            buyInfos_.AddEntriesFrom(input, _repeated_buyInfos_codec);
                            BuyInfosFlag_ = true;
                            break;
                        }

                    case 56:
                        {
                            IsOpenBuy = input.ReadBool();
                            break;
                        }

                }

            }

        }

    }

    /// 玩家购买后的信息
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class AckLotteryBuyInfo : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.AckLotteryBuyInfo> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        public bool BuyInfoFlag_;
        /// <summary>
        /// Starts as null, so BuyInfo returns null until it is assigned or parsed.
        /// </summary>
        private global::ProtoVO.PBLotteryBuyInfo buyInfo_;

        /// 购买信息
        public global::ProtoVO.PBLotteryBuyInfo BuyInfo
        {
            get { return buyInfo_; }
            set
            {
                buyInfo_ = value;
                BuyInfoFlag_ = true;
            }
        }
        public AckLotteryBuyInfo()
        {
        }
        private static readonly MessageParser<global::ProtoVO.AckLotteryBuyInfo> _parser = new MessageParser<global::ProtoVO.AckLotteryBuyInfo>(() => new global::ProtoVO.AckLotteryBuyInfo());

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (BuyInfoFlag_)
            {
                // Tag 10 is field 1, length-delimited. WriteMessage emits the nested message's
                // size and then its fields, so only the nested fields flagged in that instance are
                // included.
                output.WriteRawTag(10);
                output.WriteMessage(BuyInfo);
            }

        }

        public int CalculateSize()
        {
            int size = 0;

            if (BuyInfoFlag_)
            {
                // ComputeMessageSize covers the length prefix plus the nested size. A nested
                // PBLotteryBuyInfo holding only BuyTime = 1 has a 2-byte body, so this adds 1 + 1
                // + 2 = 4.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(BuyInfo);
            }

            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // Reusing an existing instance means several occurrences of field 1
                            // merge into one PBLotteryBuyInfo. A BuyInfo assigned before parsing
                            // is updated in place rather than replaced.
                            if (buyInfo_ == null)
                            {
                                buyInfo_ = new global::ProtoVO.PBLotteryBuyInfo();
                            }

                            input.ReadMessage(buyInfo_);
                            // Set by hand because the nested message is filled through the backing
                            // field, not the setter.
                            BuyInfoFlag_ = true;
                            break;
                        }

                }

            }

        }

    }

    /// 玩家购买后的信息
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class ReqCheckLotteryBuy : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.ReqCheckLotteryBuy> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        public ReqCheckLotteryBuy()
        {
        }
        private static readonly MessageParser<global::ProtoVO.ReqCheckLotteryBuy> _parser = new MessageParser<global::ProtoVO.ReqCheckLotteryBuy>(() => new global::ProtoVO.ReqCheckLotteryBuy());

        /// <summary>
        /// Has no fields, so the serialised form is zero bytes long.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        /// <summary>
        /// Every incoming field is skipped, so any payload yields an empty instance.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }

            }

        }

    }

    /// 玩家购买后的信息
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class AckCheckLotteryBuy : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.AckCheckLotteryBuy> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        public bool CodeFlag_;
        private int code_;

        /// <summary>
        /// Field 1, written only once assigned or flagged. A received 0 and an absent code both
        /// read back as 0 here.
        /// </summary>
        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }
        public AckCheckLotteryBuy()
        {
        }
        private static readonly MessageParser<global::ProtoVO.AckCheckLotteryBuy> _parser = new MessageParser<global::ProtoVO.AckCheckLotteryBuy>(() => new global::ProtoVO.AckCheckLotteryBuy());

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Tag 8 is field 1 as a varint. A negative code is sign-extended to ten bytes.
            if (CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }

        }

        public int CalculateSize()
        {
            int size = 0;

            if (CodeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
            }

            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            // A later tag 8 overwrites an earlier one, so the last code in the
                            // input wins.
                            Code = input.ReadInt32();
                            break;
                        }

                }

            }

        }

    }

    /// 客户端请求数据----消息编号：20081
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", " (Hotfix V2.0.0) ")]
    public sealed class ReqPuManWuLiPage : Google.Protobuf.IMessage
    {
        public static Google.Protobuf.MessageParser<global::ProtoVO.ReqPuManWuLiPage> Parser
        {
            get { return _parser; }
        }

        // Use C# field naming conventions, despite the name used in the proto file.
        public ReqPuManWuLiPage()
        {
        }
        private static readonly MessageParser<global::ProtoVO.ReqPuManWuLiPage> _parser = new MessageParser<global::ProtoVO.ReqPuManWuLiPage>(() => new global::ProtoVO.ReqPuManWuLiPage());

        /// <summary>
        /// Has no fields, so the serialised form is zero bytes long.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        /// <summary>
        /// Skips every incoming field, so any payload parses into the same empty instance.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }

            }

        }

    }

}
