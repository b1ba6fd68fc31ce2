/*
 * Defines the wire messages for mail paging, marking read, deleting and attachment claiming, plus
 * the ReqStrengthen/AckStrengthen pair, all in protobuf binary format. Each field is paired with a
 * public presence flag. Setters and repeated-field getters raise that flag, and WriteTo and
 * CalculateSize handle only flagged fields, in ascending field-number order. MergeFrom reads tags
 * until the input ends and stores each value through the same setters, so parsed fields come out
 * flagged. Message lists nest: AckMail, AckMailRead and AckMailAttach hold PBMailInfo items, and
 * each PBMailInfo holds PBMailAttach items. Each class's static Parser supplies the instances
 * those lists decode into.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  
  /// <summary>
  /// One mail entry with eight fields: varints at fields 1, 5, 6 and 7, strings at fields 2 to 4,
  /// and a repeated PBMailAttach list at field 8.
  /// </summary>
  public sealed class PBMailInfo : pb::IMessage {
    /// <summary>
    /// Shared by every caller; its factory makes a fresh empty instance for the parser to fill.
    /// AckMail, AckMailRead and AckMailAttach also hand it to their list codecs.
    /// </summary>
    private static readonly pb::MessageParser<PBMailInfo> _parser = new pb::MessageParser<PBMailInfo>(() => new PBMailInfo());
    public static pb::MessageParser<PBMailInfo> Parser { get { return _parser; } }
    /// <summary>
    /// Presence flag for Id, raised by the setter and so also by MergeFrom. Because output follows
    /// this flag and not the value, an explicit Id = 0 is still sent while a never-assigned Id is
    /// left out. Clearing the flag by hand drops the field from output without touching the stored
    /// value.
    /// </summary>
    public bool IdFlag_ ;

    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }
    public bool SenderFlag_ ;

    private string sender_ = "";
    public string Sender {
      get { return sender_; }
      set {
        // CheckNotNull throws before the assignment runs, so a null leaves both the old value and
        // the flag unchanged and the string is never null.
        sender_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        SenderFlag_ = true;
      }
    }
    public bool TitleFlag_ ;

    private string title_ = "";
    public string Title {
      get { return title_; }
      set {
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        TitleFlag_ = true;
      }
    }
    public bool ContentFlag_ ;

    private string content_ = "";
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ContentFlag_ = true;
      }
    }
    public bool StatusFlag_ ;

    private int status_;
    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }
    public bool UpdateTimeFlag_ ;

    private long updateTime_;
    public long UpdateTime {
      get { return updateTime_; }
      set {
        updateTime_ = value;
        UpdateTimeFlag_ = true;
      }
    }
    public bool ExpireTimeMillisFlag_ ;

    private long expireTimeMillis_;
    public long ExpireTimeMillis {
      get { return expireTimeMillis_; }
      set {
        expireTimeMillis_ = value;
        ExpireTimeMillisFlag_ = true;
      }
    }
    public bool MailAttachsFlag_ ;

    /// <summary>
    /// Readonly, so callers change the list in place rather than replacing it. Tag 66 is field 8
    /// with the length-delimited wire type, and the codec writes each element as its own tag,
    /// length and message.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBMailAttach> mailAttachs_ = new pbc::RepeatedField<global::ProtoVO.PBMailAttach>();
    private static readonly pb::FieldCodec<global::ProtoVO.PBMailAttach> _repeated_mailAttachs_codec
        = pb::FieldCodec.ForMessage(66, global::ProtoVO.PBMailAttach.Parser);
    public pbc::RepeatedField<global::ProtoVO.PBMailAttach> MailAttachs {
      // The flag is raised on any read, even one that only checks Count, so WriteTo will then hand
      // the list to its codec whether or not it has entries.
      get { MailAttachsFlag_ = true; return mailAttachs_; }
    }

    /// <summary>
    /// Each value follows a one-byte tag, which is the field number shifted left three bits plus
    /// the wire type. For example, 8 is field 1 as a varint and 18 is field 2 as length-delimited.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (SenderFlag_) {
        output.WriteRawTag(18);
        // The string is written as its UTF-8 byte length followed by those bytes.
        output.WriteString(Sender);
      }
      if (TitleFlag_) {
        output.WriteRawTag(26);
        output.WriteString(Title);
      }
      if (ContentFlag_) {
        output.WriteRawTag(34);
        output.WriteString(Content);
      }
      if (StatusFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Status);
      }
      if (UpdateTimeFlag_) {
        output.WriteRawTag(48);
        output.WriteInt64(UpdateTime);
      }
      if (ExpireTimeMillisFlag_) {
        output.WriteRawTag(56);
        output.WriteInt64(ExpireTimeMillis);
      }
      // No WriteRawTag here, because the repeated codec writes a tag before every element itself.
      if (MailAttachsFlag_) {
        mailAttachs_.WriteTo(output, _repeated_mailAttachs_codec);
      }
    }

    /// <summary>
    /// Must stay in step with WriteTo flag for flag, or the reported length will not match the
    /// bytes written. The leading 1 counts the tag byte, which fits in one byte because every tag
    /// in this document is below 128. For example, Id = 300 takes a 2-byte varint, giving 3, and Id
    /// = -1 is sign-extended to a 10-byte varint, giving 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (SenderFlag_) {
        // ComputeStringSize already includes the length prefix. Sender "abc" gives 1 length byte
        // plus 3 data bytes, and with the tag that is 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Sender);
      }
      if (TitleFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (ContentFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (UpdateTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpdateTime);
      }
      if (ExpireTimeMillisFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ExpireTimeMillis);
      }
      if (MailAttachsFlag_) {
        // Nothing is added here because the codec counts each element's tag and length prefix.
        size += mailAttachs_.CalculateSize(_repeated_mailAttachs_codec);
      }
      return size;
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of input. Scalars are overwritten, so the last
    /// occurrence wins. Repeated fields are appended, so merging into a non-empty instance adds to
    /// its lists. Unknown fields are skipped, not kept, so re-serializing drops them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Discards the unrecognized field's payload according to its wire type, so the next
            // ReadTag starts on a tag boundary.
            input.SkipLastField();
            break;
          case 8: {
              // Going through the setter raises IdFlag_ even when the decoded value is 0.
              Id = input.ReadInt32();
              break;
            }
          case 18: {
              Sender = input.ReadString();
              break;
            }
          case 26: {
              Title = input.ReadString();
              break;
            }
          case 34: {
              Content = input.ReadString();
              break;
            }
          case 40: {
              Status = input.ReadInt32();
              break;
            }
          case 48: {
              UpdateTime = input.ReadInt64();
              break;
            }
          case 56: {
              ExpireTimeMillis = input.ReadInt64();
              break;
            }
          case 66: {
              // Decodes one length-delimited PBMailAttach and appends it. The flag is set
              // explicitly because the private field bypasses the getter that would raise it.
              mailAttachs_.AddEntriesFrom(input, _repeated_mailAttachs_codec);
              MailAttachsFlag_ = true;
              break;
            }
        }
      }
    }
  }
  
  /// <summary>
  /// A single varint Page at field 1.
  /// </summary>
  public sealed class ReqMail : pb::IMessage {
    private static readonly pb::MessageParser<ReqMail> _parser = new pb::MessageParser<ReqMail>(() => new ReqMail());
    public static pb::MessageParser<ReqMail> Parser { get { return _parser; } }
    public bool PageFlag_ ;

    private int page_;
    public int Page {
      get { return page_; }
      set {
        page_ = value;
        PageFlag_ = true;
      }
    }

    /// <summary>
    /// With PageFlag_ unset the message serializes to zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PageFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Page);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PageFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Page);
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
              Page = input.ReadInt32();
              break;
            }
        }
      }
    }
  }
  
  /// <summary>
  /// A PBMailInfo list at field 1 (tag 10), with TotalPage at field 2 (tag 16) and CurPage at field
  /// 3 (tag 24).
  /// </summary>
  public sealed class AckMail : pb::IMessage {
    private static readonly pb::MessageParser<AckMail> _parser = new pb::MessageParser<AckMail>(() => new AckMail());
    public static pb::MessageParser<AckMail> Parser { get { return _parser; } }
    public bool MailsFlag_ ;

    private readonly pbc::RepeatedField<global::ProtoVO.PBMailInfo> mails_ = new pbc::RepeatedField<global::ProtoVO.PBMailInfo>();
    private static readonly pb::FieldCodec<global::ProtoVO.PBMailInfo> _repeated_mails_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBMailInfo.Parser);
    public pbc::RepeatedField<global::ProtoVO.PBMailInfo> Mails {
      // Same rule as the other list getters: any read raises MailsFlag_.
      get { MailsFlag_ = true; return mails_; }
    }
    public bool TotalPageFlag_ ;

    private int totalPage_;
    public int TotalPage {
      get { return totalPage_; }
      set {
        totalPage_ = value;
        TotalPageFlag_ = true;
      }
    }
    public bool CurPageFlag_ ;

    private int curPage_;
    public int CurPage {
      get { return curPage_; }
      set {
        curPage_ = value;
        CurPageFlag_ = true;
      }
    }

    /// <summary>
    /// Mails is written first because it is field 1.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (MailsFlag_) {
        mails_.WriteTo(output, _repeated_mails_codec);
      }
      if (TotalPageFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TotalPage);
      }
      if (CurPageFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(CurPage);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (MailsFlag_) {
        size += mails_.CalculateSize(_repeated_mails_codec);
      }
      if (TotalPageFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalPage);
      }
      if (CurPageFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurPage);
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
          // Each occurrence decodes one length-delimited PBMailInfo with PBMailInfo's parser and
          // appends it.
          case 10: {
              mails_.AddEntriesFrom(input, _repeated_mails_codec);
              MailsFlag_ = true;
              break;
            }
          case 16: {
              TotalPage = input.ReadInt32();
              break;
            }
          case 24: {
              CurPage = input.ReadInt32();
              break;
            }
        }
      }
    }
  }
  
  /// <summary>
  /// A single repeated int32 at field 1.
  /// </summary>
  public sealed class ReqMailRead : pb::IMessage {
    private static readonly pb::MessageParser<ReqMailRead> _parser = new pb::MessageParser<ReqMailRead>(() => new ReqMailRead());
    public static pb::MessageParser<ReqMailRead> Parser { get { return _parser; } }
    public bool ReadListFlag_ ;

    private readonly pbc::RepeatedField<int> readList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// Tag 10 gives field 1 the length-delimited wire type, so WriteTo packs the list as one tag,
    /// one byte count, then all the varints. For example, [1, 2, 300] gives 1 tag byte, 1 length
    /// byte and 1+1+2 payload bytes, 6 in all.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_readList_codec
        = pb::FieldCodec.ForInt32(10);
    public pbc::RepeatedField<int> ReadList {
      get { ReadListFlag_ = true; return readList_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ReadListFlag_) {
        readList_.WriteTo(output, _repeated_readList_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ReadListFlag_) {
        size += readList_.CalculateSize(_repeated_readList_codec);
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
          // Accepts packed input under tag 10 and unpacked input under tag 8, one varint per
          // occurrence. AddEntriesFrom reads either form into the same list.
          case 10:
          case 8: {
              readList_.AddEntriesFrom(input, _repeated_readList_codec);
              ReadListFlag_ = true;
              break;
            }
        }
      }
    }
  }
  
  /// <summary>
  /// A PBMailInfo list at field 1. Only tag 10 is matched because message elements cannot be
  /// packed.
  /// </summary>
  public sealed class AckMailRead : pb::IMessage {
    private static readonly pb::MessageParser<AckMailRead> _parser = new pb::MessageParser<AckMailRead>(() => new AckMailRead());
    public static pb::MessageParser<AckMailRead> Parser { get { return _parser; } }
    public bool ReadListFlag_ ;

    private readonly pbc::RepeatedField<global::ProtoVO.PBMailInfo> readList_ = new pbc::RepeatedField<global::ProtoVO.PBMailInfo>();
    private static readonly pb::FieldCodec<global::ProtoVO.PBMailInfo> _repeated_readList_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBMailInfo.Parser);
    public pbc::RepeatedField<global::ProtoVO.PBMailInfo> ReadList {
      get { ReadListFlag_ = true; return readList_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ReadListFlag_) {
        readList_.WriteTo(output, _repeated_readList_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ReadListFlag_) {
        size += readList_.CalculateSize(_repeated_readList_codec);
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
              readList_.AddEntriesFrom(input, _repeated_readList_codec);
              ReadListFlag_ = true;
              break;
            }
        }
      }
    }
  }
  
  /// <summary>
  /// A packed int32 list at field 1 and the bool All at field 2.
  /// </summary>
  public sealed class ReqMailDel : pb::IMessage {
    private static readonly pb::MessageParser<ReqMailDel> _parser = new pb::MessageParser<ReqMailDel>(() => new ReqMailDel());
    public static pb::MessageParser<ReqMailDel> Parser { get { return _parser; } }
    public bool DelListFlag_ ;

    private readonly pbc::RepeatedField<int> delList_ = new pbc::RepeatedField<int>();
    private static readonly pb::FieldCodec<int> _repeated_delList_codec
        = pb::FieldCodec.ForInt32(10);
    public pbc::RepeatedField<int> DelList {
      get { DelListFlag_ = true; return delList_; }
    }
    public bool AllFlag_ ;

    private bool all_;
    public bool All {
      get { return all_; }
      set {
        all_ = value;
        AllFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (DelListFlag_) {
        delList_.WriteTo(output, _repeated_delList_codec);
      }
      if (AllFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(All);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (DelListFlag_) {
        size += delList_.CalculateSize(_repeated_delList_codec);
      }
      if (AllFlag_) {
        // A bool is a one-byte varint (0 or 1), so with its tag byte this adds 2.
        size += 1 + 1;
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
          // Both encodings are accepted here, as in ReqMailRead.
          case 10:
          case 8: {
              delList_.AddEntriesFrom(input, _repeated_delList_codec);
              DelListFlag_ = true;
              break;
            }
          case 16: {
              All = input.ReadBool();
              break;
            }
        }
      }
    }
  }
  
  /// <summary>
  /// Only the packed int32 list at field 1, decoded under either tag.
  /// </summary>
  public sealed class AckMailDel : pb::IMessage {
    private static readonly pb::MessageParser<AckMailDel> _parser = new pb::MessageParser<AckMailDel>(() => new AckMailDel());
    public static pb::MessageParser<AckMailDel> Parser { get { return _parser; } }
    public bool DelListFlag_ ;

    private readonly pbc::RepeatedField<int> delList_ = new pbc::RepeatedField<int>();
    private static readonly pb::FieldCodec<int> _repeated_delList_codec
        = pb::FieldCodec.ForInt32(10);
    public pbc::RepeatedField<int> DelList {
      get { DelListFlag_ = true; return delList_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (DelListFlag_) {
        delList_.WriteTo(output, _repeated_delList_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (DelListFlag_) {
        size += delList_.CalculateSize(_repeated_delList_codec);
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
          case 10:
          case 8: {
              delList_.AddEntriesFrom(input, _repeated_delList_codec);
              DelListFlag_ = true;
              break;
            }
        }
      }
    }
  }
  
  /// <summary>
  /// The same wire layout as ReqMailDel: a packed int32 list at field 1 and the bool All at field
  /// 2.
  /// </summary>
  public sealed class ReqMailAttach : pb::IMessage {
    private static readonly pb::MessageParser<ReqMailAttach> _parser = new pb::MessageParser<ReqMailAttach>(() => new ReqMailAttach());
    public static pb::MessageParser<ReqMailAttach> Parser { get { return _parser; } }
    public bool AttachListFlag_ ;

    private readonly pbc::RepeatedField<int> attachList_ = new pbc::RepeatedField<int>();
    private static readonly pb::FieldCodec<int> _repeated_attachList_codec
        = pb::FieldCodec.ForInt32(10);
    public pbc::RepeatedField<int> AttachList {
      get { AttachListFlag_ = true; return attachList_; }
    }
    public bool AllFlag_ ;

    private bool all_;
    public bool All {
      get { return all_; }
      set {
        all_ = value;
        AllFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (AttachListFlag_) {
        attachList_.WriteTo(output, _repeated_attachList_codec);
      }
      if (AllFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(All);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AttachListFlag_) {
        size += attachList_.CalculateSize(_repeated_attachList_codec);
      }
      if (AllFlag_) {
        // One tag byte plus the one-byte bool varint.
        size += 1 + 1;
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
          case 10:
          // Tag 8 covers senders that write the list unpacked.
          case 8: {
              attachList_.AddEntriesFrom(input, _repeated_attachList_codec);
              AttachListFlag_ = true;
              break;
            }
          case 16: {
              All = input.ReadBool();
              break;
            }
        }
      }
    }
  }
  
  /// <summary>
  /// A PBMailInfo list at field 1, the same wire layout as AckMailRead.
  /// </summary>
  public sealed class AckMailAttach : pb::IMessage {
    private static readonly pb::MessageParser<AckMailAttach> _parser = new pb::MessageParser<AckMailAttach>(() => new AckMailAttach());
    public static pb::MessageParser<AckMailAttach> Parser { get { return _parser; } }
    public bool AttachListFlag_ ;

    private readonly pbc::RepeatedField<global::ProtoVO.PBMailInfo> attachList_ = new pbc::RepeatedField<global::ProtoVO.PBMailInfo>();
    private static readonly pb::FieldCodec<global::ProtoVO.PBMailInfo> _repeated_attachList_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBMailInfo.Parser);
    public pbc::RepeatedField<global::ProtoVO.PBMailInfo> AttachList {
      get { AttachListFlag_ = true; return attachList_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (AttachListFlag_) {
        attachList_.WriteTo(output, _repeated_attachList_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AttachListFlag_) {
        size += attachList_.CalculateSize(_repeated_attachList_codec);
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
              attachList_.AddEntriesFrom(input, _repeated_attachList_codec);
              AttachListFlag_ = true;
              break;
            }
        }
      }
    }
  }
  
  /// <summary>
  /// Int32 varints at fields 1, 2, 4 and 5, plus a repeated KeyValueMap message list at field 3.
  /// </summary>
  public sealed class ReqStrengthen : pb::IMessage {
    private static readonly pb::MessageParser<ReqStrengthen> _parser = new pb::MessageParser<ReqStrengthen>(() => new ReqStrengthen());
    public static pb::MessageParser<ReqStrengthen> Parser { get { return _parser; } }
    public bool ConfigIdFlag_ ;

    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }
    public bool EquipCompoundFlag_ ;

    private int equipCompound_;
    public int EquipCompound {
      get { return equipCompound_; }
      set {
        equipCompound_ = value;
        EquipCompoundFlag_ = true;
      }
    }
    public bool StoneFlag_ ;

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> stone_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    /// <summary>
    /// Tag 26 is field 3 as length-delimited, and each KeyValueMap is written through its own
    /// serialization, behind a tag and length.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_stone_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.KeyValueMap.Parser);
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Stone {
      get { StoneFlag_ = true; return stone_; }
    }
    /// <summary>
    /// Presence flag for Op, following the same rule as the other flags: set by assignment or
    /// parsing, and checked by WriteTo and CalculateSize.
    /// </summary>
    public bool OpFlag_ ;

    private int op_;
    public int Op {
      get { return op_; }
      set {
        op_ = value;
        OpFlag_ = true;
      }
    }
    public bool LocationFlag_ ;

    private int location_;
    public int Location {
      get { return location_; }
      set {
        location_ = value;
        LocationFlag_ = true;
      }
    }

    /// <summary>
    /// Keeps field-number order, so Stone goes between EquipCompound and Op. MergeFrom accepts the
    /// fields in any order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (EquipCompoundFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(EquipCompound);
      }
      if (StoneFlag_) {
        stone_.WriteTo(output, _repeated_stone_codec);
      }
      if (OpFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Op);
      }
      if (LocationFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Location);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (EquipCompoundFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EquipCompound);
      }
      // The codec counts a tag and length prefix for every KeyValueMap, so no 1 is added here.
      if (StoneFlag_) {
        size += stone_.CalculateSize(_repeated_stone_codec);
      }
      if (OpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Op);
      }
      if (LocationFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Location);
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
              EquipCompound = input.ReadInt32();
              break;
            }
          case 26: {
              // Appends one decoded KeyValueMap per occurrence. Repeated merges accumulate rather
              // than replace.
              stone_.AddEntriesFrom(input, _repeated_stone_codec);
              StoneFlag_ = true;
              break;
            }
          case 32: {
              Op = input.ReadInt32();
              break;
            }
          case 40: {
              Location = input.ReadInt32();
              break;
            }
        }
      }
    }
  }
  
  /// <summary>
  /// Three int32 varints at fields 1 to 3 (tags 8, 16 and 24).
  /// </summary>
  public sealed class AckStrengthen : pb::IMessage {
    private static readonly pb::MessageParser<AckStrengthen> _parser = new pb::MessageParser<AckStrengthen>(() => new AckStrengthen());
    public static pb::MessageParser<AckStrengthen> Parser { get { return _parser; } }
    public bool ConfigIdFlag_ ;

    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }
    public bool ResultFlag_ ;

    private int result_;
    public int Result {
      get { return result_; }
      set {
        result_ = value;
        ResultFlag_ = true;
      }
    }
    public bool GoodIdFlag_ ;

    private int goodId_;
    public int GoodId {
      get { return goodId_; }
      set {
        goodId_ = value;
        GoodIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (ResultFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Result);
      }
      if (GoodIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(GoodId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (ResultFlag_) {
        // A negative Result costs 11 bytes, because int32 varints sign-extend to ten bytes plus
        // the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Result);
      }
      if (GoodIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodId);
      }
      return size;
    }

    /// <summary>
    /// Same loop as the other classes: scalars take the last value seen and unknown tags are
    /// skipped.
    /// </summary>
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
              Result = input.ReadInt32();
              break;
            }
          case 24: {
              GoodId = input.ReadInt32();
              break;
            }
        }
      }
    }
  }
  
}
