/*
 * Defines request and reply messages that encode themselves in the protobuf wire format, for
 * equipment reset and refine, jewel compound and inset, feature inheritance, cuisine and lottery
 * exchanges. Each class pairs every field with a public presence flag. Setters and repeated-field
 * getters raise that flag, and WriteTo and CalculateSize emit only flagged fields, so a scalar set
 * to zero is still sent. MergeFrom reads tags until ReadTag returns 0, overwriting scalars,
 * appending to lists and skipping tags it does not recognise. A sender should finish setting
 * fields before calling CalculateSize and WriteTo: both read the same flags, and a field set
 * between the two calls makes the computed size disagree with the bytes written. Receivers build
 * instances through each class's static Parser.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    /// <summary>
    /// Request with five fields: Type as packed int32 in field 1, GoodId in field 2, Op in field 3,
    /// Materials as KeyValueMap messages in field 4, and Location in field 5. All flags start
    /// false, so a fresh instance encodes to zero bytes.
    /// </summary>
    public sealed class ReqEquipReset : IMessage
    {
        /// <summary>
        /// Backing list for Type. It is readonly, so the getter always hands out the same instance,
        /// and entries added through it are what WriteTo emits.
        /// </summary>
        private readonly RepeatedField<int> type_ = new RepeatedField<int>();
        /// <summary>
        /// Backing list for Materials. MergeFrom fills it with one KeyValueMap per tag-34 record.
        /// </summary>
        private readonly RepeatedField<KeyValueMap> materials_ = new RepeatedField<KeyValueMap>();
        /// <summary>
        /// Any read of Type, even a Count check, raises TypeFlag_, so from then on the list takes
        /// part in WriteTo and CalculateSize. An untouched list is never written.
        /// </summary>
        public RepeatedField<int> Type
        {
            get
            {
                TypeFlag_ = true;
                return this.type_;
            }
        }
        /// <summary>
        /// Public presence flag for Type. Nothing in this class ever sets it back to false, so once
        /// raised it stays raised for the instance's lifetime.
        /// </summary>
        public bool TypeFlag_;
        public bool GoodIdFlag_;
        private int goodId_;
        public bool OpFlag_;
        private int op_;
        public RepeatedField<KeyValueMap> Materials
        {
            get
            {
                MaterialsFlag_ = true;
                return this.materials_;
            }
        }
        public bool MaterialsFlag_;
        /// <summary>
        /// Shared parser whose factory creates a fresh ReqEquipReset for each message, so parsed
        /// instances never share lists or flags.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ReqEquipReset> _parser = new Google.Protobuf.MessageParser<ReqEquipReset>(() => new ReqEquipReset());
        /// <summary>
        /// Codec for Type with tag 10, which is field 1 with wire type 2 (1 &lt;&lt; 3 | 2). The
        /// list is therefore written packed: one tag, a byte length, then the varints.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_type_codec = Google.Protobuf.FieldCodec.ForInt32(10);
        /// <summary>
        /// Codec for Materials with tag 34, field 4 length-delimited. Each KeyValueMap is written
        /// as its own tag, length and body, and is read back through KeyValueMap.Parser.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<KeyValueMap> _repeated_materials_codec = Google.Protobuf.FieldCodec.ForMessage(34, KeyValueMap.Parser);
        public static Google.Protobuf.MessageParser<ReqEquipReset> Parser { get { return _parser; } }
        /// <summary>
        /// Setting GoodId always raises its flag, even for 0. A zero id is therefore sent
        /// explicitly rather than being dropped as a default value.
        /// </summary>
        public int GoodId
        {
            get
            {
                return this.goodId_;
            }
            set
            {
                this.goodId_ = value;
                GoodIdFlag_ = true;
            }
        }
        public int Op
        {
            get
            {
                return this.op_;
            }
            set
            {
                this.op_ = value;
                OpFlag_ = true;
            }
        }
        /// <summary>
        /// Location is field 5 and travels with tag 40. Like the other scalars, it is sent only
        /// after its setter has run.
        /// </summary>
        public bool LocationFlag_;
        private int location_;
        public int Location
        {
            get
            {
                return this.location_;
            }
            set
            {
                this.location_ = value;
                LocationFlag_ = true;
            }
        }

        /// <summary>
        /// Writes flagged fields in field-number order, 1 through 5. Unflagged fields produce no
        /// bytes at all. This method does not call Flush on the stream.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.TypeFlag_)
            {
                // The codec writes tag 10, a length and the packed varints, with elements in list
                // order.
                this.type_.WriteTo(output, _repeated_type_codec);
            }
            if (this.GoodIdFlag_)
            {
                // 16 is field 2 with varint wire type (2 << 3 | 0). The tag fits in one byte
                // because the field number is below 16.
                output.WriteRawTag(16);
                output.WriteInt32(this.GoodId);
            }
            if (this.OpFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(this.Op);
            }
            // Materials is written after Op and before Location, which keeps the output in field
            // order 3, 4, 5.
            if (this.MaterialsFlag_)
            {
                this.materials_.WriteTo(output, _repeated_materials_codec);
            }
            if (this.LocationFlag_)
            {
                // 40 is field 5 varint (5 << 3). Example: Location 3 writes the two bytes 40 then
                // 3.
                output.WriteRawTag(40);
                output.WriteInt32(this.Location);
            }
        }

        /// <summary>
        /// Returns the byte count WriteTo will produce for the current flags and values, by summing
        /// the same five branches WriteTo takes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.TypeFlag_)
            {
                // The codec's size already covers the tag and length prefix as well as the
                // elements, so no extra 1 is added here as it is for the scalars.
                size += this.type_.CalculateSize(_repeated_type_codec);
            }
            if (this.GoodIdFlag_)
            {
                // One tag byte plus the varint length. Example: GoodId 300 costs 1 + 2 = 3 bytes.
                // Any negative value costs 1 + 10 = 11, because int32 varints are sign-extended to
                // 64 bits.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.GoodId);
            }
            if (this.OpFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Op);
            }
            if (this.MaterialsFlag_)
            {
                size += this.materials_.CalculateSize(_repeated_materials_codec);
            }
            if (this.LocationFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Location);
            }
            return size;
        }

        /// <summary>
        /// Reads tag after tag until ReadTag returns 0, which marks the end of the input or of the
        /// current length limit. Repeated entries are appended to the existing lists and scalars
        /// overwrite earlier values. Calling it twice on one instance therefore accumulates list
        /// items and keeps the last scalar seen.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // The default branch comes first in the source, but a C# switch matches by
                    // value, so its position does not affect which case runs.
                    default:
                        // Unknown tags, and known field numbers arriving with an unexpected wire
                        // type, are skipped and not stored. Re-serialising a parsed message drops
                        // them.
                        input.SkipLastField();
                        break;
                    // Both wire forms of field 1 are accepted. Tag 10 is the packed run and tag 8
                    // a single unpacked varint, and AddEntriesFrom reads one or many values
                    // according to the tag it was given.
                    case 10:
                    case 8:
                        {
                            type_.AddEntriesFrom(input, _repeated_type_codec);
                            TypeFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            // A 0 read from the wire still raises the flag, so a decoded message
                            // tells a sent zero apart from an absent field.
                            GoodId = input.ReadInt32();
                            GoodIdFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Op = input.ReadInt32();
                            OpFlag_ = true;
                            break;
                        }
                    // Each tag-34 record holds one KeyValueMap. Several such records in a row
                    // append in the order they arrive.
                    case 34:
                        {
                            materials_.AddEntriesFrom(input, _repeated_materials_codec);
                            MaterialsFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            Location = input.ReadInt32();
                            LocationFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Single-field request carrying Id as a varint in field 1.
    /// </summary>
    public sealed class ReqCuisine : IMessage
    {
        private static readonly Google.Protobuf.MessageParser<ReqCuisine> _parser = new Google.Protobuf.MessageParser<ReqCuisine>(() => new ReqCuisine());
        public static Google.Protobuf.MessageParser<ReqCuisine> Parser { get { return _parser; } }
        public bool IdFlag_;
        private int id_;
        public int Id
        {
            get
            {
                return this.id_;
            }
            set
            {
                this.id_ = value;
                IdFlag_ = true;
            }
        }

        /// <summary>
        /// With Id set to 0 this writes two bytes, 8 then 0. With Id never set it writes nothing.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.IdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.Id);
            }
        }

        /// <summary>
        /// Example: Id 5 gives 1 + 1 = 2 bytes. Id 128 needs a two-byte varint, giving 3.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.IdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Id);
            }
            return size;
        }

        /// <summary>
        /// Any number of tag-8 records may arrive. Each one overwrites Id, so the last wins.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
            {
                switch (tag)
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
                }
            }
        }

    }

    /// <summary>
    /// Reply carrying a single Code in field 1. Its bytes have the same layout as ReqCuisine, so
    /// only the Parser the receiver chooses decides which class a payload becomes.
    /// </summary>
    public sealed class AckCuisine : IMessage
    {
        private static readonly Google.Protobuf.MessageParser<AckCuisine> _parser = new Google.Protobuf.MessageParser<AckCuisine>(() => new AckCuisine());
        public static Google.Protobuf.MessageParser<AckCuisine> Parser { get { return _parser; } }
        public bool CodeFlag_;
        private int code_;
        public int Code
        {
            get
            {
                return this.code_;
            }
            set
            {
                this.code_ = value;
                CodeFlag_ = true;
            }
        }

        /// <summary>
        /// Emits tag 8 and Code only when CodeFlag_ is set, so a default-constructed reply encodes
        /// to zero bytes.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.Code);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (this.CodeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Code);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // A Code read from the wire raises CodeFlag_, so writing the decoded reply out
                    // again reproduces the field even when it is 0.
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
    /// Request with six fields: EquipGoodId in field 1, Op in field 2, Materials as messages in
    /// field 3, Options in field 4, Location in field 5, and LockedIndex as packed int32 in field
    /// 6.
    /// </summary>
    public sealed class ReqEquipRefine : IMessage
    {
        private readonly RepeatedField<KeyValueMap> materials_ = new RepeatedField<KeyValueMap>();
        private readonly RepeatedField<int> lockedIndex_ = new RepeatedField<int>();
        private static readonly Google.Protobuf.MessageParser<ReqEquipRefine> _parser = new Google.Protobuf.MessageParser<ReqEquipRefine>(() => new ReqEquipRefine());
        /// <summary>
        /// Tag 26 is field 3 length-delimited (3 &lt;&lt; 3 | 2). Materials is field 3 here but
        /// field 4 in ReqEquipReset, so the two codecs cannot be swapped.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<KeyValueMap> _repeated_materials_codec = Google.Protobuf.FieldCodec.ForMessage(26, KeyValueMap.Parser);
        /// <summary>
        /// Tag 50 is field 6 length-delimited (6 &lt;&lt; 3 | 2), so LockedIndex is written packed.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_lockedIndex_codec = Google.Protobuf.FieldCodec.ForInt32(50);
        public static Google.Protobuf.MessageParser<ReqEquipRefine> Parser { get { return _parser; } }
        public bool EquipGoodIdFlag_;
        private int equipGoodId_;
        public int EquipGoodId
        {
            get
            {
                return this.equipGoodId_;
            }
            set
            {
                this.equipGoodId_ = value;
                EquipGoodIdFlag_ = true;
            }
        }
        public bool OpFlag_;
        private int op_;
        public int Op
        {
            get
            {
                return this.op_;
            }
            set
            {
                this.op_ = value;
                OpFlag_ = true;
            }
        }
        /// <summary>
        /// Reading Materials raises its flag just as assigning a scalar would. Even a read-only
        /// check marks it for writing.
        /// </summary>
        public RepeatedField<KeyValueMap> Materials
        {
            get
            {
                MaterialsFlag_ = true;
                return this.materials_;
            }
        }
        public bool MaterialsFlag_;
        public bool OptionsFlag_;
        private int options_;
        public int Options
        {
            get
            {
                return this.options_;
            }
            set
            {
                this.options_ = value;
                OptionsFlag_ = true;
            }
        }
        public bool LocationFlag_;
        private int location_;
        public int Location
        {
            get
            {
                return this.location_;
            }
            set
            {
                this.location_ = value;
                LocationFlag_ = true;
            }
        }
        /// <summary>
        /// LockedIndex follows the same flag-on-read rule, so touching it once makes WriteTo emit
        /// its current contents.
        /// </summary>
        public RepeatedField<int> LockedIndex
        {
            get
            {
                LockedIndexFlag_ = true;
                return this.lockedIndex_;
            }
        }
        public bool LockedIndexFlag_;

        /// <summary>
        /// Writes in field order 1 to 6. The repeated fields go through their codecs, which supply
        /// their own tags.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.EquipGoodIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.EquipGoodId);
            }
            if (this.OpFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(this.Op);
            }
            if (this.MaterialsFlag_)
            {
                this.materials_.WriteTo(output, _repeated_materials_codec);
            }
            if (this.OptionsFlag_)
            {
                // 32 is field 4 varint (4 << 3).
                output.WriteRawTag(32);
                output.WriteInt32(this.Options);
            }
            if (this.LocationFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(this.Location);
            }
            if (this.LockedIndexFlag_)
            {
                this.lockedIndex_.WriteTo(output, _repeated_lockedIndex_codec);
            }
        }

        /// <summary>
        /// Mirrors WriteTo branch for branch. Example: setting only EquipGoodId 1000 and Op 1 gives
        /// (1 + 2) + (1 + 1) = 5 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.EquipGoodIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.EquipGoodId);
            }
            if (this.OpFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Op);
            }
            if (this.MaterialsFlag_)
            {
                size += this.materials_.CalculateSize(_repeated_materials_codec);
            }
            if (this.OptionsFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Options);
            }
            if (this.LocationFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Location);
            }
            if (this.LockedIndexFlag_)
            {
                size += this.lockedIndex_.CalculateSize(_repeated_lockedIndex_codec);
            }
            return size;
        }

        /// <summary>
        /// Same loop as the other messages. A refine request merged twice into one instance doubles
        /// its Materials and LockedIndex lists.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            EquipGoodId = input.ReadInt32();
                            EquipGoodIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Op = input.ReadInt32();
                            OpFlag_ = true;
                            break;
                        }
                    case 26:
                        {
                            materials_.AddEntriesFrom(input, _repeated_materials_codec);
                            MaterialsFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            Options = input.ReadInt32();
                            OptionsFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            Location = input.ReadInt32();
                            LocationFlag_ = true;
                            break;
                        }
                    // Tag 50 carries a packed run of indices and tag 48 a single unpacked one.
                    // Both append to lockedIndex_.
                    case 50:
                    case 48:
                        {
                            lockedIndex_.AddEntriesFrom(input, _repeated_lockedIndex_codec);
                            LockedIndexFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Reply with EquipGoodId in field 1, Op in field 2, and two lists of EquipEntry messages in
    /// fields 3 and 4. OldEntry and NewEntry share EquipEntry.Parser and are told apart only by
    /// their tags, 26 and 34.
    /// </summary>
    public sealed class AckEquipRefine : IMessage
    {
        private readonly RepeatedField<EquipEntry> oldEntry_ = new RepeatedField<EquipEntry>();
        private readonly RepeatedField<EquipEntry> newEntry_ = new RepeatedField<EquipEntry>();
        private static readonly Google.Protobuf.MessageParser<AckEquipRefine> _parser = new Google.Protobuf.MessageParser<AckEquipRefine>(() => new AckEquipRefine());
        private static readonly Google.Protobuf.FieldCodec<EquipEntry> _repeated_oldEntry_codec = Google.Protobuf.FieldCodec.ForMessage(26, EquipEntry.Parser);
        private static readonly Google.Protobuf.FieldCodec<EquipEntry> _repeated_newEntry_codec = Google.Protobuf.FieldCodec.ForMessage(34, EquipEntry.Parser);
        public static Google.Protobuf.MessageParser<AckEquipRefine> Parser { get { return _parser; } }
        public bool EquipGoodIdFlag_;
        private int equipGoodId_;
        public int EquipGoodId
        {
            get
            {
                return this.equipGoodId_;
            }
            set
            {
                this.equipGoodId_ = value;
                EquipGoodIdFlag_ = true;
            }
        }
        public bool OpFlag_;
        private int op_;
        public int Op
        {
            get
            {
                return this.op_;
            }
            set
            {
                this.op_ = value;
                OpFlag_ = true;
            }
        }
        /// <summary>
        /// Reading OldEntry raises OldEntryFlag_. NewEntry below behaves the same way with its own
        /// flag.
        /// </summary>
        public RepeatedField<EquipEntry> OldEntry
        {
            get
            {
                OldEntryFlag_ = true;
                return this.oldEntry_;
            }
        }
        public bool OldEntryFlag_;
        public RepeatedField<EquipEntry> NewEntry
        {
            get
            {
                NewEntryFlag_ = true;
                return this.newEntry_;
            }
        }
        public bool NewEntryFlag_;

        /// <summary>
        /// Each list element becomes a separate tag, length and body record, written in list order,
        /// OldEntry before NewEntry.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.EquipGoodIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.EquipGoodId);
            }
            if (this.OpFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(this.Op);
            }
            if (this.OldEntryFlag_)
            {
                this.oldEntry_.WriteTo(output, _repeated_oldEntry_codec);
            }
            if (this.NewEntryFlag_)
            {
                this.newEntry_.WriteTo(output, _repeated_newEntry_codec);
            }
        }

        /// <summary>
        /// Each message entry costs one tag byte, a length varint and the entry's own size, all
        /// counted by the codec.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.EquipGoodIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.EquipGoodId);
            }
            if (this.OpFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Op);
            }
            if (this.OldEntryFlag_)
            {
                size += this.oldEntry_.CalculateSize(_repeated_oldEntry_codec);
            }
            if (this.NewEntryFlag_)
            {
                size += this.newEntry_.CalculateSize(_repeated_newEntry_codec);
            }
            return size;
        }

        /// <summary>
        /// Records for fields 3 and 4 may interleave on the wire. Each is appended to its own list
        /// in arrival order, so the relative order within each list is preserved.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            EquipGoodId = input.ReadInt32();
                            EquipGoodIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Op = input.ReadInt32();
                            OpFlag_ = true;
                            break;
                        }
                    case 26:
                        {
                            oldEntry_.AddEntriesFrom(input, _repeated_oldEntry_codec);
                            OldEntryFlag_ = true;
                            break;
                        }
                    case 34:
                        {
                            newEntry_.AddEntriesFrom(input, _repeated_newEntry_codec);
                            NewEntryFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Request with Goods as KeyValueMap messages in field 1 and ConfigId as a varint in field 2.
    /// </summary>
    public sealed class ReqJewelCompound : IMessage
    {
        private readonly RepeatedField<KeyValueMap> goods_ = new RepeatedField<KeyValueMap>();
        private static readonly Google.Protobuf.MessageParser<ReqJewelCompound> _parser = new Google.Protobuf.MessageParser<ReqJewelCompound>(() => new ReqJewelCompound());
        /// <summary>
        /// Tag 10 here is field 1 length-delimited for messages, not a packed int list as in
        /// ReqEquipReset.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<KeyValueMap> _repeated_goods_codec = Google.Protobuf.FieldCodec.ForMessage(10, KeyValueMap.Parser);
        public static Google.Protobuf.MessageParser<ReqJewelCompound> Parser { get { return _parser; } }
        public bool ConfigIdFlag_;
        private int configId_;
        public int ConfigId
        {
            get
            {
                return this.configId_;
            }
            set
            {
                this.configId_ = value;
                ConfigIdFlag_ = true;
            }
        }
        public RepeatedField<KeyValueMap> Goods
        {
            get
            {
                GoodsFlag_ = true;
                return this.goods_;
            }
        }
        public bool GoodsFlag_;

        /// <summary>
        /// Goods is written before ConfigId because it has the lower field number, even though
        /// ConfigId is declared first.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.GoodsFlag_)
            {
                this.goods_.WriteTo(output, _repeated_goods_codec);
            }
            if (this.ConfigIdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(this.ConfigId);
            }
        }

        /// <summary>
        /// The terms are summed in a different order from WriteTo. That is harmless because only
        /// the total is returned.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.ConfigIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.ConfigId);
            }
            if (this.GoodsFlag_)
            {
                size += this.goods_.CalculateSize(_repeated_goods_codec);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Each tag-10 record appends one KeyValueMap to goods_.
                    case 10:
                        {
                            goods_.AddEntriesFrom(input, _repeated_goods_codec);
                            GoodsFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            ConfigId = input.ReadInt32();
                            ConfigIdFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Four varint fields: EquipGoodId in field 1, JewelGoodId in field 2, Location in field 3 and
    /// Op in field 4. Unlike ReqEquipReset, Location here is field 3 and Op is field 4.
    /// </summary>
    public sealed class ReqJewelInset : IMessage
    {
        private static readonly Google.Protobuf.MessageParser<ReqJewelInset> _parser = new Google.Protobuf.MessageParser<ReqJewelInset>(() => new ReqJewelInset());
        public static Google.Protobuf.MessageParser<ReqJewelInset> Parser { get { return _parser; } }
        public bool EquipGoodIdFlag_;
        private int equipGoodId_;
        public int EquipGoodId
        {
            get
            {
                return this.equipGoodId_;
            }
            set
            {
                this.equipGoodId_ = value;
                EquipGoodIdFlag_ = true;
            }
        }
        public bool JewelGoodIdFlag_;
        private int jewelGoodId_;
        public int JewelGoodId
        {
            get
            {
                return this.jewelGoodId_;
            }
            set
            {
                this.jewelGoodId_ = value;
                JewelGoodIdFlag_ = true;
            }
        }
        public bool LocationFlag_;
        private int location_;
        public int Location
        {
            get
            {
                return this.location_;
            }
            set
            {
                this.location_ = value;
                LocationFlag_ = true;
            }
        }
        public bool OpFlag_;
        private int op_;
        public int Op
        {
            get
            {
                return this.op_;
            }
            set
            {
                this.op_ = value;
                OpFlag_ = true;
            }
        }

        /// <summary>
        /// Example: with EquipGoodId 7 and JewelGoodId 9 set and nothing else, this writes 8, 7,
        /// 16, 9, four bytes in total.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.EquipGoodIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.EquipGoodId);
            }
            if (this.JewelGoodIdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(this.JewelGoodId);
            }
            if (this.LocationFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(this.Location);
            }
            if (this.OpFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(this.Op);
            }
        }

        /// <summary>
        /// Each set field costs one tag byte plus its varint. All four set to values from 0 to 127
        /// gives 8 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.EquipGoodIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.EquipGoodId);
            }
            if (this.JewelGoodIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.JewelGoodId);
            }
            if (this.LocationFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Location);
            }
            if (this.OpFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Op);
            }
            return size;
        }

        /// <summary>
        /// Tags 8, 16, 24 and 32 map to fields 1 to 4. Anything else is skipped without touching
        /// the flags.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            EquipGoodId = input.ReadInt32();
                            EquipGoodIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            JewelGoodId = input.ReadInt32();
                            JewelGoodIdFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Location = input.ReadInt32();
                            LocationFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            Op = input.ReadInt32();
                            OpFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Three varint fields: EquipGoodId in field 1, Location in field 2 and CostEquipGoodId in
    /// field 3.
    /// </summary>
    public sealed class ReqEquipFeatureInheritance : IMessage
    {
        private static readonly Google.Protobuf.MessageParser<ReqEquipFeatureInheritance> _parser = new Google.Protobuf.MessageParser<ReqEquipFeatureInheritance>(() => new ReqEquipFeatureInheritance());
        public static Google.Protobuf.MessageParser<ReqEquipFeatureInheritance> Parser { get { return _parser; } }
        public bool EquipGoodIdFlag_;
        private int equipGoodId_;
        public int EquipGoodId
        {
            get
            {
                return this.equipGoodId_;
            }
            set
            {
                this.equipGoodId_ = value;
                EquipGoodIdFlag_ = true;
            }
        }
        public bool LocationFlag_;
        private int location_;
        public int Location
        {
            get
            {
                return this.location_;
            }
            set
            {
                this.location_ = value;
                LocationFlag_ = true;
            }
        }
        public bool CostEquipGoodIdFlag_;
        private int costEquipGoodId_;
        public int CostEquipGoodId
        {
            get
            {
                return this.costEquipGoodId_;
            }
            set
            {
                this.costEquipGoodId_ = value;
                CostEquipGoodIdFlag_ = true;
            }
        }

        /// <summary>
        /// Location uses tag 16 here because it is field 2 in this message, not field 5 as in the
        /// equipment requests.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.EquipGoodIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.EquipGoodId);
            }
            if (this.LocationFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(this.Location);
            }
            if (this.CostEquipGoodIdFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(this.CostEquipGoodId);
            }
        }

        /// <summary>
        /// The worst case, with all three fields set to negative values, is 3 × 11 = 33 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.EquipGoodIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.EquipGoodId);
            }
            if (this.LocationFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Location);
            }
            if (this.CostEquipGoodIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.CostEquipGoodId);
            }
            return size;
        }

        /// <summary>
        /// Fields missing from the input leave their flags false, so a parsed message re-encodes
        /// only the fields that were present.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            EquipGoodId = input.ReadInt32();
                            EquipGoodIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Location = input.ReadInt32();
                            LocationFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            CostEquipGoodId = input.ReadInt32();
                            CostEquipGoodIdFlag_ = true;
                            break;
                        }
                }
            }
        }

    }

    /// <summary>
    /// Reply holding only Code in field 1, laid out the same way as AckCuisine.
    /// </summary>
    public sealed class AckEquipFeatureInheritance : IMessage
    {

        private static readonly Google.Protobuf.MessageParser<AckEquipFeatureInheritance> _parser = new Google.Protobuf.MessageParser<AckEquipFeatureInheritance>(() => new AckEquipFeatureInheritance());
        public static Google.Protobuf.MessageParser<AckEquipFeatureInheritance> Parser { get { return _parser; } }
        public bool CodeFlag_;
        private int code_;
        public int Code
        {
            get
            {
                return this.code_;
            }
            set
            {
                this.code_ = value;
                CodeFlag_ = true;
            }
        }

        /// <summary>
        /// A reply whose Code was never set writes nothing. Setting Code 0 writes 8 then 0.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.Code);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (this.CodeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Code);
            }
            return size;
        }

        /// <summary>
        /// Repeated tag-8 records overwrite Code, so the last one read wins.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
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
    /// Request with one int32 field, IsTen, in field 1. It is an int rather than a bool, so any
    /// int32 value can be sent, and MergeFrom stores whatever arrives.
    /// </summary>
    public sealed class ReqMythologyLottery : IMessage
    {
        private static readonly Google.Protobuf.MessageParser<ReqMythologyLottery> _parser = new Google.Protobuf.MessageParser<ReqMythologyLottery>(() => new ReqMythologyLottery());
        public static Google.Protobuf.MessageParser<ReqMythologyLottery> Parser { get { return _parser; } }
        public bool IsTenFlag_;
        private int isTen_;
        public int IsTen
        {
            get
            {
                return this.isTen_;
            }
            set
            {
                this.isTen_ = value;
                IsTenFlag_ = true;
            }
        }

        /// <summary>
        /// IsTen 1 writes bytes 8 and 1. IsTen 0 with the flag set writes 8 and 0.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.IsTenFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.IsTen);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (this.IsTenFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.IsTen);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            IsTen = input.ReadInt32();
                            IsTenFlag_ = true;
                            break;
                        }
                }
            }
        }

    }
    /// <summary>
    /// Reply with Code in field 1, RewardIds as packed int32 in field 2, CurrentCount in field 3
    /// and CurrentDayCount in field 4.
    /// </summary>
    public sealed class AckMythologyLottery : IMessage
    {
        private readonly RepeatedField<int> rewardIds_ = new RepeatedField<int>();
        private static readonly Google.Protobuf.MessageParser<AckMythologyLottery> _parser = new Google.Protobuf.MessageParser<AckMythologyLottery>(() => new AckMythologyLottery());
        /// <summary>
        /// Tag 18 is field 2 length-delimited (2 &lt;&lt; 3 | 2), so RewardIds is written packed.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_rewardIds_codec = Google.Protobuf.FieldCodec.ForInt32(18);
        public static Google.Protobuf.MessageParser<AckMythologyLottery> Parser { get { return _parser; } }
        public bool CodeFlag_;
        private int code_;
        public int Code
        {
            get
            {
                return this.code_;
            }
            set
            {
                this.code_ = value;
                CodeFlag_ = true;
            }
        }
        /// <summary>
        /// Reading RewardIds raises RewardIdsFlag_, so the list takes part in output from then on.
        /// </summary>
        public RepeatedField<int> RewardIds
        {
            get
            {
                RewardIdsFlag_ = true;
                return this.rewardIds_;
            }
        }
        public bool RewardIdsFlag_;
        public bool CurrentCountFlag_;
        private int currentCount_;
        public int CurrentCount
        {
            get
            {
                return this.currentCount_;
            }
            set
            {
                this.currentCount_ = value;
                CurrentCountFlag_ = true;
            }
        }
        public bool CurrentDayCountFlag_;
        private int currentDayCount_;
        public int CurrentDayCount
        {
            get
            {
                return this.currentDayCount_;
            }
            set
            {
                this.currentDayCount_ = value;
                CurrentDayCountFlag_ = true;
            }
        }

        /// <summary>
        /// Example: Code 0 and RewardIds [5, 6] write 8, 0, then 18, 2, 5, 6, where 2 is the packed
        /// length in bytes.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.CodeFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.Code);
            }
            if (this.RewardIdsFlag_)
            {
                this.rewardIds_.WriteTo(output, _repeated_rewardIds_codec);
            }
            if (this.CurrentCountFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(this.CurrentCount);
            }
            if (this.CurrentDayCountFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(this.CurrentDayCount);
            }
        }

        /// <summary>
        /// For the example above the size is 2 + 4 = 6. The codec's share covers tag 18, the length
        /// byte and both values.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.CodeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Code);
            }
            if (this.RewardIdsFlag_)
            {
                size += this.rewardIds_.CalculateSize(_repeated_rewardIds_codec);
            }
            if (this.CurrentCountFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.CurrentCount);
            }
            if (this.CurrentDayCountFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.CurrentDayCount);
            }
            return size;
        }

        /// <summary>
        /// Same tag loop as the request types. The reward list grows with every packed or single
        /// record received.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = (uint)input.ReadTag()) != 0)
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
                    // Tag 18 is the packed run and tag 16 a lone varint. Accepting both means
                    // either encoding of the list decodes into rewardIds_ the same way.
                    case 18:
                    case 16:
                        {
                            rewardIds_.AddEntriesFrom(input, _repeated_rewardIds_codec);
                            RewardIdsFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            CurrentCount = input.ReadInt32();
                            CurrentCountFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            CurrentDayCount = input.ReadInt32();
                            CurrentDayCountFlag_ = true;
                            break;
                        }
                }
            }
        }

    }
}
