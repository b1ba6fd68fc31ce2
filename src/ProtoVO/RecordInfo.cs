/*
 * Defines Protocol Buffers message types on top of Google.Protobuf, one type per region.
 * RecordInfo holds one record's strings, integers, a flag and two lists of HeadInfo.
 * AckRecordPanel and AckMyRecords carry lists of RecordInfo, and the remaining Req/Ack types carry
 * zero, one or two simple fields. Each field has a public Flag_ bool. The field's setter or list
 * getter and MergeFrom set that bool, and WriteTo and CalculateSize emit the field only when it is
 * true, so presence is tracked explicitly rather than by comparing against default values. Parsing
 * goes through each type's static Parser, which creates an empty instance and fills it with
 * MergeFrom.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO 
{
    #region 消息体
    /// <summary>
    /// One record message with eighteen possible field numbers, of which fifteen are used. Fields
    /// 1–10 are scalars, fields 11 and 15 are repeated HeadInfo messages, and fields 16–18 are
    /// int32 values whose tags need two bytes. A field flagged as present is written even when it
    /// holds 0, false or an empty string, because only the Flag_ bools decide what goes on the
    /// wire.
    /// </summary>
    public sealed class RecordInfo : IMessage
    {
        /// <summary>
        /// The factory lambda gives the parser a fresh, empty RecordInfo for every parse, which
        /// MergeFrom then fills; the static parser itself holds no per-message state.
        /// </summary>
        private static readonly MessageParser<RecordInfo> _parser = new MessageParser<RecordInfo>(() => new RecordInfo());
        /// <summary>
        /// Tag 90 is field 11 with wire type 2 (11 &lt;&lt; 3 | 2 = 90), so every HeadInfo entry is
        /// written with its own tag byte and length prefix.
        /// </summary>
        private static readonly FieldCodec<ProtoVO.HeadInfo> _repeated_attackerIcon_codec = FieldCodec.ForMessage(90, ProtoVO.HeadInfo.Parser);
        /// <summary>
        /// Tag 122 is field 15 with wire type 2 (15 &lt;&lt; 3 | 2 = 122). Field numbers 12–14 have
        /// no case in MergeFrom, so they fall to the default branch and are skipped.
        /// </summary>
        private static readonly FieldCodec<ProtoVO.HeadInfo> _repeated_defencerIcon_codec = FieldCodec.ForMessage(122, ProtoVO.HeadInfo.Parser);
        public static MessageParser<RecordInfo> Parser { get { return _parser; } }
        /// <summary>
        /// Writes each flagged field in ascending field-number order as a tag followed by the
        /// value. The set of flags checked here must match CalculateSize exactly, because an
        /// enclosing message writes this message's length prefix from CalculateSize before calling
        /// WriteTo.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (UidFlag_)
            {
                // Tag 10 is field 1 with wire type 2; WriteString emits a varint byte count
                // followed by the UTF-8 bytes.
                output.WriteRawTag(10);
                output.WriteString(Uid);
            }
            if (NameFlag_)
            {
                output.WriteRawTag(18);
                output.WriteString(Name);
            }
            if (RoundFlag_)
            {
                // Tag 24 is field 3 with wire type 0 (varint), so no length prefix follows.
                output.WriteRawTag(24);
                output.WriteInt32(Round);
            }
            if (SizeFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Size);
            }
            if (TimeFlag_)
            {
                output.WriteRawTag(42);
                output.WriteString(Time);
            }
            if (AttackerFlag_)
            {
                output.WriteRawTag(50);
                output.WriteString(Attacker);
            }
            if (DefencerFlag_)
            {
                output.WriteRawTag(58);
                output.WriteString(Defencer);
            }
            if (WinFlag_)
            {
                // Tag 64 is field 8 as a varint; WriteBool writes a single byte, 0 or 1.
                output.WriteRawTag(64);
                output.WriteBool(Win);
            }
            if (AttackerServerFlag_)
            {
                output.WriteRawTag(74);
                output.WriteString(AttackerServer);
            }
            if (DefencerServerFlag_)
            {
                output.WriteRawTag(82);
                output.WriteString(DefencerServer);
            }
            if (AttackerIconFlag_)
            {
                // The codec writes tag 90 before every entry. An empty list writes no bytes even
                // though its flag is set, so reading AttackerIcon without adding entries leaves
                // the output unchanged.
                attackerIcon_.WriteTo(output, _repeated_attackerIcon_codec);
            }
            if (DefencerIconFlag_)
            {
                defencerIcon_.WriteTo(output, _repeated_defencerIcon_codec);
            }
            if (VideoIdFlag_)
            {
                // Field 16 as a varint gives tag 16 << 3 = 128, which needs two varint bytes: 0x80
                // carries the low seven bits plus the continuation bit, and 0x01 carries the rest.
                output.WriteRawTag(128, 1);
                output.WriteInt32(VideoId);
            }
            if (AttackerRankFlag_)
            {
                output.WriteRawTag(136, 1);
                output.WriteInt32(AttackerRank);
            }
            if (DefencerRankFlag_)
            {
                output.WriteRawTag(144, 1);
                output.WriteInt32(DefencerRank);
            }
        }
        /// <summary>
        /// Returns the exact byte count WriteTo will produce by adding, for each flagged field, its
        /// tag length and its value size. For example, Uid = "ab" alone gives 1 tag byte + 1 length
        /// byte + 2 bytes = 4.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (UidFlag_)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Uid);
            }
            if (NameFlag_)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Name);
            }
            if (RoundFlag_)
            {
                // ComputeInt32Size sign-extends negative values, so Round = -1 costs 1 + 10 = 11
                // bytes. A flagged Round of 0 still costs 1 + 1 = 2 bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(Round);
            }
            if (SizeFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Size);
            }
            if (TimeFlag_)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Time);
            }
            if (AttackerFlag_)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Attacker);
            }
            if (DefencerFlag_)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Defencer);
            }
            if (WinFlag_)
            {
                // One tag byte plus one byte for the bool, regardless of whether Win is true or
                // false.
                size += 1 + 1;
            }
            if (AttackerServerFlag_)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(AttackerServer);
            }
            if (DefencerServerFlag_)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(DefencerServer);
            }
            if (AttackerIconFlag_)
            {
                // The codec counts a tag byte, a length varint and the nested HeadInfo size for
                // each entry; an empty list adds 0.
                size += attackerIcon_.CalculateSize(_repeated_attackerIcon_codec);
            }
            if (DefencerIconFlag_)
            {
                size += defencerIcon_.CalculateSize(_repeated_defencerIcon_codec);
            }
            if (VideoIdFlag_)
            {
                // The 2 covers the two-byte tag (0x80 0x01) that WriteTo emits for field 16; the
                // same applies to fields 17 and 18 below.
                size += 2 + CodedOutputStream.ComputeInt32Size(VideoId);
            }
            if (AttackerRankFlag_)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(AttackerRank);
            }
            if (DefencerRankFlag_)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(DefencerRank);
            }
            return size;
        }

        /// <summary>
        /// Reads tag after tag until ReadTag returns 0 at the end of the input. Scalar fields take
        /// the last value seen, and the two repeated fields append. Fields absent from the input
        /// keep whatever the instance already held, so merging into a used instance mixes old and
        /// new data.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Skips any tag without a case, which covers other field numbers and a
                        // known field number arriving with a different wire type (for example
                        // field 1 as tag 8). Skipped fields are not stored, so writing the message
                        // back out drops them.
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // ReadString consumes the length varint and that many UTF-8 bytes.
                            // Assigning through the Uid property also sets UidFlag_.
                            Uid = input.ReadString();
                            UidFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            Name = input.ReadString();
                            NameFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Round = input.ReadInt32();
                            RoundFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            Size = input.ReadInt32();
                            SizeFlag_ = true;
                            break;
                        }
                    case 42:
                        {
                            Time = input.ReadString();
                            TimeFlag_ = true;
                            break;
                        }
                    case 50:
                        {
                            Attacker = input.ReadString();
                            AttackerFlag_ = true;
                            break;
                        }
                    case 58:
                        {
                            Defencer = input.ReadString();
                            DefencerFlag_ = true;
                            break;
                        }
                    case 64:
                        {
                            Win = input.ReadBool();
                            WinFlag_ = true;
                            break;
                        }
                    case 74:
                        {
                            AttackerServer = input.ReadString();
                            AttackerServerFlag_ = true;
                            break;
                        }
                    case 82:
                        {
                            DefencerServer = input.ReadString();
                            DefencerServerFlag_ = true;
                            break;
                        }
                    case 90:
                        {
                            // Each occurrence of tag 90 adds one HeadInfo parsed through the
                            // codec. Entries accumulate in arrival order, even when other fields
                            // appear between them.
                            attackerIcon_.AddEntriesFrom(input, _repeated_attackerIcon_codec);
                            AttackerIconFlag_ = true;
                            break;
                        }
                    case 122:
                        {
                            defencerIcon_.AddEntriesFrom(input, _repeated_defencerIcon_codec);
                            DefencerIconFlag_ = true;
                            break;
                        }
                    // ReadTag returns the decoded varint, so the two-byte tag 0x80 0x01 arrives
                    // here as 128, matching field 16.
                    case 128:
                        {
                            VideoId = input.ReadInt32();
                            VideoIdFlag_ = true;
                            break;
                        }
                    case 136:
                        {
                            AttackerRank = input.ReadInt32();
                            AttackerRankFlag_ = true;
                            break;
                        }
                    case 144:
                        {
                            DefencerRank = input.ReadInt32();
                            DefencerRankFlag_ = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// This public presence flag can also be assigned directly. Setting it to false omits Uid
        /// from the output but keeps the stored string, and setting it to true without a value
        /// writes whatever uid_ currently holds.
        /// </summary>
        public bool UidFlag_;
        private string uid_ = "";
        public string Uid
        {
            get { return uid_; }
            set
            {
                // CheckNotNull throws ArgumentNullException on null, so uid_ is never null. The
                // flag becomes true on any assignment, including one that stores the same value
                // again.
                uid_ = ProtoPreconditions.CheckNotNull(value, "value");
                UidFlag_ = true;
            }
        }
        public bool NameFlag_;
        private string name_ = "";
        public string Name
        {
            get { return name_; }
            set
            {
                name_ = ProtoPreconditions.CheckNotNull(value, "value");
                NameFlag_ = true;
            }
        }
        public bool RoundFlag_;
        /// <summary>
        /// Defaults to 0; whether Round is serialized depends only on RoundFlag_, not on this
        /// value.
        /// </summary>
        private int round_;
        public int Round
        {
            get { return round_; }
            set
            {
                round_ = value;
                RoundFlag_ = true;
            }
        }
        public bool SizeFlag_;
        private int size_;
        public int Size
        {
            get { return size_; }
            set
            {
                size_ = value;
                SizeFlag_ = true;
            }
        }
        public bool TimeFlag_;
        private string time_ = "";
        public string Time
        {
            get { return time_; }
            set
            {
                time_ = ProtoPreconditions.CheckNotNull(value, "value");
                TimeFlag_ = true;
            }
        }
        public bool AttackerFlag_;
        private string attacker_ = "";
        public string Attacker
        {
            get { return attacker_; }
            set
            {
                attacker_ = ProtoPreconditions.CheckNotNull(value, "value");
                AttackerFlag_ = true;
            }
        }
        public bool DefencerFlag_;
        private string defencer_ = "";
        public string Defencer
        {
            get { return defencer_; }
            set
            {
                defencer_ = ProtoPreconditions.CheckNotNull(value, "value");
                DefencerFlag_ = true;
            }
        }
        public bool WinFlag_;
        /// <summary>
        /// A flagged Win of false is still written as tag 64 followed by a 0 byte.
        /// </summary>
        private bool win_;
        public bool Win
        {
            get { return win_; }
            set
            {
                win_ = value;
                WinFlag_ = true;
            }
        }
        public bool AttackerServerFlag_;
        private string attackerServer_ = "";
        public string AttackerServer
        {
            get { return attackerServer_; }
            set
            {
                attackerServer_ = ProtoPreconditions.CheckNotNull(value, "value");
                AttackerServerFlag_ = true;
            }
        }
        public bool DefencerServerFlag_;
        private string defencerServer_ = "";
        public string DefencerServer
        {
            get { return defencerServer_; }
            set
            {
                defencerServer_ = ProtoPreconditions.CheckNotNull(value, "value");
                DefencerServerFlag_ = true;
            }
        }
        public bool AttackerIconFlag_;
        /// <summary>
        /// The list instance is readonly and never replaced; callers add, remove and clear entries
        /// through AttackerIcon, and MergeFrom appends to the same instance.
        /// </summary>
        private readonly RepeatedField<ProtoVO.HeadInfo> attackerIcon_ = new RepeatedField<ProtoVO.HeadInfo>();
        public RepeatedField<ProtoVO.HeadInfo> AttackerIcon
        {
            // Setting the flag on every read means the flag cannot tell whether entries exist. It
            // only causes the list to be considered in WriteTo and CalculateSize, where an empty
            // list contributes nothing.
            get { AttackerIconFlag_ = true; return attackerIcon_; }
        }
        public bool DefencerIconFlag_;
        private readonly RepeatedField<ProtoVO.HeadInfo> defencerIcon_ = new RepeatedField<ProtoVO.HeadInfo>();
        public RepeatedField<ProtoVO.HeadInfo> DefencerIcon
        {
            // Same read-sets-flag rule as AttackerIcon, applied to the list written under field
            // 15.
            get { DefencerIconFlag_ = true; return defencerIcon_; }
        }
        public bool VideoIdFlag_;
        private int videoId_;
        public int VideoId
        {
            get { return videoId_; }
            set
            {
                videoId_ = value;
                VideoIdFlag_ = true;
            }
        }
        public bool AttackerRankFlag_;
        private int attackerRank_;
        /// <summary>
        /// Field 17, written with the two-byte tag 136, 1 (17 &lt;&lt; 3 = 136).
        /// </summary>
        public int AttackerRank
        {
            get { return attackerRank_; }
            set
            {
                attackerRank_ = value;
                AttackerRankFlag_ = true;
            }
        }
        public bool DefencerRankFlag_;
        private int defencerRank_;
        /// <summary>
        /// Field 18, written with the two-byte tag 144, 1 (18 &lt;&lt; 3 = 144).
        /// </summary>
        public int DefencerRank
        {
            get { return defencerRank_; }
            set
            {
                defencerRank_ = value;
                DefencerRankFlag_ = true;
            }
        }
    }
    #endregion

    #region 消息体
    /// <summary>
    /// A message with no fields: it serializes to zero bytes, and parsing accepts any input by
    /// skipping every field.
    /// </summary>
    public sealed class ReqRecordPanel : IMessage
    {
        private static readonly MessageParser<ReqRecordPanel> _parser = new MessageParser<ReqRecordPanel>(() => new ReqRecordPanel());
        public static MessageParser<ReqRecordPanel> Parser { get { return _parser; } }
        public void WriteTo(CodedOutputStream output)
        {
        }
        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Every tag reaches this branch, so the field's contents are consumed and
                        // discarded.
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
    #endregion

    #region 消息体
    /// <summary>
    /// Carries seven lists of RecordInfo under field numbers 1–7, each with wire type 2. The tags
    /// 10, 18, 26, 34, 42, 50 and 58 are n &lt;&lt; 3 | 2 for n = 1 to 7.
    /// </summary>
    public sealed class AckRecordPanel : IMessage
    {
        private static readonly MessageParser<AckRecordPanel> _parser = new MessageParser<AckRecordPanel>(() => new AckRecordPanel());
        /// <summary>
        /// Each codec pairs a tag with RecordInfo.Parser, so each entry is written and read as a
        /// length-delimited nested RecordInfo.
        /// </summary>
        private static readonly FieldCodec<ProtoVO.RecordInfo> _repeated_jidusai_codec = FieldCodec.ForMessage(10, ProtoVO.RecordInfo.Parser);
        private static readonly FieldCodec<ProtoVO.RecordInfo> _repeated_xianjinsai_codec = FieldCodec.ForMessage(18, ProtoVO.RecordInfo.Parser);
        private static readonly FieldCodec<ProtoVO.RecordInfo> _repeated_jiazuzhan_codec = FieldCodec.ForMessage(26, ProtoVO.RecordInfo.Parser);
        private static readonly FieldCodec<ProtoVO.RecordInfo> _repeated_qiuzhangzhan_codec = FieldCodec.ForMessage(34, ProtoVO.RecordInfo.Parser);
        private static readonly FieldCodec<ProtoVO.RecordInfo> _repeated_yongzhe5_codec = FieldCodec.ForMessage(42, ProtoVO.RecordInfo.Parser);
        private static readonly FieldCodec<ProtoVO.RecordInfo> _repeated_yongzhe6_codec = FieldCodec.ForMessage(50, ProtoVO.RecordInfo.Parser);
        /// <summary>
        /// Tag 58 is field 7 with wire type 2.
        /// </summary>
        private static readonly FieldCodec<ProtoVO.RecordInfo> _repeated_brawlPK_codec = FieldCodec.ForMessage(58, ProtoVO.RecordInfo.Parser);
        /// <summary>
        /// These readonly lists are created once per instance, so the getters always hand out the
        /// same collection for callers to fill.
        /// </summary>
        private readonly RepeatedField<ProtoVO.RecordInfo> jidusai_ = new RepeatedField<ProtoVO.RecordInfo>();
        public RepeatedField<ProtoVO.RecordInfo> Jidusai
        {
            // As with every list getter here, merely reading the property sets its flag.
            get { JidusaiFlag_ = true; return jidusai_; }
        }
        private readonly RepeatedField<ProtoVO.RecordInfo> xianjinsai_ = new RepeatedField<ProtoVO.RecordInfo>();
        public RepeatedField<ProtoVO.RecordInfo> Xianjinsai
        {
            get { XianjinsaiFlag_ = true; return xianjinsai_; }
        }
        private readonly RepeatedField<ProtoVO.RecordInfo> jiazuzhan_ = new RepeatedField<ProtoVO.RecordInfo>();
        public RepeatedField<ProtoVO.RecordInfo> Jiazuzhan
        {
            get { JiazuzhanFlag_ = true; return jiazuzhan_; }
        }
        private readonly RepeatedField<ProtoVO.RecordInfo> qiuzhangzhan_ = new RepeatedField<ProtoVO.RecordInfo>();
        public RepeatedField<ProtoVO.RecordInfo> Qiuzhangzhan
        {
            get { QiuzhangzhanFlag_ = true; return qiuzhangzhan_; }
        }
        private readonly RepeatedField<ProtoVO.RecordInfo> yongzhe5_ = new RepeatedField<ProtoVO.RecordInfo>();
        public RepeatedField<ProtoVO.RecordInfo> Yongzhe5
        {
            get { Yongzhe5Flag_ = true; return yongzhe5_; }
        }
        private readonly RepeatedField<ProtoVO.RecordInfo> yongzhe6_ = new RepeatedField<ProtoVO.RecordInfo>();
        public RepeatedField<ProtoVO.RecordInfo> Yongzhe6
        {
            get { Yongzhe6Flag_ = true; return yongzhe6_; }
        }
        private readonly RepeatedField<ProtoVO.RecordInfo> brawlPK_ = new RepeatedField<ProtoVO.RecordInfo>();
        public RepeatedField<ProtoVO.RecordInfo> BrawlPK
        {
            get { BrawlPKFlag_ = true; return brawlPK_; }
        }
        public static MessageParser<AckRecordPanel> Parser { get { return _parser; } }
        /// <summary>
        /// Writes the seven lists in field-number order. For each entry the codec writes the tag,
        /// then a length taken from that RecordInfo's CalculateSize, then its WriteTo output.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (JidusaiFlag_)
            {
                jidusai_.WriteTo(output, _repeated_jidusai_codec);
            }
            if (XianjinsaiFlag_)
            {
                xianjinsai_.WriteTo(output, _repeated_xianjinsai_codec);
            }
            if (JiazuzhanFlag_)
            {
                jiazuzhan_.WriteTo(output, _repeated_jiazuzhan_codec);
            }
            if (QiuzhangzhanFlag_)
            {
                qiuzhangzhan_.WriteTo(output, _repeated_qiuzhangzhan_codec);
            }
            if (Yongzhe5Flag_)
            {
                yongzhe5_.WriteTo(output, _repeated_yongzhe5_codec);
            }
            if (Yongzhe6Flag_)
            {
                yongzhe6_.WriteTo(output, _repeated_yongzhe6_codec);
            }
            if (BrawlPKFlag_)
            {
                brawlPK_.WriteTo(output, _repeated_brawlPK_codec);
            }
        }
        /// <summary>
        /// Adds, for each flagged list, a tag byte, a length varint and the nested size per entry.
        /// For example, one RecordInfo holding only Uid = "ab" (size 4) adds 1 + 1 + 4 = 6 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (JidusaiFlag_)
            {
                size += jidusai_.CalculateSize(_repeated_jidusai_codec);
            }
            if (XianjinsaiFlag_)
            {
                size += xianjinsai_.CalculateSize(_repeated_xianjinsai_codec);
            }
            if (JiazuzhanFlag_)
            {
                size += jiazuzhan_.CalculateSize(_repeated_jiazuzhan_codec);
            }
            if (QiuzhangzhanFlag_)
            {
                size += qiuzhangzhan_.CalculateSize(_repeated_qiuzhangzhan_codec);
            }
            if (Yongzhe5Flag_)
            {
                size += yongzhe5_.CalculateSize(_repeated_yongzhe5_codec);
            }
            if (Yongzhe6Flag_)
            {
                size += yongzhe6_.CalculateSize(_repeated_yongzhe6_codec);
            }
            if (BrawlPKFlag_)
            {
                size += brawlPK_.CalculateSize(_repeated_brawlPK_codec);
            }
            return size;
        }

        /// <summary>
        /// Appends parsed RecordInfo entries to the matching list, so repeated parses into one
        /// instance accumulate records instead of replacing them.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Tag 10 (field 1) fills Jidusai; each case below handles the next field
                    // number in turn, up to tag 58 for BrawlPK.
                    case 10:
                        {
                            jidusai_.AddEntriesFrom(input, _repeated_jidusai_codec);
                            JidusaiFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            xianjinsai_.AddEntriesFrom(input, _repeated_xianjinsai_codec);
                            XianjinsaiFlag_ = true;
                            break;
                        }
                    case 26:
                        {
                            jiazuzhan_.AddEntriesFrom(input, _repeated_jiazuzhan_codec);
                            JiazuzhanFlag_ = true;
                            break;
                        }
                    case 34:
                        {
                            qiuzhangzhan_.AddEntriesFrom(input, _repeated_qiuzhangzhan_codec);
                            QiuzhangzhanFlag_ = true;
                            break;
                        }
                    case 42:
                        {
                            yongzhe5_.AddEntriesFrom(input, _repeated_yongzhe5_codec);
                            Yongzhe5Flag_ = true;
                            break;
                        }
                    case 50:
                        {
                            yongzhe6_.AddEntriesFrom(input, _repeated_yongzhe6_codec);
                            Yongzhe6Flag_ = true;
                            break;
                        }
                    case 58:
                        {
                            brawlPK_.AddEntriesFrom(input, _repeated_brawlPK_codec);
                            BrawlPKFlag_ = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// These public flags are declared after their use but are ordinary instance fields. They
        /// are set by the list getters and MergeFrom, and nothing in this class resets them.
        /// </summary>
        public bool JidusaiFlag_;
        public bool XianjinsaiFlag_;
        public bool JiazuzhanFlag_;
        public bool QiuzhangzhanFlag_;
        public bool Yongzhe5Flag_;
        public bool Yongzhe6Flag_;
        public bool BrawlPKFlag_;
    }
    #endregion

    #region 消息体
    /// <summary>
    /// Another field-less message: zero bytes on the wire, and every incoming field is skipped.
    /// </summary>
    public sealed class ReqMyRecords : IMessage
    {
        private static readonly MessageParser<ReqMyRecords> _parser = new MessageParser<ReqMyRecords>(() => new ReqMyRecords());
        public static MessageParser<ReqMyRecords> Parser { get { return _parser; } }
        public void WriteTo(CodedOutputStream output)
        {
        }
        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        public void MergeFrom(CodedInputStream input)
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
    #endregion

    #region 消息体
    /// <summary>
    /// Carries a single list of RecordInfo under field 1 (tag 10, length-delimited).
    /// </summary>
    public sealed class AckMyRecords : IMessage
    {
        private static readonly MessageParser<AckMyRecords> _parser = new MessageParser<AckMyRecords>(() => new AckMyRecords());
        private static readonly FieldCodec<ProtoVO.RecordInfo> _repeated_records_codec = FieldCodec.ForMessage(10, ProtoVO.RecordInfo.Parser);
        private readonly RepeatedField<ProtoVO.RecordInfo> records_ = new RepeatedField<ProtoVO.RecordInfo>();
        public RepeatedField<ProtoVO.RecordInfo> Records
        {
            // Reading Records sets RecordsFlag_; an empty list still writes no bytes.
            get { RecordsFlag_ = true; return records_; }
        }
        public static MessageParser<AckMyRecords> Parser { get { return _parser; } }
        public bool RecordsFlag_;
        /// <summary>
        /// Writes one tag 10 and one length-prefixed RecordInfo for each entry, in list order.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (RecordsFlag_)
            {
                records_.WriteTo(output, _repeated_records_codec);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (RecordsFlag_)
            {
                // The codec includes the tag byte and length varint for every entry, so N records
                // of size s each add N × (1 + length-varint size + s).
                size += records_.CalculateSize(_repeated_records_codec);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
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
                            // Each tag 10 adds one RecordInfo to the end of records_, preserving
                            // arrival order.
                            records_.AddEntriesFrom(input, _repeated_records_codec);
                            RecordsFlag_ = true;
                            break;
                        }
                }
            }
        }

    }
    #endregion

    #region 消息体
    /// <summary>
    /// Field-less message: WriteTo emits nothing, CalculateSize returns 0, and MergeFrom discards
    /// whatever it reads.
    /// </summary>
    public sealed class ReqSaveRecord : IMessage
    {
        private static readonly MessageParser<ReqSaveRecord> _parser = new MessageParser<ReqSaveRecord>(() => new ReqSaveRecord());
        public static MessageParser<ReqSaveRecord> Parser { get { return _parser; } }
        public void WriteTo(CodedOutputStream output)
        {
        }
        public int CalculateSize()
        {
            int size = 0;
            return size;
        }

        public void MergeFrom(CodedInputStream input)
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
    #endregion

    #region 消息体
    /// <summary>
    /// Carries one int32 under field 1 as a varint (tag 8 = 1 &lt;&lt; 3 | 0).
    /// </summary>
    public sealed class AckSaveRecord : IMessage
    {
        private static readonly MessageParser<AckSaveRecord> _parser = new MessageParser<AckSaveRecord>(() => new AckSaveRecord());
        public static MessageParser<AckSaveRecord> Parser { get { return _parser; } }
        public void WriteTo(CodedOutputStream output)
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
                // For example, Code = 0 with the flag set costs 2 bytes, and Code = -1 costs 1 +
                // 10 = 11 bytes because negative int32 values are sign-extended to 64 bits.
                size += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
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
                            // ReadInt32 truncates the decoded varint to 32 bits, so a ten-byte
                            // negative value reads back as the original negative number.
                            Code = input.ReadInt32();
                            CodeFlag_ = true;
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Set by the Code setter or by MergeFrom; it can also be cleared directly to leave Code
        /// out of the output.
        /// </summary>
        public bool CodeFlag_;
        private int code_;
        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }
    }
    #endregion

    #region 消息体
    /// <summary>
    /// Carries one string under field 1 (tag 10, length-delimited); any other field is skipped when
    /// parsing.
    /// </summary>
    public sealed class ReqDelRecord : IMessage
    {
        private static readonly MessageParser<ReqDelRecord> _parser = new MessageParser<ReqDelRecord>(() => new ReqDelRecord());
        public static MessageParser<ReqDelRecord> Parser { get { return _parser; } }
        public void WriteTo(CodedOutputStream output)
        {
            if (UidFlag_)
            {
                output.WriteRawTag(10);
                output.WriteString(Uid);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (UidFlag_)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Uid);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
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
                            Uid = input.ReadString();
                            UidFlag_ = true;
                            break;
                        }
                }
            }
        }

        public bool UidFlag_;
        private string uid_ = "";
        public string Uid
        {
            get { return uid_; }
            set
            {
                // A null value throws before either the field or the flag changes, so a failed
                // assignment leaves the message as it was.
                uid_ = ProtoPreconditions.CheckNotNull(value, "value");
                UidFlag_ = true;
            }
        }
    }
    #endregion

    #region 消息体
    /// <summary>
    /// Carries two strings, Uid as field 1 (tag 10) and Name as field 2 (tag 18), each written only
    /// when its flag is set.
    /// </summary>
    public sealed class ReqRemainRecord : IMessage
    {
        private static readonly MessageParser<ReqRemainRecord> _parser = new MessageParser<ReqRemainRecord>(() => new ReqRemainRecord());
        public static MessageParser<ReqRemainRecord> Parser { get { return _parser; } }
        public void WriteTo(CodedOutputStream output)
        {
            if (UidFlag_)
            {
                output.WriteRawTag(10);
                output.WriteString(Uid);
            }
            if (NameFlag_)
            {
                output.WriteRawTag(18);
                output.WriteString(Name);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (UidFlag_)
            {
                // For example, Uid = "ab" and Name unset gives 1 + 1 + 2 = 4 bytes in total.
                size += 1 + CodedOutputStream.ComputeStringSize(Uid);
            }
            if (NameFlag_)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Name);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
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
                            Uid = input.ReadString();
                            UidFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            Name = input.ReadString();
                            NameFlag_ = true;
                            break;
                        }
                }
            }
        }

        public bool UidFlag_;
        private string uid_ = "";
        public string Uid
        {
            get { return uid_; }
            set
            {
                uid_ = ProtoPreconditions.CheckNotNull(value, "value");
                UidFlag_ = true;
            }
        }
        public bool NameFlag_;
        private string name_ = "";
        public string Name
        {
            get { return name_; }
            set
            {
                name_ = ProtoPreconditions.CheckNotNull(value, "value");
                NameFlag_ = true;
            }
        }
    }
    #endregion

    #region 消息体
    /// <summary>
    /// Carries Uid as field 1 (a length-delimited string) and Type as field 2 (a varint int32).
    /// </summary>
    public sealed class ReqViewRecord : IMessage
    {
        private static readonly MessageParser<ReqViewRecord> _parser = new MessageParser<ReqViewRecord>(() => new ReqViewRecord());
        public static MessageParser<ReqViewRecord> Parser { get { return _parser; } }
        public void WriteTo(CodedOutputStream output)
        {
            if (UidFlag_)
            {
                output.WriteRawTag(10);
                output.WriteString(Uid);
            }
            if (TypeFlag_)
            {
                // Tag 16 is field 2 with wire type 0 (2 << 3 | 0 = 16), so the value follows
                // directly, with no length prefix.
                output.WriteRawTag(16);
                output.WriteInt32(Type);
            }
        }
        public int CalculateSize()
        {
            int size = 0;
            if (UidFlag_)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Uid);
            }
            if (TypeFlag_)
            {
                // A Type between 0 and 127 takes one byte, giving 2 in total; a negative Type
                // takes 11.
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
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
                            Uid = input.ReadString();
                            UidFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            // Reading through the Type setter also sets TypeFlag_, so a parsed
                            // Type is written again on re-serialization, even when it is 0.
                            Type = input.ReadInt32();
                            TypeFlag_ = true;
                            break;
                        }
                }
            }
        }

        public bool UidFlag_;
        private string uid_ = "";
        public string Uid
        {
            get { return uid_; }
            set
            {
                uid_ = ProtoPreconditions.CheckNotNull(value, "value");
                UidFlag_ = true;
            }
        }
        public bool TypeFlag_;
        private int type_;
        public int Type
        {
            get { return type_; }
            set
            {
                type_ = value;
                TypeFlag_ = true;
            }
        }
    }
    #endregion
}
