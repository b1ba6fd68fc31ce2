/*
 * Hand-written protobuf message classes that pair request and acknowledgement payloads, each
 * reading and writing the binary wire format itself through Google.Protobuf's CodedOutputStream
 * and CodedInputStream. Every scalar has a public Flag_ boolean that its setter raises, and every
 * repeated field's flag is raised whenever its getter is touched. WriteTo and CalculateSize emit a
 * field only when its flag is true, so presence, not a non-default value, decides what goes on the
 * wire. CalculateSize must count exactly the bytes WriteTo writes, field for field. MergeFrom
 * loops until ReadTag returns 0, routes known tags to fields and skips the rest, and each static
 * Parser creates a fresh instance to merge into. No flag is ever cleared here, so a reused
 * instance keeps earlier fields marked and keeps appending to its lists.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO{
    ///<summary>上海国庆活动商店 1015</summary>
    public sealed class ReqNationalDayShopInfo : IMessage{
        /// <summary>
        /// Shared parser whose factory yields a new empty instance for every parse, so two parsed
        /// messages never share state.
        /// </summary>
        public static MessageParser<ReqNationalDayShopInfo> Parser{
            get{ return _parser; }
        }

        /// <summary>
        /// Carries no fields, so nothing is written and the encoded body is zero bytes long.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            
        }

        /// <summary>
        /// Stays 0 to agree with the empty WriteTo; any nonzero value would make a length prefix
        /// disagree with the bytes actually written.
        /// </summary>
        public int CalculateSize(){
            int output = 0;
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            // ReadTag returns 0 at end of input, which ends the loop; every tag read here is
            // skipped, so any bytes sent for this message are consumed and dropped.
            while((tag = input.ReadTag()) != 0){
                input.SkipLastField();   
            }
        }
        public ReqNationalDayShopInfo(){}

        private static readonly MessageParser<ReqNationalDayShopInfo> _parser =
            new MessageParser<ReqNationalDayShopInfo>(() =>{
                return new ReqNationalDayShopInfo();
            });
    }
}
namespace ProtoVO{
    ///<summary>上海国庆活动商店 1015</summary>
    public sealed class AckNationalDayShopInfo : IMessage{
        /// <summary>
        /// Parser whose factory starts each parse from an empty list with its flag false.
        /// </summary>
        public static MessageParser<AckNationalDayShopInfo> Parser{
            get{ return _parser; }
        }

        /// <summary>
        /// Created once and never replaced; callers fill it through ShopInfo and MergeFrom appends
        /// to it, so content only grows unless a caller clears it.
        /// </summary>
        readonly RepeatedField<KeyValueMap> shopInfo_ = new RepeatedField<KeyValueMap>();
        public RepeatedField<KeyValueMap>ShopInfo{
            // Any access, even a plain read, marks the list present; a list never touched stays
            // unflagged and WriteTo skips it.
            get{
                ShopInfoFlag_ = true;
                return shopInfo_; 
            } 
        }
        /// <summary>
        /// Public and writable from outside; nothing in this class resets it once set.
        /// </summary>
        public bool ShopInfoFlag_;
        public void WriteTo(CodedOutputStream output){
            // A flagged but empty list still adds no bytes, because an empty RepeatedField writes
            // nothing.
            if(ShopInfoFlag_){
                // Each entry becomes its own record: tag byte 0x0A, the entry's length as a
                // varint, then the entry's own encoded body.
                shopInfo_.WriteTo(output, _repeated_shopInfo_codec);
            }
        }

        public int CalculateSize(){
            int output = 0;
            if(ShopInfoFlag_){
                // Adds tag, length prefix and body for every entry; it has to match WriteTo so
                // that an enclosing length prefix is right.
                output += shopInfo_.CalculateSize(_repeated_shopInfo_codec);
            }
            
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                // Unknown tags fall to default and are skipped, so they are lost if this object is
                // written out again.
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    // 0xa is field 1 with wire type 2 (1<<3|2); each occurrence parses one
                    // KeyValueMap and appends it, keeping arrival order.
                    case 0xa:
                        shopInfo_.AddEntriesFrom(input, _repeated_shopInfo_codec);
                        ShopInfoFlag_ = true;
                        break;
                }
            }
        }
        public AckNationalDayShopInfo(){}

        private static readonly MessageParser<AckNationalDayShopInfo> _parser =
            new MessageParser<AckNationalDayShopInfo>(() =>{
                return new AckNationalDayShopInfo();
            });

        /// <summary>
        /// Tag 10 is the same 0x0A matched in MergeFrom; changing one without the other breaks
        /// round-tripping of the list.
        /// </summary>
        private static readonly FieldCodec<KeyValueMap> _repeated_shopInfo_codec
            = FieldCodec.ForMessage<KeyValueMap>(10, KeyValueMap.Parser);
    }
}
namespace ProtoVO{
    ///<summary>上海国庆活动商店购买 1016</summary>
    public sealed class ReqNationalDayShop : IMessage{
        public static MessageParser<ReqNationalDayShop> Parser{
            get{ return _parser; }
        }

        /// <summary>
        /// Backing value for field 1; reads as 0 until assigned or parsed.
        /// </summary>
        private int configId_;
        public int ConfigId{
            get{ return configId_; }
            // Any assignment, 0 included, marks the field present, so ConfigId = 0 is still
            // written as the two bytes 0x08 0x00.
            set{ configId_ = value;
                ConfigIdFlag_ = true;
            }
        }
        public bool ConfigIdFlag_;
        private int num_;
        public int Num{
            get{ return num_; }
            set{ num_ = value;
                NumFlag_ = true;
            }
        }
        public bool NumFlag_;
        /// <summary>
        /// Fields go out in ascending field-number order, each as a one-byte tag followed by a
        /// varint value.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            if(ConfigIdFlag_){
                // 0x8 is field 1 with varint wire type (1<<3|0).
                output.WriteRawTag(0x8);
                output.WriteInt32(ConfigId);
            }
            if(NumFlag_){
                // 0x10 is field 2 with varint wire type (2<<3|0).
                output.WriteRawTag(0x10);
                output.WriteInt32(Num);
            }
        }

        public int CalculateSize(){
            int output = 0;
            if(ConfigIdFlag_){
                // One tag byte plus the varint length: ConfigId 300 needs 2 varint bytes, giving
                // 3; a negative value is sign-extended to 10 bytes, giving 11.
                output += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if(NumFlag_){
                // Num 5 adds 1+1 = 2, so ConfigId 300 with Num 5 totals 5 bytes.
                output += 1 + CodedOutputStream.ComputeInt32Size(Num);
            }
            
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            // If a scalar field appears more than once, the last occurrence wins because each
            // match overwrites the stored value.
            while((tag = input.ReadTag()) != 0){
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    // Only the varint form of field 1 lands here; field 1 sent with any other wire
                    // type falls to default and is skipped.
                    case 0x8:
                        ConfigId = input.ReadInt32();
                        ConfigIdFlag_ = true;
                        break;
                    case 0x10:
                        Num = input.ReadInt32();
                        NumFlag_ = true;
                        break;
                }
            }
        }
        public ReqNationalDayShop(){}

        private static readonly MessageParser<ReqNationalDayShop> _parser =
            new MessageParser<ReqNationalDayShop>(() =>{
                return new ReqNationalDayShop();
            });
    }
}
namespace ProtoVO{
    ///<summary>翻牌活动页面信息 1017</summary>
    public sealed class ReqNationalDayPage : IMessage{
        /// <summary>
        /// Parser for a field-less message; parsing any input still yields an empty instance.
        /// </summary>
        public static MessageParser<ReqNationalDayPage> Parser{
            get{ return _parser; }
        }

        /// <summary>
        /// Empty body: the message has no fields to write.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            
        }

        public int CalculateSize(){
            int output = 0;
            return output;
        }

        /// <summary>
        /// Consumes and discards every field until ReadTag reports the end with 0.
        /// </summary>
        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                input.SkipLastField();   
            }
        }
        public ReqNationalDayPage(){}

        private static readonly MessageParser<ReqNationalDayPage> _parser =
            new MessageParser<ReqNationalDayPage>(() =>{
                return new ReqNationalDayPage();
            });
    }
}
namespace ProtoVO{
    ///<summary>翻牌活动页面信息 1017</summary>
    public sealed class AckNationalDayPage : IMessage{
        /// <summary>
        /// Parser for a message with one scalar and two int lists, all unflagged on a fresh
        /// instance.
        /// </summary>
        public static MessageParser<AckNationalDayPage> Parser{
            get{ return _parser; }
        }

        private int lotteryTime_;
        /// <summary>
        /// Assigning, or parsing field 1, marks it present so WriteTo emits it even when the value
        /// is 0.
        /// </summary>
        public int LotteryTime{
            get{ return lotteryTime_; }
            set{ lotteryTime_ = value;
                LotteryTimeFlag_ = true;
            }
        }
        public bool LotteryTimeFlag_;
        /// <summary>
        /// Values of field 2; written packed because its codec tag is 18 (field 2, wire type 2).
        /// </summary>
        readonly RepeatedField<int> timesRewardId_ = new RepeatedField<int>();
        public RepeatedField<int>TimesRewardId{
            get{
                // Reading the list flags it; with entries present WriteTo then emits one packed
                // record for it.
                TimesRewardIdFlag_ = true;
                return timesRewardId_; 
            } 
        }
        public bool TimesRewardIdFlag_;
        /// <summary>
        /// Values of field 3; written packed under codec tag 26 (field 3, wire type 2).
        /// </summary>
        readonly RepeatedField<int> indexList_ = new RepeatedField<int>();
        public RepeatedField<int>IndexList{
            get{
                IndexListFlag_ = true;
                return indexList_; 
            } 
        }
        public bool IndexListFlag_;
        /// <summary>
        /// Writes field 1, then the field 2 list, then the field 3 list, matching the order
        /// CalculateSize counts them.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            if(LotteryTimeFlag_){
                output.WriteRawTag(0x8);
                output.WriteInt32(LotteryTime);
            }
            if(TimesRewardIdFlag_){
                // Writes one 0x12 tag, the byte length of all the varints, then the varints:
                // values 1, 2, 300 give 12 04 01 02 AC 02, six bytes.
                timesRewardId_.WriteTo(output, _repeated_timesRewardId_codec);
            }
            if(IndexListFlag_){
                indexList_.WriteTo(output, _repeated_indexList_codec);
            }
        }

        public int CalculateSize(){
            int output = 0;
            if(LotteryTimeFlag_){
                output += 1 + CodedOutputStream.ComputeInt32Size(LotteryTime);
            }
            if(TimesRewardIdFlag_){
                // Counts tag, packed length prefix and payload, the 6 bytes of the example above;
                // an empty list counts 0.
                output += timesRewardId_.CalculateSize(_repeated_timesRewardId_codec);
            }
            if(IndexListFlag_){
                output += indexList_.CalculateSize(_repeated_indexList_codec);
            }
            
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    case 0x8:
                        LotteryTime = input.ReadInt32();
                        LotteryTimeFlag_ = true;
                        break;
                    // Accepts field 2 both as a single varint (0x10) and as a packed run (0x12);
                    // AddEntriesFrom reads one value or the whole run depending on the tag and
                    // appends.
                    case 0x10:
                    case 0x12:
                        timesRewardId_.AddEntriesFrom(input, _repeated_timesRewardId_codec);
                        TimesRewardIdFlag_ = true;
                        break;
                    // Same rule for field 3: 0x18 carries one varint, 0x1a a packed run, and both
                    // append to IndexList.
                    case 0x18:
                    case 0x1a:
                        indexList_.AddEntriesFrom(input, _repeated_indexList_codec);
                        IndexListFlag_ = true;
                        break;
                }
            }
        }
        public AckNationalDayPage(){}

        private static readonly MessageParser<AckNationalDayPage> _parser =
            new MessageParser<AckNationalDayPage>(() =>{
                return new AckNationalDayPage();
            });

        /// <summary>
        /// Tags 18 and 26 fix the packed write format for fields 2 and 3 and must agree with the
        /// 0x12 and 0x1a cases in MergeFrom.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_timesRewardId_codec = FieldCodec.ForInt32(18);
        private static readonly FieldCodec<int> _repeated_indexList_codec = FieldCodec.ForInt32(26);
    }
}
namespace ProtoVO{
    ///<summary>国庆翻牌请求 1018</summary>
    public sealed class ReqNationalDayLottery : IMessage{
        /// <summary>
        /// Parser producing a fresh request whose single field starts unflagged.
        /// </summary>
        public static MessageParser<ReqNationalDayLottery> Parser{
            get{ return _parser; }
        }

        private int times_;
        public int Times{
            get{ return times_; }
            set{ times_ = value;
                TimesFlag_ = true;
            }
        }
        public bool TimesFlag_;
        /// <summary>
        /// Emits the field only once Times has been assigned or parsed, so an unassigned Times is
        /// absent from the output rather than written as 0.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            if(TimesFlag_){
                output.WriteRawTag(0x8);
                output.WriteInt32(Times);
            }
        }

        public int CalculateSize(){
            int output = 0;
            if(TimesFlag_){
                // Times 1 adds 1+1 = 2; 127 still fits one varint byte, while 128 needs two,
                // giving 3.
                output += 1 + CodedOutputStream.ComputeInt32Size(Times);
            }
            
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    // Only the varint form of field 1 is recognised; every other tag is skipped.
                    case 0x8:
                        Times = input.ReadInt32();
                        TimesFlag_ = true;
                        break;
                }
            }
        }
        public ReqNationalDayLottery(){}

        private static readonly MessageParser<ReqNationalDayLottery> _parser =
            new MessageParser<ReqNationalDayLottery>(() =>{
                return new ReqNationalDayLottery();
            });
    }
}
namespace ProtoVO{
    ///<summary>国庆翻牌返回 1018</summary>
    public sealed class AckNationalDayLottery : IMessage{
        /// <summary>
        /// Parser for a reply holding one scalar and two packed int lists.
        /// </summary>
        public static MessageParser<AckNationalDayLottery> Parser{
            get{ return _parser; }
        }

        private int code_;
        /// <summary>
        /// Field 1; when assigned it is written even as 0, so a zero Code is distinguishable from
        /// an absent one through CodeFlag_.
        /// </summary>
        public int Code{
            get{ return code_; }
            set{ code_ = value;
                CodeFlag_ = true;
            }
        }
        public bool CodeFlag_;
        /// <summary>
        /// Field 2 list, written packed by the codec with tag 18.
        /// </summary>
        readonly RepeatedField<int> configIdList_ = new RepeatedField<int>();
        public RepeatedField<int>ConfigIdList{
            // The getter raises the flag on any access, including reads made only to inspect the
            // list.
            get{
                ConfigIdListFlag_ = true;
                return configIdList_; 
            } 
        }
        public bool ConfigIdListFlag_;
        /// <summary>
        /// Field 3 list, written packed by the codec with tag 26.
        /// </summary>
        readonly RepeatedField<int> indexList_ = new RepeatedField<int>();
        public RepeatedField<int>IndexList{
            get{
                IndexListFlag_ = true;
                return indexList_; 
            } 
        }
        public bool IndexListFlag_;
        /// <summary>
        /// Fields leave in order 1, 2, 3; an empty list contributes nothing even if its flag is
        /// set.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            if(CodeFlag_){
                output.WriteRawTag(0x8);
                output.WriteInt32(Code);
            }
            if(ConfigIdListFlag_){
                // One packed record: tag 0x12, total varint length, then each value.
                configIdList_.WriteTo(output, _repeated_configIdList_codec);
            }
            if(IndexListFlag_){
                indexList_.WriteTo(output, _repeated_indexList_codec);
            }
        }

        public int CalculateSize(){
            int output = 0;
            if(CodeFlag_){
                output += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }
            if(ConfigIdListFlag_){
                // Must track WriteTo: for values 5 and 6 this adds tag 1 + length 1 + payload 2 =
                // 4 bytes.
                output += configIdList_.CalculateSize(_repeated_configIdList_codec);
            }
            if(IndexListFlag_){
                output += indexList_.CalculateSize(_repeated_indexList_codec);
            }
            
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    case 0x8:
                        Code = input.ReadInt32();
                        CodeFlag_ = true;
                        break;
                    // Field 2 arrives either unpacked (0x10, one value per tag) or packed (0x12, a
                    // length-prefixed run); both append to ConfigIdList.
                    case 0x10:
                    case 0x12:
                        configIdList_.AddEntriesFrom(input, _repeated_configIdList_codec);
                        ConfigIdListFlag_ = true;
                        break;
                    // Field 3 follows the same two forms; repeated occurrences keep appending to
                    // IndexList in arrival order.
                    case 0x18:
                    case 0x1a:
                        indexList_.AddEntriesFrom(input, _repeated_indexList_codec);
                        IndexListFlag_ = true;
                        break;
                }
            }
        }
        public AckNationalDayLottery(){}

        private static readonly MessageParser<AckNationalDayLottery> _parser =
            new MessageParser<AckNationalDayLottery>(() =>{
                return new AckNationalDayLottery();
            });

        /// <summary>
        /// These tag values determine both the packed write form and which MergeFrom cases must
        /// exist.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_configIdList_codec = FieldCodec.ForInt32(18);
        private static readonly FieldCodec<int> _repeated_indexList_codec = FieldCodec.ForInt32(26);
    }
}
namespace ProtoVO{
    ///<summary>国庆执行抽奖次数宝箱 1019</summary>
    public sealed class ReqNationalDayGetTimesReward : IMessage{
        /// <summary>
        /// Parser returning a fresh request each time.
        /// </summary>
        public static MessageParser<ReqNationalDayGetTimesReward> Parser{
            get{ return _parser; }
        }

        private int configId_;
        public int ConfigId{
            get{ return configId_; }
            set{ configId_ = value;
                ConfigIdFlag_ = true;
            }
        }
        public bool ConfigIdFlag_;
        /// <summary>
        /// Writes field 1 only when flagged; an unflagged request encodes to zero bytes.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            if(ConfigIdFlag_){
                output.WriteRawTag(0x8);
                output.WriteInt32(ConfigId);
            }
        }

        public int CalculateSize(){
            int output = 0;
            // ConfigId 1 adds 2 bytes, ConfigId 200 adds 3, any negative value adds 11.
            if(ConfigIdFlag_){
                output += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    // The varint read overwrites ConfigId and flags it; a second occurrence
                    // replaces the first.
                    case 0x8:
                        ConfigId = input.ReadInt32();
                        ConfigIdFlag_ = true;
                        break;
                }
            }
        }
        public ReqNationalDayGetTimesReward(){}

        private static readonly MessageParser<ReqNationalDayGetTimesReward> _parser =
            new MessageParser<ReqNationalDayGetTimesReward>(() =>{
                return new ReqNationalDayGetTimesReward();
            });
    }
}
namespace ProtoVO{
    ///<summary>国庆重置页面 1020</summary>
    public sealed class ReqNationalDayResetBoxes : IMessage{
        /// <summary>
        /// Parser for another field-less message.
        /// </summary>
        public static MessageParser<ReqNationalDayResetBoxes> Parser{
            get{ return _parser; }
        }

        /// <summary>
        /// No fields, so the encoded body is empty.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            
        }

        public int CalculateSize(){
            int output = 0;
            return output;
        }

        /// <summary>
        /// Every tag is skipped; the loop only drains the input until ReadTag returns 0.
        /// </summary>
        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                input.SkipLastField();   
            }
        }
        public ReqNationalDayResetBoxes(){}

        private static readonly MessageParser<ReqNationalDayResetBoxes> _parser =
            new MessageParser<ReqNationalDayResetBoxes>(() =>{
                return new ReqNationalDayResetBoxes();
            });
    }
}
namespace ProtoVO{
    ///<summary>国庆抽奖获得精灵重新组合 1021</summary>
    public sealed class ReqNationalDayCompound : IMessage{
        /// <summary>
        /// Parser for a request carrying a scalar and one packed int list.
        /// </summary>
        public static MessageParser<ReqNationalDayCompound> Parser{
            get{ return _parser; }
        }

        private int configId_;
        public int ConfigId{
            get{ return configId_; }
            set{ configId_ = value;
                ConfigIdFlag_ = true;
            }
        }
        public bool ConfigIdFlag_;
        /// <summary>
        /// Field 2 list, written packed by the codec with tag 18.
        /// </summary>
        readonly RepeatedField<int> petIdList_ = new RepeatedField<int>();
        public RepeatedField<int>PetIdList{
            get{
                PetIdListFlag_ = true;
                return petIdList_; 
            } 
        }
        public bool PetIdListFlag_;
        /// <summary>
        /// Field 1 is written first, then the list; the list is skipped entirely while its flag is
        /// false.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            if(ConfigIdFlag_){
                output.WriteRawTag(0x8);
                output.WriteInt32(ConfigId);
            }
            if(PetIdListFlag_){
                // For ids 10, 20, 30 this writes 12 03 0A 14 1E: tag, length 3, then three
                // one-byte varints.
                petIdList_.WriteTo(output, _repeated_petIdList_codec);
            }
        }

        public int CalculateSize(){
            int output = 0;
            if(ConfigIdFlag_){
                output += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if(PetIdListFlag_){
                // Counts the same bytes as WriteTo: 5 for the three-id example.
                output += petIdList_.CalculateSize(_repeated_petIdList_codec);
            }
            
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    case 0x8:
                        ConfigId = input.ReadInt32();
                        ConfigIdFlag_ = true;
                        break;
                    // Accepts both unpacked (0x10) and packed (0x12) field 2; entries are
                    // appended, so merging twice doubles the list.
                    case 0x10:
                    case 0x12:
                        petIdList_.AddEntriesFrom(input, _repeated_petIdList_codec);
                        PetIdListFlag_ = true;
                        break;
                }
            }
        }
        public ReqNationalDayCompound(){}

        private static readonly MessageParser<ReqNationalDayCompound> _parser =
            new MessageParser<ReqNationalDayCompound>(() =>{
                return new ReqNationalDayCompound();
            });

        /// <summary>
        /// Tag 18 makes WriteTo pack the list; MergeFrom's 0x12 case reads that form back.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_petIdList_codec = FieldCodec.ForInt32(18);
    }
}
namespace ProtoVO{
    ///<summary>国庆抽奖获得精灵重新组合返回 1021</summary>
    public sealed class AckNationalDayCompound : IMessage{
        /// <summary>
        /// Parser for a reply carrying three scalar fields.
        /// </summary>
        public static MessageParser<AckNationalDayCompound> Parser{
            get{ return _parser; }
        }

        private int configId_;
        public int ConfigId{
            get{ return configId_; }
            // Setting a value raises its flag, which WriteTo and CalculateSize check before
            // touching the field.
            set{ configId_ = value;
                ConfigIdFlag_ = true;
            }
        }
        public bool ConfigIdFlag_;
        private int code_;
        public int Code{
            get{ return code_; }
            set{ code_ = value;
                CodeFlag_ = true;
            }
        }
        public bool CodeFlag_;
        private int petId_;
        public int PetId{
            get{ return petId_; }
            set{ petId_ = value;
                PetIdFlag_ = true;
            }
        }
        public bool PetIdFlag_;
        /// <summary>
        /// Writes fields 1, 2, 3 in order, each only if its flag is set.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            if(ConfigIdFlag_){
                output.WriteRawTag(0x8);
                output.WriteInt32(ConfigId);
            }
            if(CodeFlag_){
                output.WriteRawTag(0x10);
                output.WriteInt32(Code);
            }
            if(PetIdFlag_){
                // 0x18 is field 3 with varint wire type (3<<3|0).
                output.WriteRawTag(0x18);
                output.WriteInt32(PetId);
            }
        }

        public int CalculateSize(){
            int output = 0;
            if(ConfigIdFlag_){
                output += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if(CodeFlag_){
                output += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }
            if(PetIdFlag_){
                // ConfigId 1, Code 0, PetId 1000 give 2 + 2 + 3 = 7 bytes, since 1000 needs two
                // varint bytes.
                output += 1 + CodedOutputStream.ComputeInt32Size(PetId);
            }
            
            return output;
        }

        /// <summary>
        /// Each recognised tag overwrites its scalar and flags it; anything else is skipped.
        /// </summary>
        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    case 0x8:
                        ConfigId = input.ReadInt32();
                        ConfigIdFlag_ = true;
                        break;
                    case 0x10:
                        Code = input.ReadInt32();
                        CodeFlag_ = true;
                        break;
                    // Field 3 read as a varint into PetId.
                    case 0x18:
                        PetId = input.ReadInt32();
                        PetIdFlag_ = true;
                        break;
                }
            }
        }
        public AckNationalDayCompound(){}

        private static readonly MessageParser<AckNationalDayCompound> _parser =
            new MessageParser<AckNationalDayCompound>(() =>{
                return new AckNationalDayCompound();
            });
    }
}
namespace ProtoVO{
    ///<summary>国庆活动进入巡游 1022</summary>
    public sealed class ReqEnterParade : IMessage{
        /// <summary>
        /// Parser for a field-less message.
        /// </summary>
        public static MessageParser<ReqEnterParade> Parser{
            get{ return _parser; }
        }

        /// <summary>
        /// No fields, so the encoded body is empty.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            
        }

        public int CalculateSize(){
            int output = 0;
            return output;
        }

        /// <summary>
        /// Reads and discards any fields present until the end marker 0.
        /// </summary>
        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                input.SkipLastField();   
            }
        }
        public ReqEnterParade(){}

        private static readonly MessageParser<ReqEnterParade> _parser =
            new MessageParser<ReqEnterParade>(() =>{
                return new ReqEnterParade();
            });
    }
}
namespace ProtoVO{
    ///<summary>国庆活动进入巡游返回 1022</summary>
    public sealed class AckEnterParade : IMessage{
        /// <summary>
        /// Parser for a reply with three scalars and one packed list, the last scalar 64-bit.
        /// </summary>
        public static MessageParser<AckEnterParade> Parser{
            get{ return _parser; }
        }

        private int code_;
        public int Code{
            get{ return code_; }
            set{ code_ = value;
                CodeFlag_ = true;
            }
        }
        public bool CodeFlag_;
        private int replay_;
        /// <summary>
        /// Field 2; any assignment, including 0, marks it for writing.
        /// </summary>
        public int Replay{
            get{ return replay_; }
            set{ replay_ = value;
                ReplayFlag_ = true;
            }
        }
        public bool ReplayFlag_;
        /// <summary>
        /// Field 3 list, written packed under codec tag 26.
        /// </summary>
        readonly RepeatedField<int> serialNumberList_ = new RepeatedField<int>();
        public RepeatedField<int>SerialNumberList{
            get{
                SerialNumberListFlag_ = true;
                return serialNumberList_; 
            } 
        }
        public bool SerialNumberListFlag_;
        /// <summary>
        /// Field 4, a 64-bit value encoded as a varint; a negative value takes 10 bytes.
        /// </summary>
        private long startTime_;
        public long StartTime{
            get{ return startTime_; }
            set{ startTime_ = value;
                StartTimeFlag_ = true;
            }
        }
        public bool StartTimeFlag_;
        /// <summary>
        /// Writes fields in ascending order 1, 2, 3, 4, with the packed list between the two int32
        /// fields and the 64-bit one.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            if(CodeFlag_){
                output.WriteRawTag(0x8);
                output.WriteInt32(Code);
            }
            if(ReplayFlag_){
                output.WriteRawTag(0x10);
                output.WriteInt32(Replay);
            }
            if(SerialNumberListFlag_){
                // One packed record under tag 0x1a, skipped when the list is empty.
                serialNumberList_.WriteTo(output, _repeated_serialNumberList_codec);
            }
            if(StartTimeFlag_){
                output.WriteRawTag(0x20);
                // 0x20 is field 4 with varint wire type (4<<3|0).
                output.WriteInt64(StartTime);
            }
        }

        public int CalculateSize(){
            int output = 0;
            if(CodeFlag_){
                output += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }
            if(ReplayFlag_){
                output += 1 + CodedOutputStream.ComputeInt32Size(Replay);
            }
            if(SerialNumberListFlag_){
                output += serialNumberList_.CalculateSize(_repeated_serialNumberList_codec);
            }
            if(StartTimeFlag_){
                // StartTime 1,000,000,000,000 spans 40 bits, so its varint takes ceil(40/7) = 6
                // bytes, adding 7 in total.
                output += 1 + CodedOutputStream.ComputeInt64Size(StartTime);
            }
            
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    case 0x8:
                        Code = input.ReadInt32();
                        CodeFlag_ = true;
                        break;
                    case 0x10:
                        Replay = input.ReadInt32();
                        ReplayFlag_ = true;
                        break;
                    // The packed case is listed before the unpacked one, but case order in a
                    // switch makes no difference; both append.
                    case 0x1a:
                    case 0x18:
                        serialNumberList_.AddEntriesFrom(input, _repeated_serialNumberList_codec);
                        SerialNumberListFlag_ = true;
                        break;
                    // The 64-bit varint read overwrites StartTime and flags it.
                    case 0x20:
                        StartTime = input.ReadInt64();
                        StartTimeFlag_ = true;
                        break;
                }
            }
        }
        public AckEnterParade(){}

        private static readonly MessageParser<AckEnterParade> _parser =
            new MessageParser<AckEnterParade>(() =>{
                return new AckEnterParade();
            });

        /// <summary>
        /// Tag 26 selects the packed form of field 3 and matches the 0x1a case above.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_serialNumberList_codec = FieldCodec.ForInt32(26);
    }
}
namespace ProtoVO{
    ///<summary>国庆活动巡游页拉取机器人列表 1023</summary>
    public sealed class AckNationalRobot : IMessage{
        /// <summary>
        /// Parser for a reply holding a list of nested player messages.
        /// </summary>
        public static MessageParser<AckNationalRobot> Parser{
            get{ return _parser; }
        }

        /// <summary>
        /// Field 1 list of nested messages; each entry is written as a separate length-delimited
        /// record, not packed.
        /// </summary>
        readonly RepeatedField<PBSimplePlayerInfo> playerInfo_ = new RepeatedField<PBSimplePlayerInfo>();
        public RepeatedField<PBSimplePlayerInfo>PlayerInfo{
            get{
                PlayerInfoFlag_ = true;
                return playerInfo_; 
            } 
        }
        public bool PlayerInfoFlag_;
        public void WriteTo(CodedOutputStream output){
            // Each entry goes out as 0x0A, its size and its own encoding, so an entry's
            // CalculateSize and WriteTo must agree.
            if(PlayerInfoFlag_){
                playerInfo_.WriteTo(output, _repeated_playerInfo_codec);
            }
        }

        public int CalculateSize(){
            int output = 0;
            if(PlayerInfoFlag_){
                // Sums each entry's tag, length prefix and body; an empty list counts 0.
                output += playerInfo_.CalculateSize(_repeated_playerInfo_codec);
            }
            
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    // Each 0x0A record parses one nested message and appends it in arrival order.
                    case 0xa:
                        playerInfo_.AddEntriesFrom(input, _repeated_playerInfo_codec);
                        PlayerInfoFlag_ = true;
                        break;
                }
            }
        }
        public AckNationalRobot(){}

        private static readonly MessageParser<AckNationalRobot> _parser =
            new MessageParser<AckNationalRobot>(() =>{
                return new AckNationalRobot();
            });

        /// <summary>
        /// Tag 10 (field 1, wire type 2) is the tag matched by the 0xa case in MergeFrom.
        /// </summary>
        private static readonly FieldCodec<PBSimplePlayerInfo> _repeated_playerInfo_codec
            = FieldCodec.ForMessage<PBSimplePlayerInfo>(10, PBSimplePlayerInfo.Parser);
    }
}
namespace ProtoVO{
    ///<summary>退出巡游 1024</summary>
    public sealed class ReqQuitParade : IMessage{
        /// <summary>
        /// Parser for a field-less message.
        /// </summary>
        public static MessageParser<ReqQuitParade> Parser{
            get{ return _parser; }
        }

        /// <summary>
        /// No fields, so nothing is written.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            
        }

        public int CalculateSize(){
            int output = 0;
            return output;
        }

        /// <summary>
        /// Drains the input, skipping every field, until ReadTag returns 0.
        /// </summary>
        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                input.SkipLastField();   
            }
        }
        public ReqQuitParade(){}

        private static readonly MessageParser<ReqQuitParade> _parser =
            new MessageParser<ReqQuitParade>(() =>{
                return new ReqQuitParade();
            });
    }
}
namespace ProtoVO{
    ///<summary>退出巡游返回 1024</summary>
    public sealed class AckQuitParade : IMessage{
        /// <summary>
        /// Parser for a reply with a single scalar.
        /// </summary>
        public static MessageParser<AckQuitParade> Parser{
            get{ return _parser; }
        }

        private int code_;
        public int Code{
            get{ return code_; }
            set{ code_ = value;
                CodeFlag_ = true;
            }
        }
        public bool CodeFlag_;
        /// <summary>
        /// An unassigned Code is absent from the output; an assigned 0 is written as 08 00.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            if(CodeFlag_){
                output.WriteRawTag(0x8);
                output.WriteInt32(Code);
            }
        }

        public int CalculateSize(){
            int output = 0;
            // Code 0 adds 2 bytes and any negative Code adds 11, matching what WriteTo emits.
            if(CodeFlag_){
                output += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }
            
            return output;
        }

        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                switch(tag){
                    default:
                        input.SkipLastField();
                        break;
                    // Only the varint form of field 1 is read; other tags are skipped.
                    case 0x8:
                        Code = input.ReadInt32();
                        CodeFlag_ = true;
                        break;
                }
            }
        }
        public AckQuitParade(){}

        private static readonly MessageParser<AckQuitParade> _parser =
            new MessageParser<AckQuitParade>(() =>{
                return new AckQuitParade();
            });
    }
}
namespace ProtoVO{
    ///<summary>气球飘起领取新巡游次数 1025</summary>
    public sealed class ReqReleaseBalloons : IMessage{
        /// <summary>
        /// Parser for the last field-less message.
        /// </summary>
        public static MessageParser<ReqReleaseBalloons> Parser{
            get{ return _parser; }
        }

        /// <summary>
        /// No fields, so the body stays empty.
        /// </summary>
        public void WriteTo(CodedOutputStream output){
            
        }

        public int CalculateSize(){
            int output = 0;
            return output;
        }

        /// <summary>
        /// Skips every incoming field until the end marker 0.
        /// </summary>
        public void MergeFrom(CodedInputStream input){
            uint tag;
            while((tag = input.ReadTag()) != 0){
                input.SkipLastField();   
            }
        }
        public ReqReleaseBalloons(){}

        private static readonly MessageParser<ReqReleaseBalloons> _parser =
            new MessageParser<ReqReleaseBalloons>(() =>{
                return new ReqReleaseBalloons();
            });
    }
}
