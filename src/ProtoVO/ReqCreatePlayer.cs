/*
 * Holds a character-creation request: a nickname, a model type, four appearance strings, eight
 * integer stats, a map id and x and y coordinates. Each is an optional protobuf field with its own
 * public presence flag. Setters store the value and raise the flag. WriteTo emits flagged fields
 * in ascending field number, and CalculateSize mirrors it with the same tag widths. MergeFrom
 * reads tags until the input ends, assigns through the setters and skips unknown tags. Field
 * numbers are not contiguous (2, 10 to 14, 20 to 27, then 31 to 33), so fields from 20 up need two
 * tag bytes.
 */
using Google.Protobuf;
using System;

namespace ProtoVO
{

    /// <summary>
    /// Field numbers are NickName 2, Model 10, Head 11, Nose 12, Mouth 13, Eye 14, Vit 20, Str 21,
    /// Tgh 22, Dex 23, Earth 24, Water 25, Fire 26, Wind 27, MapId 31, X 32 and Y 33.
    /// </summary>
    public sealed class ReqCreatePlayer : IMessage
    {
        /// <summary>
        /// 昵称
        /// </summary>

        public bool NickNameFlag_;
        /// <summary>
        /// The string fields default to empty rather than null, so their getters return an empty
        /// string before any value arrives.
        /// </summary>
        private string nickName_ = "";
        /// <summary>
        /// role type(GIRL,BOY)
        /// </summary>

        public bool ModelFlag_;
        /// <summary>
        /// Model is stored as a plain int. This class does not check it against any set of role
        /// types.
        /// </summary>
        private int model_;
        /// <summary>
        /// head [model]
        /// </summary>

        public bool HeadFlag_;
        /// <summary>
        /// Head, Nose, Mouth and Eye are passed through as strings. This class neither parses nor
        /// checks their content.
        /// </summary>
        private string head_ = "";
        /// <summary>
        /// nose [model]
        /// </summary>

        public bool NoseFlag_;
        private string nose_ = "";
        /// <summary>
        /// mouth [model]
        /// </summary>

        public bool MouthFlag_;
        private string mouth_ = "";
        /// <summary>
        /// eye [model]
        /// </summary>

        public bool EyeFlag_;
        private string eye_ = "";
        /// <summary>
        /// vit
        /// </summary>

        public bool VitFlag_;
        /// <summary>
        /// The stats and coordinates start at 0 with their flags false, so an unset stat is left
        /// out of the output rather than sent as 0.
        /// </summary>
        private int vit_;
        /// <summary>
        /// str
        /// </summary>

        public bool StrFlag_;
        private int str_;
        /// <summary>
        /// tgh
        /// </summary>

        public bool TghFlag_;
        private int tgh_;
        /// <summary>
        /// dex
        /// </summary>

        public bool DexFlag_;
        private int dex_;
        /// <summary>
        /// earth
        /// </summary>

        public bool EarthFlag_;
        private int earth_;
        /// <summary>
        /// water
        /// </summary>

        public bool WaterFlag_;
        private int water_;
        /// <summary>
        /// fire
        /// </summary>

        public bool FireFlag_;
        private int fire_;
        /// <summary>
        /// wind
        /// </summary>

        public bool WindFlag_;
        private int wind_;
        /// <summary>
        /// map for test
        /// </summary>

        public bool MapIdFlag_;
        /// <summary>
        /// MapId, X and Y use the highest field numbers, 31 to 33, and so take two-byte tags.
        /// </summary>
        private int mapId_;
        /// <summary>
        /// x
        /// </summary>

        public bool XFlag_;
        private int x_;
        /// <summary>
        /// y
        /// </summary>

        public bool YFlag_;
        private int y_;

        /// <summary>
        /// One shared parser whose factory gives a fresh instance with every flag false, so only
        /// fields found in the input are marked present.
        /// </summary>
        private static readonly MessageParser<ReqCreatePlayer> _parser = new MessageParser<ReqCreatePlayer>(() => new ReqCreatePlayer());
        public static MessageParser<ReqCreatePlayer> Parser { get { return _parser; } }

