/*
 * Protocol Buffers message classes for a quarter-champion feature. Each class writes itself with
 * WriteTo, reports its encoded length with CalculateSize, and fills itself from a stream with
 * MergeFrom; its static Parser supplies fresh instances. Every field has a public bool flag that
 * decides whether the field is written. Scalar setters and MergeFrom set that flag, and so does
 * the getter of a repeated field. CalculateSize tests the same flags as WriteTo, so the computed
 * length matches the bytes written. Three acknowledgement messages embed lists of
 * PBQuarterChampion, PBSimplePlayerInfo or PBQuarterSchedule, and the two request messages carry
 * no fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace ProtoVO {
  /// <summary>
  /// Carries one repeated PBQuarterChampion list as field 1, and its only state is that list plus
  /// its presence flag.
  /// </summary>
  public sealed class AckQuarterChampion : pb::IMessage {
    /// <summary>
    /// The factory lambda gives the parser a new empty instance for each parse, so separately
    /// parsed messages share no state.
    /// </summary>
    private static readonly pb::MessageParser<AckQuarterChampion> _parser = new pb::MessageParser<AckQuarterChampion>(() => new AckQuarterChampion());

    public static pb::MessageParser<AckQuarterChampion> Parser { get { return _parser; } }
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), so each element is written as its own
    /// tag, length prefix and nested message body.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBQuarterChampion> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBQuarterChampion.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBQuarterChampion> infos_ = new pbc::RepeatedField<global::ProtoVO.PBQuarterChampion>();
    public pbc::RepeatedField<global::ProtoVO.PBQuarterChampion> Infos {
      // Reading this property sets InfosFlag_, even when it is only read for inspection. WriteTo
      // then emits the list, which produces no bytes when the list has no elements.
      get { InfosFlag_ = true; return infos_; }
    }
    /// <summary>
    /// This flag is public, so callers can set or clear presence directly. While it is false,
    /// WriteTo and CalculateSize skip the list even if it holds entries.
    /// </summary>
    public bool InfosFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (InfosFlag_) {
        infos_.WriteTo(output, _repeated_infos_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (InfosFlag_) {
        size += infos_.CalculateSize(_repeated_infos_codec);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Tags this class does not know
      // are skipped, so input carrying extra fields still parses.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Entries are appended to the existing list, so merging twice into one instance
            // concatenates both lists rather than replacing the first.
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            InfosFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A request with no fields: WriteTo emits nothing, CalculateSize returns 0, and MergeFrom reads
  /// and discards every field in the input.
  /// </summary>
  public sealed class ReqQuarterEnter : pb::IMessage {
    private static readonly pb::MessageParser<ReqQuarterEnter> _parser = new pb::MessageParser<ReqQuarterEnter>(() => new ReqQuarterEnter());

    public static pb::MessageParser<ReqQuarterEnter> Parser { get { return _parser; } }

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

  }

  /// <summary>
  /// Holds four int32 values as fields 1 to 4, each varint-encoded and written only when its flag
  /// is set.
  /// </summary>
  public sealed class AckQuarterPointInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckQuarterPointInfo> _parser = new pb::MessageParser<AckQuarterPointInfo>(() => new AckQuarterPointInfo());

    public static pb::MessageParser<AckQuarterPointInfo> Parser { get { return _parser; } }
    private int point_;
    public int Point {
      get { return point_; }
      // Assigning through the setter marks the field present even for 0, so an explicitly set zero
      // is still written.
      set { point_ = value; PointFlag_ = true; }
    }
    public bool PointFlag_;

    private int continueWin_;
    public int ContinueWin {
      get { return continueWin_; }
      set { continueWin_ = value; ContinueWinFlag_ = true; }
    }
    public bool ContinueWinFlag_;

    private int addupWin_;
    public int AddupWin {
      get { return addupWin_; }
      set { addupWin_ = value; AddupWinFlag_ = true; }
    }
    public bool AddupWinFlag_;

    private int maxContinueWin_;
    public int MaxContinueWin {
      get { return maxContinueWin_; }
      set { maxContinueWin_ = value; MaxContinueWinFlag_ = true; }
    }
    public bool MaxContinueWinFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (PointFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Point);
      }
      if (ContinueWinFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ContinueWin);
      }
      if (AddupWinFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(AddupWin);
      }
      if (MaxContinueWinFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(MaxContinueWin);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PointFlag_) {
        // One byte covers the tag, because field numbers below 16 fit in a single tag byte, plus
        // the varint value. A Point of 300 costs 1 + 2 = 3 bytes, while any negative value costs 1
        // + 10 = 11 because int32 is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
      }
      if (ContinueWinFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContinueWin);
      }
      if (AddupWinFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AddupWin);
      }
      if (MaxContinueWinFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxContinueWin);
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
            // Reading goes through the setter, so every field found in the stream is marked
            // present and will be written again if this instance is serialized.
            Point = input.ReadInt32();
            break;
          }
          case 16: {
            ContinueWin = input.ReadInt32();
            break;
          }
          case 24: {
            AddupWin = input.ReadInt32();
            break;
          }
          case 32: {
            MaxContinueWin = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds five fields whose numbering differs from AckQuarterPointInfo: Point is field 4 here and
  /// field 1 there, so tags must not be copied between the two classes.
  /// </summary>
  public sealed class AckQuarterBattleResult : pb::IMessage {
    private static readonly pb::MessageParser<AckQuarterBattleResult> _parser = new pb::MessageParser<AckQuarterBattleResult>(() => new AckQuarterBattleResult());

    public static pb::MessageParser<AckQuarterBattleResult> Parser { get { return _parser; } }
    private int pointReward_;
    public int PointReward {
      get { return pointReward_; }
      set { pointReward_ = value; PointRewardFlag_ = true; }
    }
    public bool PointRewardFlag_;

    private int continueWinReward_;
    public int ContinueWinReward {
      get { return continueWinReward_; }
      set { continueWinReward_ = value; ContinueWinRewardFlag_ = true; }
    }
    public bool ContinueWinRewardFlag_;

    private int continueWin_;
    public int ContinueWin {
      get { return continueWin_; }
      set { continueWin_ = value; ContinueWinFlag_ = true; }
    }
    public bool ContinueWinFlag_;

    private int point_;
    public int Point {
      get { return point_; }
      set { point_ = value; PointFlag_ = true; }
    }
    public bool PointFlag_;

    private bool win_;
    public bool Win {
      get { return win_; }
      set { win_ = value; WinFlag_ = true; }
    }
    public bool WinFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (PointRewardFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PointReward);
      }
      if (ContinueWinRewardFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ContinueWinReward);
      }
      if (ContinueWinFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(ContinueWin);
      }
      if (PointFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Point);
      }
      if (WinFlag_) {
        output.WriteRawTag(40);
        output.WriteBool(Win);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PointRewardFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PointReward);
      }
      if (ContinueWinRewardFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContinueWinReward);
      }
      if (ContinueWinFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContinueWin);
      }
      if (PointFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Point);
      }
      if (WinFlag_) {
        // A bool always encodes as a single varint byte, so the size is a fixed tag byte plus one,
        // with no computation needed.
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// If a field appears more than once in the stream, each read overwrites the last, so the final
    /// occurrence wins.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PointReward = input.ReadInt32();
            break;
          }
          case 16: {
            ContinueWinReward = input.ReadInt32();
            break;
          }
          case 24: {
            ContinueWin = input.ReadInt32();
            break;
          }
          case 32: {
            Point = input.ReadInt32();
            break;
          }
          case 40: {
            Win = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds two int32 fields followed by a repeated PBSimplePlayerInfo list as field 3.
  /// </summary>
  public sealed class AckQuarterMatchInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckQuarterMatchInfo> _parser = new pb::MessageParser<AckQuarterMatchInfo>(() => new AckQuarterMatchInfo());

    public static pb::MessageParser<AckQuarterMatchInfo> Parser { get { return _parser; } }
    private int status_;
    public int Status {
      get { return status_; }
      set { status_ = value; StatusFlag_ = true; }
    }
    public bool StatusFlag_;

    private int second_;
    public int Second {
      get { return second_; }
      set { second_ = value; SecondFlag_ = true; }
    }
    public bool SecondFlag_;

    private static readonly pb::FieldCodec<global::ProtoVO.PBSimplePlayerInfo> _repeated_opponents_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBSimplePlayerInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> opponents_ = new pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo>();
    public pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> Opponents {
      get { OpponentsFlag_ = true; return opponents_; }
    }
    public bool OpponentsFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (StatusFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Status);
      }
      if (SecondFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Second);
      }
      if (OpponentsFlag_) {
        // The list is written after the scalar fields, in field-number order. MergeFrom accepts
        // the fields in any order.
        opponents_.WriteTo(output, _repeated_opponents_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (SecondFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Second);
      }
      if (OpponentsFlag_) {
        size += opponents_.CalculateSize(_repeated_opponents_codec);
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
            Status = input.ReadInt32();
            break;
          }
          case 16: {
            Second = input.ReadInt32();
            break;
          }
          case 26: {
            opponents_.AddEntriesFrom(input, _repeated_opponents_codec);
            // The flag is set here directly because the list was filled through the private field,
            // not through the flag-setting getter.
            OpponentsFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A schedule entry with two int32 fields and two string fields. Strings use wire type 2, hence
  /// tags 26 and 34.
  /// </summary>
  public sealed class PBQuarterSchedule : pb::IMessage {
    private static readonly pb::MessageParser<PBQuarterSchedule> _parser = new pb::MessageParser<PBQuarterSchedule>(() => new PBQuarterSchedule());

    public static pb::MessageParser<PBQuarterSchedule> Parser { get { return _parser; } }
    private int name_;
    public int Name {
      get { return name_; }
      set { name_ = value; NameFlag_ = true; }
    }
    public bool NameFlag_;

    private int status_;
    public int Status {
      get { return status_; }
      set { status_ = value; StatusFlag_ = true; }
    }
    public bool StatusFlag_;

    private string date_ = "";
    public string Date {
      get { return date_; }
      // CheckNotNull throws ArgumentNullException on null before anything is stored, so the field
      // is never null and WriteTo needs no null test.
      set { date_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); DateFlag_ = true; }
    }
    public bool DateFlag_;

    private string time_ = "";
    public string Time {
      get { return time_; }
      set { time_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); TimeFlag_ = true; }
    }
    public bool TimeFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (NameFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Name);
      }
      if (StatusFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Status);
      }
      if (DateFlag_) {
        output.WriteRawTag(26);
        output.WriteString(Date);
      }
      if (TimeFlag_) {
        output.WriteRawTag(34);
        output.WriteString(Time);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (NameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Name);
      }
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
      }
      if (DateFlag_) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix. A 5-byte
        // ASCII string therefore costs 1 + 1 + 5 = 7 bytes including the tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Date);
      }
      if (TimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Time);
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
            Name = input.ReadInt32();
            break;
          }
          case 16: {
            Status = input.ReadInt32();
            break;
          }
          case 26: {
            Date = input.ReadString();
            break;
          }
          case 34: {
            Time = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a session number as field 1 and a list of PBQuarterSchedule entries as field 2 (tag 18 =
  /// 2 &lt;&lt; 3 | 2).
  /// </summary>
  public sealed class AckQuarterSchedule : pb::IMessage {
    private static readonly pb::MessageParser<AckQuarterSchedule> _parser = new pb::MessageParser<AckQuarterSchedule>(() => new AckQuarterSchedule());

    public static pb::MessageParser<AckQuarterSchedule> Parser { get { return _parser; } }
    private int session_;
    public int Session {
      get { return session_; }
      set { session_ = value; SessionFlag_ = true; }
    }
    public bool SessionFlag_;

    private static readonly pb::FieldCodec<global::ProtoVO.PBQuarterSchedule> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBQuarterSchedule.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBQuarterSchedule> infos_ = new pbc::RepeatedField<global::ProtoVO.PBQuarterSchedule>();
    public pbc::RepeatedField<global::ProtoVO.PBQuarterSchedule> Infos {
      get { InfosFlag_ = true; return infos_; }
    }
    public bool InfosFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Session);
      }
      if (InfosFlag_) {
        infos_.WriteTo(output, _repeated_infos_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SessionFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Session);
      }
      if (InfosFlag_) {
        size += infos_.CalculateSize(_repeated_infos_codec);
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
            Session = input.ReadInt32();
            break;
          }
          case 18: {
            // Schedule entries read from the stream are appended, so repeated field-2 occurrences
            // accumulate in order.
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            InfosFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// An empty request like ReqQuarterEnter: it has no fields to write, and only its type tells it
  /// apart.
  /// </summary>
  public sealed class ReqQuarterSchedule : pb::IMessage {
    private static readonly pb::MessageParser<ReqQuarterSchedule> _parser = new pb::MessageParser<ReqQuarterSchedule>(() => new ReqQuarterSchedule());

    public static pb::MessageParser<ReqQuarterSchedule> Parser { get { return _parser; } }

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

  }

}
#endregion Messages

#endregion Designer generated code
