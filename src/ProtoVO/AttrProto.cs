/*
 * Hand-written Google.Protobuf message classes that come in pairs: one message carries several
 * integer or string fields, and the other carries a single integer Code. Each field has a private
 * backing value and a public bool presence flag, and the property setter raises that flag. WriteTo
 * and CalculateSize look only at the flags, so a field is sent exactly when its flag is true, even
 * if its value is zero or an empty string. MergeFrom reads tags until the input ends, stores the
 * fields it knows and skips the rest. Each static Parser makes a new instance for MessageParser to
 * fill through MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO
{
    /// <summary>
    /// Four int32 fields on wire field numbers 1 to 4 (tags 8, 16, 24, 32, all varint). A freshly
    /// built instance has every flag false, so it serializes to zero bytes until a property is set
    /// or a flag is raised directly.
    /// </summary>
    public sealed class ReqAddPoint : global::Google.Protobuf.IMessage
    {

        public ReqAddPoint() {
        }

        /// <summary>
        /// Presence flag for Vit. It is public, so a caller can clear it to leave Vit out of the
        /// next WriteTo while keeping the stored value; the same pattern applies to every *Flag_
        /// field in this file.
        /// </summary>
        public bool VitFlag_;
        private int vit_ ;
        public bool StrFlag_;
        private int str_ ;
        public bool TghFlag_;
        private int tgh_ ;
        public bool DexFlag_;
        private int dex_ ;
        /// <summary>
        /// Shared factory-based parser. MessageParser calls the lambda for a fresh ReqAddPoint and
        /// then runs MergeFrom on it, so parsed values never leak between calls.
        /// </summary>
        private static readonly pb::MessageParser<ReqAddPoint> _parser = new pb::MessageParser<ReqAddPoint>(() => new ReqAddPoint());
        
        public static pb::MessageParser<ReqAddPoint> Parser { get { return _parser; } }

        /// <summary>
        /// Assigning any value, including 0, marks the field present. For example, setting Vit = 0
        /// still writes tag 8 followed by a zero byte.
        /// </summary>
        public int Vit
        {
            get { return vit_; }
            set
            {
                vit_ = value;
                VitFlag_ = true;
            }
        }

        public int Str
        {
            get { return str_; }
            set
            {
                str_ = value;
                StrFlag_ = true;
            }
        }

        public int Tgh
        {
            get { return tgh_; }
            set
            {
                tgh_ = value;
                TghFlag_ = true;
            }
        }

        public int Dex
        {
            get { return dex_; }
            set
            {
                dex_ = value;
                DexFlag_ = true;
            }
        }


        

        /// <summary>
        /// Fields are written in ascending field number. Each one is written only when its flag is
        /// set, as a one-byte tag followed by a varint int32. This method and CalculateSize must
        /// skip and include the same fields, or any length prefix computed from CalculateSize will
        /// not match the bytes written here.
        /// </summary>
        public  void WriteTo(pb::CodedOutputStream output)
        {
            if (VitFlag_)
            {
                // Tag 8 is (field 1 << 3) | wire type 0 (varint). Every tag used in this class is
                // under 128, which is why CalculateSize counts one byte per tag.
                output.WriteRawTag(8);
                output.WriteInt32(Vit);
            }
            if (StrFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Str);
            }
            if (TghFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Tgh);
            }
            if (DexFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Dex);
            }
        }

        /// <summary>
        /// Adds one tag byte plus the varint length for each flagged field. With all four flags
        /// false the result is 0, which matches the empty output of WriteTo.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (VitFlag_)
            {
                // For example, Vit = 5 costs 1 + 1 = 2 bytes and Vit = 300 costs 1 + 2 = 3. A
                // negative value such as -1 is sign-extended to a 64-bit varint and costs 1 + 10 =
                // 11.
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
            return size;
        }
        
        /// <summary>
        /// Merges into the existing instance rather than resetting it. Fields absent from the input
        /// keep their current values and flags, and a field that appears twice ends up with the
        /// last value read.
        /// </summary>
        public  void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 once the input or the current length limit is used up, which ends
            // the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown field numbers are skipped, and so are known numbers that arrive with
                    // a different wire type. For example, field 1 sent as length-delimited (tag
                    // 10) does not match case 8 and is discarded.
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            // The Vit setter has already raised VitFlag_, so the explicit
                            // assignment on the next line has no further effect.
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
                }
            }
        }

    }

    /// <summary>
    /// Carries one int32 Code on field 1 (tag 8). Code is written whenever CodeFlag_ is set, so a
    /// Code of 0 is distinguishable from an absent Code on the wire.
    /// </summary>
    public sealed class AckAddPoint : pb::IMessage 
    {
        public AckAddPoint() {
        }

        public bool CodeFlag_;
        private int code_ ;
        private static readonly pb::MessageParser<AckAddPoint> _parser = new pb::MessageParser<AckAddPoint>(() => new AckAddPoint());
        public static pb::MessageParser<AckAddPoint> Parser { get { return _parser; } }


        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }


        /// <summary>
        /// Writes nothing when CodeFlag_ is false, which gives an empty message of zero bytes.
        /// </summary>
        public  void WriteTo(pb::CodedOutputStream output)
        {
            if (CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }
        }

        /// <summary>
        /// For example, Code = 0 gives 1 + 1 = 2 bytes; Code = 1000 gives 1 + 2 = 3 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (CodeFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
            }
            return size;
        }

        /// <summary>
        /// Reading only tag 8 means a Code sent with any other wire type is skipped, leaving Code
        /// and CodeFlag_ as they were.
        /// </summary>
        public  void MergeFrom(pb::CodedInputStream input)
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
                            CodeFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Mixes int32 and string fields: Model on field 1 (tag 8), Nose, Mouth and Eye on fields 2 to
    /// 4 as length-delimited strings (tags 18, 26, 34), and ItemConfigId on field 10 (tag 80).
    /// Field numbers 5 to 9 are not handled and are skipped on input.
    /// </summary>
    public sealed class ReqModifyLooks : pb::IMessage 
    {
        public ReqModifyLooks() {
        }

        public bool ModelFlag_;
        private int model_ ;
        public bool NoseFlag_;
        /// <summary>
        /// The empty-string default lets the getter never return null before anything is set;
        /// NoseFlag_ stays false, so the default is not serialized.
        /// </summary>
        private string nose_  = "";
        public bool MouthFlag_;
        private string mouth_  = "";
        public bool EyeFlag_;
        private string eye_  = "";
        public bool ItemConfigIdFlag_;
        private int itemConfigId_ ;
        private static readonly pb::MessageParser<ReqModifyLooks> _parser = new pb::MessageParser<ReqModifyLooks>(() => new ReqModifyLooks());
        
        public static pb::MessageParser<ReqModifyLooks> Parser { get { return _parser; } }


        public int Model
        {
            get { return model_; }
            set
            {
                model_ = value;
                ModelFlag_=true;
            }
        }

        public string Nose
        {
            get { return nose_; }
            set
            {

                
                // CheckNotNull throws ArgumentNullException for null and returns the value
                // otherwise, so nose_ can never become null and the flag is only raised after a
                // non-null assignment.
                nose_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                NoseFlag_ = true;
                
            }
        }

        public string Mouth
        {
            get { return mouth_; }
            set
            {

                
                mouth_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                MouthFlag_ = true;
                
            }
        }

        public string Eye
        {
            get { return eye_; }
            set
            {
                eye_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                EyeFlag_ = true;
            }
        }

        public int ItemConfigId
        {
            get { return itemConfigId_; }
            set
            {
                itemConfigId_ = value;
                ItemConfigIdFlag_ = true;
            }
        }


        public  void WriteTo(pb::CodedOutputStream output)
        {
            if (ModelFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Model);
            }
            if (NoseFlag_)
            {
                // Tag 18 is (field 2 << 3) | wire type 2 (length-delimited). WriteString emits the
                // UTF-8 byte length as a varint and then the bytes.
                output.WriteRawTag(18);
                output.WriteString(Nose);
            }
            if (MouthFlag_)
            {
                output.WriteRawTag(26);
                output.WriteString(Mouth);
            }
            if (EyeFlag_)
            {
                output.WriteRawTag(34);
                output.WriteString(Eye);
            }
            if (ItemConfigIdFlag_)
            {
                // Tag 80 is (field 10 << 3) | 0. It is still below 128, so it fits in the single
                // tag byte CalculateSize assumes.
                output.WriteRawTag(80);
                output.WriteInt32(ItemConfigId);
            }
        }

        public  int CalculateSize()
        {
            int size = 0;
            if (ModelFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Model);
            }
            if (NoseFlag_)
            {
                // ComputeStringSize counts the length varint plus the UTF-8 bytes. For example,
                // "abc" costs 1 + (1 + 3) = 5 bytes, and an explicitly set "" still costs 1 + 1 =
                // 2.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Nose);
            }
            if (MouthFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Mouth);
            }
            if (EyeFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Eye);
            }
            if (ItemConfigIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemConfigId);
            }
            return size;
        }
        
        public  void MergeFrom(pb::CodedInputStream input)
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
                            Model = input.ReadInt32();
                            ModelFlag_ = true;
                            break;
                        }
                    // ReadString never yields null, so routing it through the Nose setter and its
                    // null check always succeeds for well-formed input.
                    case 18:
                        {
                            Nose = input.ReadString();
                            NoseFlag_ = true;
                            break;
                        }
                    case 26:
                        {
                            Mouth = input.ReadString();
                            MouthFlag_ = true;
                            break;
                        }
                    case 34:
                        {
                            Eye = input.ReadString();
                            EyeFlag_ = true;
                            break;
                        }
                    // ItemConfigId is the only field here past field 4; its tag 80 must match the
                    // one WriteTo emits for the value to round-trip.
                    case 80:
                        {
                            ItemConfigId = input.ReadInt32();
                            ItemConfigIdFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Same single-Code layout as AckAddPoint: int32 on field 1, tag 8, sent only when CodeFlag_ is
    /// set.
    /// </summary>
    public sealed class AckModifyLooks : pb::IMessage 
    {
        public AckModifyLooks() {
        }

        public bool CodeFlag_;
        private int code_ ;
        private static readonly pb::MessageParser<AckModifyLooks> _parser = new pb::MessageParser<AckModifyLooks>(() => new AckModifyLooks());
        public static pb::MessageParser<AckModifyLooks> Parser { get { return _parser; } }



        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }


        public  void WriteTo(pb::CodedOutputStream output)
        {
            if (CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }
        }

        /// <summary>
        /// Returns 0 with no Code set, or one tag byte plus the varint size of Code, for example 1
        /// + 10 = 11 for a negative Code.
        /// </summary>
        public  int CalculateSize()
        {
            int size = 0;
            if (CodeFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
            }
            return size;
        }
        
        public  void MergeFrom(pb::CodedInputStream input)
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
                            CodeFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Name is a string on field 1 (tag 10, length-delimited) and ItemConfigId is an int32 on field
    /// 2 (tag 16, varint). Unlike ReqModifyLooks, ItemConfigId here uses field 2, so the two
    /// messages are not interchangeable on the wire.
    /// </summary>
    public sealed class ReqModifyNickName : pb::IMessage 
    {
        public ReqModifyNickName() {
        }

        public bool NameFlag_;
        private string name_  = "";
        public bool ItemConfigIdFlag_;
        private int itemConfigId_ ;
        private static readonly pb::MessageParser<ReqModifyNickName> _parser = new pb::MessageParser<ReqModifyNickName>(() => new ReqModifyNickName());
        public static pb::MessageParser<ReqModifyNickName> Parser { get { return _parser; } }

        public string Name
        {
            get { return name_; }
            set
            {
                // A null Name throws before the flag changes, so a failed assignment leaves both
                // name_ and NameFlag_ untouched.
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                NameFlag_ = true;
            }
        }


      

        public int ItemConfigId
        {
            get { return itemConfigId_; }
            set
            {
                itemConfigId_ = value;
                ItemConfigIdFlag_ = true;
            }
        }


        public  void WriteTo(pb::CodedOutputStream output)
        {
            if (NameFlag_)
            {
                // Tag 10 is (field 1 << 3) | 2. The name goes out as a length prefix followed by
                // UTF-8 bytes.
                output.WriteRawTag(10);
                output.WriteString(Name);
            }
            if (ItemConfigIdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(ItemConfigId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (NameFlag_)
            {
                // For example, Name = "Bob" with ItemConfigId = 7 totals (1 + 1 + 3) + (1 + 1) = 7
                // bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (ItemConfigIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemConfigId);
            }
            return size;
        }
        
        public  void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // A field 1 value sent as a varint (tag 8) does not match this case and is
                    // skipped instead of being read as a name.
                    case 10:
                        {
                            Name = input.ReadString();
                            NameFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            ItemConfigId = input.ReadInt32();
                            ItemConfigIdFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Single-Code reply with the same layout and sizing as the other Code-only messages.
    /// </summary>
    public sealed class AckModifyNickName : pb::IMessage 
    {
        public AckModifyNickName() {
        }

        public bool CodeFlag_;
        private int code_ ;
        private static readonly pb::MessageParser<AckModifyNickName> _parser = new pb::MessageParser<AckModifyNickName>(() => new AckModifyNickName());
        public static pb::MessageParser<AckModifyNickName> Parser { get { return _parser; } }


        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }


        public  void WriteTo(pb::CodedOutputStream output)
        {
            if (CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }
        }

        public  int CalculateSize()
        {
            int size = 0;
            if (CodeFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
            }
            return size;
        }
        
        public  void MergeFrom(pb::CodedInputStream input)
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
                            CodeFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Five int32 fields: ConfigId on field 1, then Vit, Str, Tgh and Dex on fields 2 to 5 (tags 16
    /// to 40). These are the same property names as ReqAddPoint, shifted up by one field number, so
    /// bytes from one class parsed as the other would land in the wrong properties.
    /// </summary>
    public sealed class ReqAutoPointOpen : pb::IMessage 
    {
        public ReqAutoPointOpen() {
        }

        public bool ConfigIdFlag_;
        private int configId_ ;
        public bool VitFlag_;
        private int vit_ ;
        public bool StrFlag_;
        private int str_ ;
        public bool TghFlag_;
        private int tgh_ ;
        public bool DexFlag_;
        private int dex_ ;
        private static readonly pb::MessageParser<ReqAutoPointOpen> _parser = new pb::MessageParser<ReqAutoPointOpen>(() => new ReqAutoPointOpen());
        
        public static pb::MessageParser<ReqAutoPointOpen> Parser { get { return _parser; } }
        /// <summary>
        /// ConfigId follows the same set-marks-present rule as the other properties.
        /// </summary>
        public int ConfigId {
            get { return configId_; }
            set {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        public int Vit
        {
            get { return vit_; }
            set
            {
                vit_ = value;
                VitFlag_ = true;
            }
        }

        public int Str
        {
            get { return str_; }
            set
            {
                str_ = value;
                StrFlag_ = true;
            }
        }

        public int Tgh
        {
            get { return tgh_; }
            set
            {
                tgh_ = value;
                TghFlag_ = true;
            }
        }

        public int Dex
        {
            get { return dex_; }
            set
            {
                dex_ = value;
                DexFlag_ = true;
            }
        }


        /// <summary>
        /// Writes ConfigId first and Dex last, in field-number order, skipping any field whose flag
        /// is false.
        /// </summary>
        public  void WriteTo(pb::CodedOutputStream output)
        {
            if (ConfigIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }
            if (VitFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Vit);
            }
            if (StrFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Str);
            }
            if (TghFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Tgh);
            }
            if (DexFlag_)
            {
                // Tag 40 is (field 5 << 3) | 0, the highest tag in this class and still a single
                // byte.
                output.WriteRawTag(40);
                output.WriteInt32(Dex);
            }
        }

        /// <summary>
        /// For example, ConfigId = 2 and Vit = 3 with the other flags false gives 2 + 2 = 4 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (ConfigIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if (VitFlag_)
            {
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
            return size;
        }
        
        public  void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Tag 8 here means ConfigId; in ReqAddPoint the same tag carries Vit.
                    case 8:
                        {
                            ConfigId = input.ReadInt32();
                            ConfigIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Vit = input.ReadInt32();
                            VitFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Str = input.ReadInt32();
                            StrFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            Tgh = input.ReadInt32();
                            TghFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            Dex = input.ReadInt32();
                            DexFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Single-Code reply: field 1, tag 8, written only when CodeFlag_ is set.
    /// </summary>
    public sealed class AckAutoPointOpen : pb::IMessage 
    {
        public AckAutoPointOpen() {
        }

        public bool CodeFlag_;
        private int code_ ;
        private static readonly pb::MessageParser<AckAutoPointOpen> _parser = new pb::MessageParser<AckAutoPointOpen>(() => new AckAutoPointOpen());
        public static pb::MessageParser<AckAutoPointOpen> Parser { get { return _parser; } }


        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }


        public  void WriteTo(pb::CodedOutputStream output)
        {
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
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
            }
            return size;
        }
        
        /// <summary>
        /// Stores only tag 8 and passes every other tag to SkipLastField.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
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
                            CodeFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Declares no fields at all, so it always serializes to zero bytes and carries meaning only
    /// through its type.
    /// </summary>
    public sealed class ReqAutoPointRest : pb::IMessage 
    {
        public ReqAutoPointRest() {
        }

        private static readonly pb::MessageParser<ReqAutoPointRest> _parser = new pb::MessageParser<ReqAutoPointRest>(() => new ReqAutoPointRest());
        public static pb::MessageParser<ReqAutoPointRest> Parser { get { return _parser; } }

        /// <summary>
        /// Intentionally writes nothing, which matches the constant 0 from CalculateSize.
        /// </summary>
        public  void WriteTo(pb::CodedOutputStream output)
        {
        }

        public  int CalculateSize()
        {
            int size = 0;
            return size;
        }
        
        /// <summary>
        /// Consumes and discards every field in the input, so parsing any well-formed bytes yields
        /// an instance with no state.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                input.SkipLastField();
            }
        }

    }

    /// <summary>
    /// Single-Code reply with the same encoding as the other Code-only messages.
    /// </summary>
    public sealed class AckAutoPointRest : pb::IMessage 
    {
        public AckAutoPointRest() {
        }

        public bool CodeFlag_;
        private int code_ ;
        private static readonly pb::MessageParser<AckAutoPointRest> _parser = new pb::MessageParser<AckAutoPointRest>(() => new AckAutoPointRest());
        public static pb::MessageParser<AckAutoPointRest> Parser { get { return _parser; } }

        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }


        public  void WriteTo(pb::CodedOutputStream output)
        {
            if (CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }
        }

        public  int CalculateSize()
        {
            int size = 0;
            if (CodeFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
            }
            return size;
        }
        
        public  void MergeFrom(pb::CodedInputStream input)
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
                            CodeFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Combines an int32 ConfigId on field 1 (tag 8) with a repeated KeyValueMap message field on
    /// field 45 (tag 362). Each list element goes on the wire as its own tag, length and message
    /// bytes.
    /// </summary>
    public sealed class AckAutoPointConfig : pb::IMessage 
    {
        public AckAutoPointConfig() {
        }

        public bool ConfigIdFlag_;
        private int configId_;
        /// <summary>
        /// Presence flag for the list. The Attributes getter sets it, so it no longer tracks
        /// whether the list has entries.
        /// </summary>
        public bool AttributesFlag_;
        /// <summary>
        /// Readonly and created with the instance, so the list is never null. Callers change it in
        /// place through Attributes instead of replacing it.
        /// </summary>
        private readonly pb::Collections.RepeatedField<global::ProtoVO.KeyValueMap> attributes_ = new pb::Collections.RepeatedField<global::ProtoVO.KeyValueMap>();
        private static readonly pb::MessageParser<AckAutoPointConfig> _parser = new pb::MessageParser<AckAutoPointConfig>(() => new AckAutoPointConfig());
        public static pb::MessageParser<AckAutoPointConfig> Parser { get { return _parser; } }

        public int ConfigId {
            get { return configId_; }
            set {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        /// <summary>
        /// Reading this property, even just to inspect it, sets AttributesFlag_. That is harmless
        /// for output, because an empty RepeatedField writes and counts zero bytes.
        /// </summary>
        public pb::Collections.RepeatedField<global::ProtoVO.KeyValueMap> Attributes
        {
            get { AttributesFlag_ = true; return attributes_; }
        }


        public  void WriteTo(pb::CodedOutputStream output)
        {
            if (ConfigIdFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }
            // Hands the codec to RepeatedField, which writes tag 362 followed by a length prefix
            // and the element's bytes for each element.
            if (AttributesFlag_) {
                attributes_.WriteTo(output, _repeated_attributes_codec);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (ConfigIdFlag_) {
                // Plain assignment gives the same result as += here, because size is still 0 at
                // this point.
                size = 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if (AttributesFlag_) {
                // The codec-based size includes the two-byte tag for each element (362 needs two
                // varint bytes), the length varint and each element's own size.
                size = size + attributes_.CalculateSize(_repeated_attributes_codec);
            }
            return size;
        }
        
        public  void MergeFrom(pb::CodedInputStream input)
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
                            ConfigIdFlag_ = true;
                            break;
                        }
                    // Tag 362 is (field 45 << 3) | 2. Because it is larger than 127, it occupies
                    // two bytes on the wire.
                    case 362:
                        {
                            // Each occurrence of tag 362 adds one element parsed with
                            // KeyValueMap.Parser. Repeated tags append to the list rather than
                            // replace it, so merging twice accumulates entries.
                            attributes_.AddEntriesFrom(input, _repeated_attributes_codec);
                            AttributesFlag_ = true;
                            break;
                        }
                }
            }
        }
        #region Static members

        /// <summary>
        /// The codec must use the same tag, 362, that MergeFrom switches on, or elements would be
        /// written under one number and not recognized on read.
        /// </summary>
        private static readonly pb::FieldCodec<ProtoVO.KeyValueMap> _repeated_attributes_codec = pb::FieldCodec.ForMessage(362, global::ProtoVO.KeyValueMap.Parser);
        #endregion
    }

    /// <summary>
    /// Another field-less message, zero bytes on the wire, distinguished from ReqAutoPointRest only
    /// by its type.
    /// </summary>
    public sealed class ReqPointInfo : pb::IMessage 
    {
        public ReqPointInfo() {
        }


        private static readonly pb::MessageParser<ReqPointInfo> _parser = new pb::MessageParser<ReqPointInfo>(() => new ReqPointInfo());
        public static pb::MessageParser<ReqPointInfo> Parser { get { return _parser; } }

        public  void WriteTo(pb::CodedOutputStream output)
        {
        }

        public int CalculateSize()
        {
            int size = 0;
            return size;
        }
        
        /// <summary>
        /// The switch has only a default branch, so every incoming field is skipped, the same as
        /// the plain loop in ReqAutoPointRest.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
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