        /// <summary>
        /// 昵称
        /// </summary>
        public String NickName
        {
            get { return nickName_; }
            set
            {
                // CheckNotNull throws ArgumentNullException for null before the flag is set, so
                // NickName never holds null.
                nickName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                NickNameFlag_ = true;
            }
        }
        /// <summary>
        /// role type(GIRL,BOY)
        /// </summary>
        public int Model
        {
            get { return model_; }
            set
            {
                model_ = value;
                // As with every setter here, assigning 0 still marks the field present, so it is
                // written on output.
                ModelFlag_ = true;
            }
        }
        /// <summary>
        /// head [model]
        /// </summary>
        public String Head
        {
            get { return head_; }
            set
            {
                head_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                HeadFlag_ = true;
            }
        }
        /// <summary>
        /// nose [model]
        /// </summary>
        public String Nose
        {
            get { return nose_; }
            set
            {
                nose_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                NoseFlag_ = true;
            }
        }
        /// <summary>
        /// mouth [model]
        /// </summary>
        public String Mouth
        {
            get { return mouth_; }
            set
            {
                mouth_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                MouthFlag_ = true;
            }
        }
        /// <summary>
        /// eye [model]
        /// </summary>
        public String Eye
        {
            get { return eye_; }
            set
            {
                eye_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                EyeFlag_ = true;
            }
        }
        /// <summary>
        /// vit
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
        /// <summary>
        /// str
        /// </summary>
        public int Str
        {
            get { return str_; }
            set
            {
                str_ = value;
                StrFlag_ = true;
            }
        }
        /// <summary>
        /// tgh
        /// </summary>
        public int Tgh
        {
            get { return tgh_; }
            set
            {
                tgh_ = value;
                TghFlag_ = true;
            }
        }
        /// <summary>
        /// dex
        /// </summary>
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
        /// earth
        /// </summary>
        public int Earth
        {
            get { return earth_; }
            set
            {
                earth_ = value;
                EarthFlag_ = true;
            }
        }
        /// <summary>
        /// water
        /// </summary>
        public int Water
        {
            get { return water_; }
            set
            {
                water_ = value;
                WaterFlag_ = true;
            }
        }
        /// <summary>
        /// fire
        /// </summary>
        public int Fire
        {
            get { return fire_; }
            set
            {
                fire_ = value;
                FireFlag_ = true;
            }
        }
        /// <summary>
        /// wind
        /// </summary>
        public int Wind
        {
            get { return wind_; }
            set
            {
                wind_ = value;
                WindFlag_ = true;
            }
        }
        /// <summary>
        /// map for test
        /// </summary>
        public int MapId
        {
            get { return mapId_; }
            set
            {
                mapId_ = value;
                MapIdFlag_ = true;
            }
        }
        /// <summary>
        /// x
        /// </summary>
        public int X
        {
            get { return x_; }
            set
            {
                x_ = value;
                XFlag_ = true;
            }
        }
        /// <summary>
        /// y
        /// </summary>
        public int Y
        {
            get { return y_; }
            set
            {
                y_ = value;
                YFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {

            // 18 is field 2 with wire type 2, computed as (2 << 3) | 2.
            if (NickNameFlag_ == true)
            {
                output.WriteRawTag(18);
                output.WriteString(NickName);
            }

            if (ModelFlag_ == true)
            {
                // 80 is field 10 as a varint, computed as (10 << 3) | 0.
                output.WriteRawTag(80);
                output.WriteInt32(Model);
            }

            if (HeadFlag_ == true)
            {
                // 90, 98, 106 and 114 are fields 11 to 14, each length-delimited.
                output.WriteRawTag(90);
                output.WriteString(Head);
            }

            if (NoseFlag_ == true)
            {
                output.WriteRawTag(98);
                output.WriteString(Nose);
            }

            if (MouthFlag_ == true)
            {
                output.WriteRawTag(106);
                output.WriteString(Mouth);
            }

            if (EyeFlag_ == true)
            {
                output.WriteRawTag(114);
                output.WriteString(Eye);
            }

            if (VitFlag_ == true)
            {
                // Tags for field 16 and above exceed 127 and take two varint bytes. The pair 160,
                // 1 decodes to 32 + 1 * 128 = 160, which is field 20 with wire type 0.
                output.WriteRawTag(160, 1);
                output.WriteInt32(Vit);
            }

            if (StrFlag_ == true)
            {
                // The pair 168, 1 decodes to 168, which is field 21. Each following stat adds 8,
                // up to 216, 1 for field 27.
                output.WriteRawTag(168, 1);
                output.WriteInt32(Str);
            }

            if (TghFlag_ == true)
            {
                output.WriteRawTag(176, 1);
                output.WriteInt32(Tgh);
            }

            if (DexFlag_ == true)
            {
                output.WriteRawTag(184, 1);
                output.WriteInt32(Dex);
            }

            if (EarthFlag_ == true)
            {
                output.WriteRawTag(192, 1);
                output.WriteInt32(Earth);
            }

            if (WaterFlag_ == true)
            {
                output.WriteRawTag(200, 1);
                output.WriteInt32(Water);
            }

            if (FireFlag_ == true)
            {
                output.WriteRawTag(208, 1);
                output.WriteInt32(Fire);
            }

            if (WindFlag_ == true)
            {
                // The pair 216, 1 decodes to 88 + 128 = 216, which is field 27, the last stat.
                output.WriteRawTag(216, 1);
                output.WriteInt32(Wind);
            }

            if (MapIdFlag_ == true)
            {
                // The pair 248, 1 decodes to 120 + 128 = 248, which is field 31.
                output.WriteRawTag(248, 1);
                output.WriteInt32(MapId);
            }

            if (XFlag_ == true)
            {
                // The pair 128, 2 decodes to 0 + 2 * 128 = 256, which is field 32. The pair 136, 2
                // below gives 264, which is field 33.
                output.WriteRawTag(128, 2);
                output.WriteInt32(X);
            }

            if (YFlag_ == true)
            {
                output.WriteRawTag(136, 2);
                output.WriteInt32(Y);
            }
        }

        /// <summary>
        /// Must equal the byte count WriteTo produces. The constant before each compute call is the
        /// tag width: 1 for fields 2 to 14 and 2 for fields 20 and up.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (NickNameFlag_ == true)
            {
                // ComputeStringSize includes the varint length prefix and the UTF-8 bytes. For
                // example, a 4-character ASCII name gives 1 + 4, so the field costs 6.
                size += 1 + CodedOutputStream.ComputeStringSize(NickName);
            }

            // Model's tag, 80, is below 128, so one tag byte suffices.
            if (ModelFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Model);
            }

            if (HeadFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Head);
            }

