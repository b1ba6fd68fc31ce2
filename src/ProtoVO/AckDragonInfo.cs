/*
 * Hand-written Protocol Buffers message types for requests and replies about dragon info, an elf
 * tower and rankings, built directly on the Google.Protobuf stream API. Every field has a public
 * Flag_ boolean next to a private backing value. Property setters, and MergeFrom through those
 * setters, turn the flag on, and only flagged fields are counted by CalculateSize or written by
 * WriteTo. A field set to zero on purpose is therefore still sent, and a field never set is left
 * out. The request types with no fields serialise to zero bytes, and the two list-bearing replies
 * nest PBDragonInfo or PBElfTowerRank through static field codecs.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// Reply with two int32 fields (1 and 2) and a repeated PBDragonInfo field (3), each sent only
  /// when its flag is set.
  /// </summary>
  public sealed class AckDragonInfo : pb::IMessage
  {
    /// <summary>
    /// The parser creates an empty instance through this lambda and then fills it through
    /// MergeFrom, so parsed instances have flags only for the fields present in the input. The
    /// parser is static and shared by all callers.
    /// </summary>
    private static readonly pb::MessageParser<AckDragonInfo> _parser = new pb::MessageParser<AckDragonInfo>(() => new AckDragonInfo());
    public static pb::MessageParser<AckDragonInfo> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, meaning field 3 with a length-delimited wire type; each list
    /// element is written as its own tag, length and body.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBDragonInfo> _repeated_dragonInfos_codec = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBDragonInfo.Parser);

    #region Implementation of IMessage
    #pragma warning disable 0612
    /// <summary>
    /// Fields are written in field-number order, and flags alone decide what goes out. Clearing a
    /// Flag_ by hand drops that field from the output while its value stays readable.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (StatusFlag_) {
        // Tag 8 is field 1 with the varint wire type, since (1 << 3) | 0 = 8; tag 16 below is
        // field 2 the same way.
        output.WriteRawTag(8);
        output.WriteInt32(Status);
      }
      if (SecondFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Second);
      }
      if (DragonInfosFlag_) {
        // Writes one tag-26 record for each element. An empty list writes nothing even when its
        // flag is true.
        dragonInfos_.WriteTo(output, _repeated_dragonInfos_codec);
      }
    }

    /// <summary>
    /// Must add exactly what WriteTo writes, field for field, because the library uses this total
    /// to size buffers and length prefixes when the message is nested or sent.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (StatusFlag_) {
        // One byte covers the tag, because every tag here is below 128. Then comes the varint:
        // Status = 300 needs 2 bytes, giving 3, and a negative Status always takes 10 varint
        // bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (SecondFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Second);
      }
      if (DragonInfosFlag_) size += dragonInfos_.CalculateSize(_repeated_dragonInfos_codec);
      return size;
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0 at the end of the input. This merges into the
    /// current instance, so scalar fields are overwritten and the list is appended to, not
    /// replaced.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown field numbers land here and are discarded, not stored, so they vanish if the
            // message is written out again. A known field number with an unexpected wire type
            // lands here too, for example field 1 sent as tag 10.
            input.SkipLastField();
            break;
          case 8: {
            // Assigning through the property, not the backing field, is what sets StatusFlag_ for
            // the parsed value.
            Status = input.ReadInt32();
            break;
          }
          case 16: {
            Second = input.ReadInt32();
            break;
          }
          case 26: {
            // AddEntriesFrom appends to the backing list directly and skips the property getter,
            // so the flag has to be set by hand here.
            dragonInfos_.AddEntriesFrom(input, _repeated_dragonInfos_codec);
            DragonInfosFlag_ = true;
            break;
          }
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    /// <summary>
    /// Public presence flag. It becomes true on any assignment, including zero, and nothing shown
    /// here ever sets it back to false.
    /// </summary>
    public bool StatusFlag_;
    private int status_;
    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }

    public bool SecondFlag_;
    private int second_;
    public int Second {
      get { return second_; }
      set {
        second_ = value;
        SecondFlag_ = true;
      }
    }

    public bool DragonInfosFlag_;
    /// <summary>
    /// Readonly and created up front, so it is never null. WriteTo and CalculateSize can use it
    /// without a check, and callers edit this one list in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBDragonInfo> dragonInfos_ = new pbc::RepeatedField<global::ProtoVO.PBDragonInfo>();
    public pbc::RepeatedField<global::ProtoVO.PBDragonInfo> DragonInfos {
      get {
        // Even reading the list marks it present. Output does not change, because an empty list
        // writes no bytes.
        DragonInfosFlag_ = true;
        return dragonInfos_;
      }
    }

    #endregion

  }

  /// <summary>
  /// Request with no fields: WriteTo writes nothing, CalculateSize returns 0, and MergeFrom reads
  /// and drops any field it meets.
  /// </summary>
  public sealed class ReqDragonInfo : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqDragonInfo> _parser = new pb::MessageParser<ReqDragonInfo>(() => new ReqDragonInfo());
    public static pb::MessageParser<ReqDragonInfo> Parser { get { return _parser; } }

    #region Implementation of IMessage
    #pragma warning disable 0612
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag is unknown here, so every field in the input is skipped.
            input.SkipLastField();
            break;
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    #endregion

  }

  /// <summary>
  /// Reply carrying a single int32, field 1, sent only once it has been assigned.
  /// </summary>
  public sealed class AckEReport : pb::IMessage
  {
    private static readonly pb::MessageParser<AckEReport> _parser = new pb::MessageParser<AckEReport>(() => new AckEReport());
    public static pb::MessageParser<AckEReport> Parser { get { return _parser; } }

    #region Implementation of IMessage
    #pragma warning disable 0612
    public void WriteTo(pb::CodedOutputStream output) {
      if (EventIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(EventId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (EventIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EventId);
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
            EventId = input.ReadInt32();
            break;
          }
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    public bool EventIdFlag_;
    private int eventId_;
    public int EventId {
      get { return eventId_; }
      set {
        eventId_ = value;
        EventIdFlag_ = true;
      }
    }

    #endregion

  }

  /// <summary>
  /// Ranking entry with rank (field 1), name (field 2, string) and hurt (field 3). AckElfTowerRank
  /// uses it both as a list element and as a single nested value.
  /// </summary>
  public sealed class PBElfTowerRank : pb::IMessage
  {
    private static readonly pb::MessageParser<PBElfTowerRank> _parser = new pb::MessageParser<PBElfTowerRank>(() => new PBElfTowerRank());
    public static pb::MessageParser<PBElfTowerRank> Parser { get { return _parser; } }

    #region Implementation of IMessage
    #pragma warning disable 0612
    public void WriteTo(pb::CodedOutputStream output) {
      if (RankFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Rank);
      }
      if (NameFlag_) {
        // Tag 18 is field 2 with the length-delimited wire type. The string is written as a length
        // varint followed by its UTF-8 bytes.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (HurtFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Hurt);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RankFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (NameFlag_) {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte count, not the char
        // count. For "abc" that is 1 + 3 = 4, so the field takes 5 bytes with its tag, and
        // non-ASCII characters add more than one byte each.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (HurtFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hurt);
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
            Rank = input.ReadInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            Hurt = input.ReadInt32();
            break;
          }
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    public bool RankFlag_;
    private int rank_;
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
        RankFlag_ = true;
      }
    }

    public bool NameFlag_;
    /// <summary>
    /// Starts as an empty string, so Name is never null before assignment, and the flag stays
    /// false, so nothing is written.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException for null before either assignment runs,
        // leaving the old value and flag unchanged.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NameFlag_ = true;
      }
    }

    public bool HurtFlag_;
    private int hurt_;
    public int Hurt {
      get { return hurt_; }
      set {
        hurt_ = value;
        HurtFlag_ = true;
      }
    }

    #endregion

  }

  /// <summary>
  /// Request with no fields. It serialises to zero bytes and skips anything found in the input.
  /// </summary>
  public sealed class ReqElfTowerPage : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqElfTowerPage> _parser = new pb::MessageParser<ReqElfTowerPage>(() => new ReqElfTowerPage());
    public static pb::MessageParser<ReqElfTowerPage> Parser { get { return _parser; } }

    #region Implementation of IMessage
    #pragma warning disable 0612
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    #endregion

  }

  /// <summary>
  /// Reply with int32 fields numbered 1 to 7 and 11 to 14. Field numbers 8 to 10 are not handled by
  /// this class.
  /// </summary>
  public sealed class AckElfTowerPage : pb::IMessage
  {
    private static readonly pb::MessageParser<AckElfTowerPage> _parser = new pb::MessageParser<AckElfTowerPage>(() => new AckElfTowerPage());
    public static pb::MessageParser<AckElfTowerPage> Parser { get { return _parser; } }

    #region Implementation of IMessage
    #pragma warning disable 0612
    public void WriteTo(pb::CodedOutputStream output) {
      if (ElfIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ElfId);
      }
      if (RulerIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(RulerId);
      }
      if (HurtFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Hurt);
      }
      if (ChallengeTimesFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(ChallengeTimes);
      }
      if (DayTotalTimesFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(DayTotalTimes);
      }
      if (BuyTimesFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(BuyTimes);
      }
      if (ConfigIdFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(ConfigId);
      }
      if (SimpleModeElfIdFlag_) {
        // Tag 88 is (11 << 3) | 0, field 11 as a varint. Tags 96, 104 and 112 are fields 12, 13
        // and 14 the same way, and all still fit in one byte.
        output.WriteRawTag(88);
        output.WriteInt32(SimpleModeElfId);
      }
      if (SimpleModeRulerIdFlag_) {
        output.WriteRawTag(96);
        output.WriteInt32(SimpleModeRulerId);
      }
      if (SimpleModeHurtFlag_) {
        output.WriteRawTag(104);
        output.WriteInt32(SimpleModeHurt);
      }
      if (SimpleModeConfigIdFlag_) {
        output.WriteRawTag(112);
        output.WriteInt32(SimpleModeConfigId);
      }
    }

    /// <summary>
    /// Every tag is below 128, so each present field costs one tag byte plus its varint. For
    /// example, ElfId = 5 and BuyTimes = 1000 give (1+1) + (1+2) = 5.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ElfIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ElfId);
      }
      if (RulerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RulerId);
      }
      if (HurtFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hurt);
      }
      if (ChallengeTimesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChallengeTimes);
      }
      if (DayTotalTimesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DayTotalTimes);
      }
      if (BuyTimesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyTimes);
      }
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (SimpleModeElfIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SimpleModeElfId);
      }
      if (SimpleModeRulerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SimpleModeRulerId);
      }
      if (SimpleModeHurtFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SimpleModeHurt);
      }
      if (SimpleModeConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SimpleModeConfigId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields 8, 9 and 10 arrive as tags 64, 72 and 80 if sent as varints. They fall
            // through to here and are dropped.
            input.SkipLastField();
            break;
          case 8: {
            ElfId = input.ReadInt32();
            break;
          }
          case 16: {
            RulerId = input.ReadInt32();
            break;
          }
          case 24: {
            Hurt = input.ReadInt32();
            break;
          }
          case 32: {
            ChallengeTimes = input.ReadInt32();
            break;
          }
          case 40: {
            DayTotalTimes = input.ReadInt32();
            break;
          }
          case 48: {
            BuyTimes = input.ReadInt32();
            break;
          }
          case 56: {
            ConfigId = input.ReadInt32();
            break;
          }
          case 88: {
            SimpleModeElfId = input.ReadInt32();
            break;
          }
          case 96: {
            SimpleModeRulerId = input.ReadInt32();
            break;
          }
          case 104: {
            SimpleModeHurt = input.ReadInt32();
            break;
          }
          case 112: {
            SimpleModeConfigId = input.ReadInt32();
            break;
          }
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    public bool ElfIdFlag_;
    private int elfId_;
    public int ElfId {
      get { return elfId_; }
      set {
        elfId_ = value;
        ElfIdFlag_ = true;
      }
    }

    public bool RulerIdFlag_;
    private int rulerId_;
    public int RulerId {
      get { return rulerId_; }
      set {
        rulerId_ = value;
        RulerIdFlag_ = true;
      }
    }

    public bool HurtFlag_;
    private int hurt_;
    public int Hurt {
      get { return hurt_; }
      set {
        hurt_ = value;
        HurtFlag_ = true;
      }
    }

    public bool ChallengeTimesFlag_;
    private int challengeTimes_;
    public int ChallengeTimes {
      get { return challengeTimes_; }
      set {
        challengeTimes_ = value;
        ChallengeTimesFlag_ = true;
      }
    }

    public bool DayTotalTimesFlag_;
    private int dayTotalTimes_;
    public int DayTotalTimes {
      get { return dayTotalTimes_; }
      set {
        dayTotalTimes_ = value;
        DayTotalTimesFlag_ = true;
      }
    }

    public bool BuyTimesFlag_;
    private int buyTimes_;
    public int BuyTimes {
      get { return buyTimes_; }
      set {
        buyTimes_ = value;
        BuyTimesFlag_ = true;
      }
    }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool SimpleModeElfIdFlag_;
    private int simpleModeElfId_;
    public int SimpleModeElfId {
      get { return simpleModeElfId_; }
      set {
        simpleModeElfId_ = value;
        SimpleModeElfIdFlag_ = true;
      }
    }

    public bool SimpleModeRulerIdFlag_;
    private int simpleModeRulerId_;
    public int SimpleModeRulerId {
      get { return simpleModeRulerId_; }
      set {
        simpleModeRulerId_ = value;
        SimpleModeRulerIdFlag_ = true;
      }
    }

    public bool SimpleModeHurtFlag_;
    private int simpleModeHurt_;
    public int SimpleModeHurt {
      get { return simpleModeHurt_; }
      set {
        simpleModeHurt_ = value;
        SimpleModeHurtFlag_ = true;
      }
    }

    public bool SimpleModeConfigIdFlag_;
    private int simpleModeConfigId_;
    public int SimpleModeConfigId {
      get { return simpleModeConfigId_; }
      set {
        simpleModeConfigId_ = value;
        SimpleModeConfigIdFlag_ = true;
      }
    }

    #endregion

  }

  /// <summary>
  /// Request with one int32 field, number 1, written only after Mode has been assigned, even if the
  /// value is 0.
  /// </summary>
  public sealed class ReqElfTowerBattle : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqElfTowerBattle> _parser = new pb::MessageParser<ReqElfTowerBattle>(() => new ReqElfTowerBattle());
    public static pb::MessageParser<ReqElfTowerBattle> Parser { get { return _parser; } }

    #region Implementation of IMessage
    #pragma warning disable 0612
    public void WriteTo(pb::CodedOutputStream output) {
      if (ModeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Mode);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ModeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Mode);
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
            Mode = input.ReadInt32();
            break;
          }
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    public bool ModeFlag_;
    private int mode_;
    public int Mode {
      get { return mode_; }
      set {
        mode_ = value;
        ModeFlag_ = true;
      }
    }

    #endregion

  }

  /// <summary>
  /// Reply with a single int32 field, number 1, read and written like the other one-field messages.
  /// </summary>
  public sealed class AckElfTowerHurt : pb::IMessage
  {
    private static readonly pb::MessageParser<AckElfTowerHurt> _parser = new pb::MessageParser<AckElfTowerHurt>(() => new AckElfTowerHurt());
    public static pb::MessageParser<AckElfTowerHurt> Parser { get { return _parser; } }

    #region Implementation of IMessage
    #pragma warning disable 0612
    public void WriteTo(pb::CodedOutputStream output) {
      if (HurtFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Hurt);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (HurtFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hurt);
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
            Hurt = input.ReadInt32();
            break;
          }
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    public bool HurtFlag_;
    private int hurt_;
    public int Hurt {
      get { return hurt_; }
      set {
        hurt_ = value;
        HurtFlag_ = true;
      }
    }

    #endregion

  }

  /// <summary>
  /// Reply with four int32 fields, numbers 1 to 4. Each is written only when set, so a receiver can
  /// tell an explicit 0 from a missing field.
  /// </summary>
  public sealed class AckEvaluation : pb::IMessage
  {
    private static readonly pb::MessageParser<AckEvaluation> _parser = new pb::MessageParser<AckEvaluation>(() => new AckEvaluation());
    public static pb::MessageParser<AckEvaluation> Parser { get { return _parser; } }

    #region Implementation of IMessage
    #pragma warning disable 0612
    public void WriteTo(pb::CodedOutputStream output) {
      if (ThisHurtFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ThisHurt);
      }
      if (TopHurtFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(TopHurt);
      }
      if (ThisRankFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(ThisRank);
      }
      if (BeforeHurtFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(BeforeHurt);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ThisHurtFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ThisHurt);
      }
      if (TopHurtFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TopHurt);
      }
      if (ThisRankFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ThisRank);
      }
      if (BeforeHurtFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BeforeHurt);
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
            ThisHurt = input.ReadInt32();
            break;
          }
          case 16: {
            TopHurt = input.ReadInt32();
            break;
          }
          case 24: {
            ThisRank = input.ReadInt32();
            break;
          }
          case 32: {
            BeforeHurt = input.ReadInt32();
            break;
          }
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    public bool ThisHurtFlag_;
    private int thisHurt_;
    public int ThisHurt {
      get { return thisHurt_; }
      set {
        thisHurt_ = value;
        ThisHurtFlag_ = true;
      }
    }

    public bool TopHurtFlag_;
    private int topHurt_;
    public int TopHurt {
      get { return topHurt_; }
      set {
        topHurt_ = value;
        TopHurtFlag_ = true;
      }
    }

    public bool ThisRankFlag_;
    private int thisRank_;
    public int ThisRank {
      get { return thisRank_; }
      set {
        thisRank_ = value;
        ThisRankFlag_ = true;
      }
    }

    public bool BeforeHurtFlag_;
    private int beforeHurt_;
    public int BeforeHurt {
      get { return beforeHurt_; }
      set {
        beforeHurt_ = value;
        BeforeHurtFlag_ = true;
      }
    }

    #endregion

  }

  /// <summary>
  /// Request with no fields. WriteTo emits nothing and MergeFrom skips every tag.
  /// </summary>
  public sealed class ReqElfTowerRank : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqElfTowerRank> _parser = new pb::MessageParser<ReqElfTowerRank>(() => new ReqElfTowerRank());
    public static pb::MessageParser<ReqElfTowerRank> Parser { get { return _parser; } }

    #region Implementation of IMessage
    #pragma warning disable 0612
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    #endregion

  }

  /// <summary>
  /// Reply pairing a repeated PBElfTowerRank list (field 1) with one separate PBElfTowerRank (field
  /// 2).
  /// </summary>
  public sealed class AckElfTowerRank : pb::IMessage
  {
    private static readonly pb::MessageParser<AckElfTowerRank> _parser = new pb::MessageParser<AckElfTowerRank>(() => new AckElfTowerRank());
    public static pb::MessageParser<AckElfTowerRank> Parser { get { return _parser; } }

    /// <summary>
    /// Tag 10 is (1 &lt;&lt; 3) | 2, field 1 as length-delimited, with each element parsed by
    /// PBElfTowerRank.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBElfTowerRank> _repeated_ranks_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBElfTowerRank.Parser);

    #region Implementation of IMessage
    #pragma warning disable 0612
    public void WriteTo(pb::CodedOutputStream output) {
      if (RanksFlag_) {
        ranks_.WriteTo(output, _repeated_ranks_codec);
      }
      if (MyRankFlag_) {
        output.WriteRawTag(18);
        // WriteMessage first writes the nested message's CalculateSize as a length varint, then
        // calls its WriteTo. The two nested methods must agree, or the framing breaks.
        output.WriteMessage(MyRank);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RanksFlag_) size += ranks_.CalculateSize(_repeated_ranks_codec);
      if (MyRankFlag_) {
        // Adds the length varint and the nested size. For a nested entry with only Rank = 5, the
        // body is 2 bytes, so this adds 1 + (1 + 2) = 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyRank);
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
            ranks_.AddEntriesFrom(input, _repeated_ranks_codec);
            RanksFlag_ = true;
            break;
          }
          case 18: {
            // Creates the nested instance only when none exists, so ReadMessage merges into it. A
            // second field-2 record in the same input updates the same object, and later scalar
            // values overwrite earlier ones.
            if (myRank_ == null) {
              myRank_ = new global::ProtoVO.PBElfTowerRank();
            }
            input.ReadMessage(myRank_);
            // ReadMessage fills the backing field directly, so the flag is set here rather than by
            // the setter.
            MyRankFlag_ = true;
            break;
          }
        }
      }
    }
    #pragma warning restore 0612
    #endregion

    #region Properties
    public bool RanksFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBElfTowerRank> ranks_ = new pbc::RepeatedField<global::ProtoVO.PBElfTowerRank>();
    public pbc::RepeatedField<global::ProtoVO.PBElfTowerRank> Ranks {
      get {
        RanksFlag_ = true;
        return ranks_;
      }
    }

    public bool MyRankFlag_;
    /// <summary>
    /// Null until it is assigned or read from input, and MyRankFlag_ stays false until then.
    /// </summary>
    private global::ProtoVO.PBElfTowerRank myRank_;
    public global::ProtoVO.PBElfTowerRank MyRank {
      get { return myRank_; }
      set {
        // Stores the reference as given without copying it, so later changes to that object show
        // up in this message's output.
        myRank_ = value;
        MyRankFlag_ = true;
      }
    }

    #endregion

  }
}
