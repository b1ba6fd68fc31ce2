/*
 * Defines an item record message and an embedded skill-book message, both serialized by hand
 * against the Google.Protobuf IMessage contract with a presence-flag scheme. Setters, and the
 * getters of the repeated fields, raise a public flag, and WriteTo and CalculateSize include a
 * field only when its flag is set. PropItemInfo combines ten int32 scalars, two repeated
 * KeyValueMap lists and one embedded PBSkillBook; PBSkillBook holds four int32 scalars. MergeFrom
 * on either type reads tags to the end of input, sends scalars through the setters, appends list
 * entries and merges into any existing Book instance.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    /// <summary>
    /// 道具结构
    /// </summary>
    public sealed class PropItemInfo : pb::IMessage
    {
    
        /// <summary>
        /// Presence flag for Index. Like every flag here it is public, and it alone decides whether
        /// the field is written.
        /// </summary>
        public bool IndexFlag_;
        private int index_;


        /// <summary>
        /// Shared parser that creates a new PropItemInfo for each parse and fills it through
        /// MergeFrom.
        /// </summary>
        public static pb::MessageParser<PropItemInfo> Parser { get { return _parser; } }

        public int Index
        {
            get { return index_; }
            set
            {
                index_ = value;
                IndexFlag_ = true;
            }
        }

        public bool IdFlag_;
        private int id_;

        public int Id
        {
            get { return id_; }
            set
            {
                id_ = value;
                IdFlag_ = true;
            }
        }
        public bool ConfigIdFlag_;
        private int configId_;

        public int ConfigId
        {
            get { return configId_; }
            set
            {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }
        public bool CountFlag_;
        private int count_;

        public int Count
        {
            get { return count_; }
            set
            {
                count_ = value;
                CountFlag_ = true;
            }
        }
        public bool BindFlag_;
        private int bind_;

        public int Bind
        {
            get { return bind_; }
            set
            {
                bind_ = value;
                BindFlag_ = true;
            }
        }
        public bool MapIdFlag_;
        private int mapId_;

        public int MapId
        {
            get { return mapId_; }
            set
            {
                mapId_ = value;
                MapIdFlag_ = true;
            }
        }
        public bool MapXFlag_;
        private int mapX_;

        public int MapX
        {
            get { return mapX_; }
            set
            {
                mapX_ = value;
                MapXFlag_ = true;
            }
        }
        public bool MapYFlag_;
        private int mapY_;

        public int MapY
        {
            get { return mapY_; }
            set
            {
                mapY_ = value;
                MapYFlag_ = true;
            }
        }
    
        public bool SecondsFlag_;
        private int seconds_;
        public int Seconds
        {
            get { return seconds_; }

            set
            {
                seconds_ = value;
                SecondsFlag_ = true;
            }
        }
    
        /// <summary>
        /// Set simply by reading Attrs, so any caller that touches the list marks it present. An
        /// empty list still adds nothing to the output or size, because a repeated message field
        /// writes one tagged entry per element.
        /// </summary>
        public bool AttrsFlag_;

        /// <summary>
        /// Codec for field 14, length-delimited: tag 114 = (14 &lt;&lt; 3) | 2. Each KeyValueMap
        /// element is written with its own tag, length prefix and body, and is parsed back with
        /// KeyValueMap.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<KeyValueMap> _repeated_attrs_codec
            = pb::FieldCodec.ForMessage(114, KeyValueMap.Parser);
        /// <summary>
        /// Readonly and never replaced: callers change this single list through Attrs, and
        /// MergeFrom appends to it.
        /// </summary>
        private readonly RepeatedField<KeyValueMap> attrs_ = new RepeatedField<KeyValueMap>();
        /// <summary>
        /// 装备属性
        /// </summary>
        public RepeatedField<KeyValueMap> Attrs
        {
            get { AttrsFlag_ = true; return attrs_; }
        }

        /// <summary>
        /// A negative int32 costs 10 varint bytes, so a RestTime of -1 takes 11 bytes on the wire.
        /// </summary>
        public bool RestTimeFlag_;
        private int restTime_;

        /// <summary>
        /// 剩余使用该道具的次数，-1无限制
        /// </summary>
        public int RestTime
        {
            get { return restTime_; }
            set
            {
                restTime_ = value;
                RestTimeFlag_ = true;
            }
        }
    
        /// <summary>
        /// 技能书信息
        /// </summary>
        public bool BookFlag_;
        /// <summary>
        /// Stays null until it is assigned or until tag 130 is parsed.
        /// </summary>
        private PBSkillBook book_;
        public PBSkillBook Book
        {
            get { return book_; }
            set
            {
                // Assigning marks Book present whatever its contents.
                this.book_ = value;
                this.BookFlag_ = true;
            }
        }

        public bool UpgradeMaterialsFlag_;
        /// <summary>
        /// Codec for field 17, length-delimited: (17 &lt;&lt; 3) | 2 = 138. Since 138 exceeds 127,
        /// it goes on the wire as the two varint bytes 0x8A 0x01, which the codec writes itself.
        /// </summary>
        private static readonly pb::FieldCodec<KeyValueMap> _repeated_upgradeMaterials_codec
            = pb::FieldCodec.ForMessage(138, KeyValueMap.Parser);
        private readonly RepeatedField<KeyValueMap> upgradeMaterials_ = new RepeatedField<KeyValueMap>();

        /// <summary>
        ///  宝石升级扣除材料
        /// </summary>
        public RepeatedField<KeyValueMap> UpgradeMaterials
        {
            // Like Attrs, the flag is raised on every read of the list, not only when entries are
            // added.
            get { UpgradeMaterialsFlag_ = true; return upgradeMaterials_; }
        }



        /// <summary>
        /// Writes fields in ascending field-number order: 1–5 as tags 8–40, 10–13 as tags 80–104,
        /// 14 as the Attrs list, 15 as tag 120, 16 as Book and 17 as the materials list.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (IndexFlag_)
            {
                output.WriteRawTag((byte)8);
                output.WriteInt32(Index);
            }
            if (IdFlag_)
            {
                output.WriteRawTag((byte)16);
                output.WriteInt32(Id);
            }
            if (ConfigIdFlag_)
            {
                output.WriteRawTag((byte)24);
                output.WriteInt32(ConfigId);
            }
            if (CountFlag_)
            {
                output.WriteRawTag((byte)32);
                output.WriteInt32(Count);
            }
            if (BindFlag_)
            {
                output.WriteRawTag((byte)40);
                output.WriteInt32(Bind);
            }
            if (MapIdFlag_)
            {
                output.WriteRawTag((byte)80);
                output.WriteInt32(MapId);
            }
            if (MapXFlag_)
            {
                output.WriteRawTag((byte)88);
                output.WriteInt32(MapX);
            }
            if (MapYFlag_)
            {
                output.WriteRawTag((byte)96);
                output.WriteInt32(MapY);
            }
            if (SecondsFlag_)
            {
                output.WriteRawTag((byte)104);
                output.WriteInt32(Seconds);
            }
            if (AttrsFlag_)
            {
                // The list writes its own tag before each element, so no WriteRawTag precedes it,
                // and an empty list writes nothing.
                this.attrs_.WriteTo(output, _repeated_attrs_codec);
            }
            if (RestTimeFlag_)
            {
                output.WriteRawTag((byte)120);
                output.WriteInt32(RestTime);
            }
            if (BookFlag_)
            {
                // Field 16 with wire type 2 gives tag 130, which as a varint needs two bytes: 130
                // & 0x7F = 2 with the continuation bit gives 0x82, then 130 >> 7 = 1 gives 0x01.
                output.WriteRawTag((byte)130, (byte)1);
                // WriteMessage puts the nested message's length before its bytes.
                output.WriteMessage(Book);
            }
            if (UpgradeMaterialsFlag_)
            {
                this.upgradeMaterials_.WriteTo(output, _repeated_upgradeMaterials_codec);
            }
        }

        /// <summary>
        /// Must stay consistent with WriteTo field by field, since callers size their buffers from
        /// it.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (IndexFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
            }
            if (IdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
            }
            if (ConfigIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if (CountFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
            }
            if (BindFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bind);
            }
            if (MapIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
            }
            if (MapXFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapX);
            }
            if (MapYFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapY);
            }
            if (SecondsFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Seconds);
            }
            if (AttrsFlag_)
            {
                // The codec's size already covers every element's tag, length prefix and body, so
                // no separate tag byte is added here.
                size += this.attrs_.CalculateSize(_repeated_attrs_codec);
            }
            if (RestTimeFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RestTime);
            }
            if (BookFlag_)
            {
                // The 2 is the two-byte tag 130, and ComputeMessageSize adds the length prefix and
                // the nested size. For a Book with only SkillId 5 set, the nested size is 2, so
                // this adds 2 + 1 + 2 = 5.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(Book);
            }
            if (UpgradeMaterialsFlag_)
            {
                size += this.upgradeMaterials_.CalculateSize(_repeated_upgradeMaterials_codec);
            }

            return size;
        }

        /// <summary>
        /// Merges into the existing instance: scalars are overwritten by the last value read, lists
        /// are appended to, and Book is merged into any instance already present.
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
                            Index = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            Id = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            ConfigId = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            Count = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            Bind = input.ReadInt32();
                            break;
                        }
                    case 80:
                        {
                            MapId = input.ReadInt32();
                            break;
                        }
                    case 88:
                        {
                            MapX = input.ReadInt32();
                            break;
                        }
                    case 96:
                        {
                            MapY = input.ReadInt32();
                            break;
                        }
                    case 104:
                        {
                            Seconds = input.ReadInt32();
                            break;
                        }
                    case 114:
                        {
                            // AddEntriesFrom reads one length-delimited element per occurrence and
                            // appends it. The flag is set explicitly because this uses the private
                            // field rather than the flag-raising getter.
                            this.attrs_.AddEntriesFrom(input, _repeated_attrs_codec);
                            AttrsFlag_ = true;
                            break;
                        }
                    case 120:
                        {
                            RestTime = input.ReadInt32();
                            break;
                        }
                    case 130:
                        {
                            // ReadTag has already decoded the two tag bytes into 130. An existing
                            // book_ is reused, so repeated Book occurrences merge their fields
                            // instead of replacing each other.
                            if (book_ == null)
                            {
                                book_ = new PBSkillBook();
                            }
                            // ReadMessage reads the length prefix and limits the parsing of book_
                            // to exactly that many bytes.
                            input.ReadMessage(book_);
                            BookFlag_ = true;
                            break;
                        }
                    case 138:
                        {
                            // Appends like Attrs and likewise sets its flag by hand, because the
                            // getter is bypassed.
                            this.upgradeMaterials_.AddEntriesFrom(input, _repeated_upgradeMaterials_codec);
                            UpgradeMaterialsFlag_ = true;
                            break;
                        }
                    default:
                        {
                            // Any tag not listed, including an unlisted field number or a listed
                            // one with another wire type, is skipped so that parsing continues.
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Shared parser that creates a new PropItemInfo for each parse.
        /// </summary>
        private static readonly pb::MessageParser<PropItemInfo> _parser = new pb::MessageParser<PropItemInfo>(() => new PropItemInfo());

    }

    /// <summary>
    /// Embedded message carried in PropItemInfo field 16. It uses the same presence-flag scheme,
    /// with four int32 fields on tags 8, 16, 24 and 32.
    /// </summary>
    public sealed class PBSkillBook : pb::IMessage
    {
    
        public bool SkillIdFlag_;
        private int skillId_;



        public static pb::MessageParser<PBSkillBook> Parser { get { return _parser; } }

        public int SkillId
        {
            get { return skillId_; }
            set
            {
                skillId_ = value;
                SkillIdFlag_ = true;
            }
        }
        public bool LevelFlag_;
        private int level_;

        public int Level
        {
            get { return level_; }
            set
            {
                level_ = value;
                LevelFlag_ = true;
            }
        }
        public bool ExpFlag_;
        private int exp_;

        public int Exp
        {
            get { return exp_; }
            set
            {
                exp_ = value;
                ExpFlag_ = true;
            }
        }
        public bool QualityFlag_;
        private int quality_;

        public int Quality
        {
            get { return quality_; }
            set
            {
                quality_ = value;
                QualityFlag_ = true;
            }
        }
        /// <summary>
        /// Writes fields 1–4 in order, each as a one-byte varint-type tag followed by its varint
        /// value.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (SkillIdFlag_)
            {
                output.WriteRawTag((byte)8);
                output.WriteInt32(SkillId);
            }
            if (LevelFlag_)
            {
                output.WriteRawTag((byte)16);
                output.WriteInt32(Level);
            }
            if (ExpFlag_)
            {
                output.WriteRawTag((byte)24);
                output.WriteInt32(Exp);
            }
            if (QualityFlag_)
            {
                output.WriteRawTag((byte)32);
                output.WriteInt32(Quality);
            }
        }

        /// <summary>
        /// Each set field costs one tag byte plus its varint. For example, Level 3 and Exp 1000
        /// give (1 + 1) + (1 + 2) = 5 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (SkillIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillId);
            }
            if (LevelFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
            }
            if (ExpFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
            }
            if (QualityFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quality);
            }

            return size;
        }

        /// <summary>
        /// Reads until ReadTag returns 0. When called through PropItemInfo's ReadMessage, that end
        /// is the nested message's length limit, not the end of the outer stream.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // Scalars go through the setters, so each parsed field is flagged and will be written
            // again on re-serialization.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            SkillId = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            Level = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            Exp = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            Quality = input.ReadInt32();
                            break;
                        }
                    default:
                        {
                            // Unknown tags are skipped, leaving the other fields of the skill book
                            // intact.
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }


        private static readonly pb::MessageParser<PBSkillBook> _parser = new pb::MessageParser<PBSkillBook>(() => new PBSkillBook());
    }
}