            if (NoseFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Nose);
            }

            if (MouthFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Mouth);
            }

            if (EyeFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Eye);
            }

            if (VitFlag_ == true)
            {
                // The cost is two tag bytes plus the varint. For example, Vit = 150 encodes in 2
                // bytes, giving 4.
                size += 2 + CodedOutputStream.ComputeInt32Size(Vit);
            }

            if (StrFlag_ == true)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(Str);
            }

            if (TghFlag_ == true)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(Tgh);
            }

            if (DexFlag_ == true)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(Dex);
            }

            if (EarthFlag_ == true)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(Earth);
            }

            if (WaterFlag_ == true)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(Water);
            }

            if (FireFlag_ == true)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(Fire);
            }

            if (WindFlag_ == true)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(Wind);
            }

            if (MapIdFlag_ == true)
            {
                // A negative value such as MapId = -1 encodes in 10 bytes, so the field costs 12.
                size += 2 + CodedOutputStream.ComputeInt32Size(MapId);
            }

            if (XFlag_ == true)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(X);
            }

            if (YFlag_ == true)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(Y);
            }
            return size;
        }

        /// <summary>
        /// Overlays the input onto the current values. Fields absent from the input keep whatever
        /// was set before, and a repeated tag leaves the last value read.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns the whole decoded tag, so two-byte tags are matched as single
            // numbers such as 160 or 256. A return of 0 means the input has ended.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown tags, including a known field with an unexpected wire type, are
                    // skipped instead of failing the parse.
                    default:
                        input.SkipLastField();
                        break;
                    case 18:
                        {
                            // Reading through the setter runs CheckNotNull on the decoded UTF-8
                            // text before the flag is raised.
                            NickName = input.ReadString();
                            NickNameFlag_ = true;
                            break;
                        }
                    case 80:
                        {
                            Model = input.ReadInt32();
                            ModelFlag_ = true;
                            break;
                        }
                    case 90:
                        {
                            Head = input.ReadString();
                            HeadFlag_ = true;
                            break;
                        }
                    case 98:
                        {
                            Nose = input.ReadString();
                            NoseFlag_ = true;
                            break;
                        }
                    case 106:
                        {
                            Mouth = input.ReadString();
                            MouthFlag_ = true;
                            break;
                        }
                    case 114:
                        {
                            Eye = input.ReadString();
                            EyeFlag_ = true;
                            break;
                        }
                    // 160 is the decoded form of the 160, 1 pair that WriteTo emits for Vit.
                    case 160:
                        {
                            Vit = input.ReadInt32();
                            VitFlag_ = true;
                            break;
                        }
                    case 168:
                        {
                            Str = input.ReadInt32();
                            StrFlag_ = true;
                            break;
                        }
                    case 176:
                        {
                            Tgh = input.ReadInt32();
                            TghFlag_ = true;
                            break;
                        }
                    case 184:
                        {
                            Dex = input.ReadInt32();
                            DexFlag_ = true;
                            break;
                        }
                    case 192:
                        {
                            Earth = input.ReadInt32();
                            EarthFlag_ = true;
                            break;
                        }
                    case 200:
                        {
                            Water = input.ReadInt32();
                            WaterFlag_ = true;
                            break;
                        }
                    case 208:
                        {
                            Fire = input.ReadInt32();
                            FireFlag_ = true;
                            break;
                        }
                    case 216:
                        {
                            Wind = input.ReadInt32();
                            WindFlag_ = true;
                            break;
                        }
                    case 248:
                        {
                            MapId = input.ReadInt32();
                            MapIdFlag_ = true;
                            break;
                        }
                    // 256 and 264 are the decoded forms of the 128, 2 and 136, 2 pairs written for
                    // X and Y.
                    case 256:
                        {
                            X = input.ReadInt32();
                            XFlag_ = true;
                            break;
                        }
                    case 264:
                        {
                            Y = input.ReadInt32();
                            YFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
