/*
 * Defines request and response messages that serialize themselves in the protobuf binary wire
 * format through Google.Protobuf's CodedOutputStream and CodedInputStream. Each class pairs every
 * field with a public presence flag. Scalar setters and repeated-field getters raise that flag,
 * WriteTo and CalculateSize emit or count only flagged fields, and MergeFrom raises the flags of
 * whatever it reads. Several request classes carry no fields, so they serialize to zero bytes and
 * discard any input. Callers size output with CalculateSize before WriteTo, which depends on both
 * methods checking the same flags; parsing goes through each class's static Parser, which fills a
 * fresh instance via MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO{

  //黄金杯请求排行榜

  public sealed class ReqGoldCupTop : pb::IMessage
  {
    /// <summary>
    /// One parser is shared by all callers; its factory builds a new empty instance for every
    /// parse, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<ReqGoldCupTop> _parser = new pb::MessageParser<ReqGoldCupTop>(() => new ReqGoldCupTop());
    public static pb::MessageParser<ReqGoldCupTop> Parser {
      get { return _parser; }
    }

    /// <summary>
    /// With no fields there is nothing to emit, so the encoded message is zero bytes long.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      // Stays at 0 to agree with WriteTo writing nothing.
      int size = 0;
      return size;
    }

    /// <summary>
    /// ReadTag returns 0 at the end of the input, which ends the loop. Every field found is
    /// skipped, so a payload that carries data is consumed and discarded rather than rejected.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        input.SkipLastField();
      }
    }

  }

  //黄金杯转发排行榜

  public sealed class AckGoldCupTop : pb::IMessage
  {
    /// <summary>
    /// Every list in this class is paired with a public flag. The list is written only while its
    /// flag is true, and the flag is raised by the property getter or by MergeFrom.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> topThirtyTwo_ = new pbc::RepeatedField<global::ProtoVO.PBGoldCupTop>();//32强(1-16)
    /// <summary>
    /// Public and writable, so a caller can set it back to false to leave the list out of WriteTo
    /// and CalculateSize without clearing its contents.
    /// </summary>
    public bool TopThirtyTwoFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> topSixteen_ = new pbc::RepeatedField<global::ProtoVO.PBGoldCupTop>();//16强(1-8)
    public bool TopSixteenFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> topEight_ = new pbc::RepeatedField<global::ProtoVO.PBGoldCupTop>();//8强(1-4)
    public bool TopEightFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> topFour_ = new pbc::RepeatedField<global::ProtoVO.PBGoldCupTop>();//4强(1-2)
    public bool TopFourFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> topTwo_ = new pbc::RepeatedField<global::ProtoVO.PBGoldCupTop>();//2强
    public bool TopTwoFlag_;
    
    private readonly pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> threeAndFour_ = new pbc::RepeatedField<global::ProtoVO.PBGoldCupTop>();//三四强
    public bool ThreeAndFourFlag_;

    private static readonly pb::MessageParser<AckGoldCupTop> _parser = new pb::MessageParser<AckGoldCupTop>(() => new AckGoldCupTop());
    public static pb::MessageParser<AckGoldCupTop> Parser {
      get { return _parser; }
    }

    /// <summary>
    /// Any access raises the flag, including a read that adds nothing. An empty flagged list still
    /// encodes to zero bytes, because each element carries its own tag.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> TopThirtyTwo {
      get { TopThirtyTwoFlag_ = true; return topThirtyTwo_; }
    }

    public pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> TopSixteen {
      get { TopSixteenFlag_ = true; return topSixteen_; }
    }

    public pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> TopEight {
      get { TopEightFlag_ = true; return topEight_; }
    }

    public pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> TopFour {
      get { TopFourFlag_ = true; return topFour_; }
    }

    public pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> TopTwo {
      get { TopTwoFlag_ = true;  return topTwo_; }
    }

    public pbc::RepeatedField<global::ProtoVO.PBGoldCupTop> ThreeAndFour {
      get { ThreeAndFourFlag_ = true; return threeAndFour_; }
    }

    /// <summary>
    /// A tag is the field number shifted left three bits, ORed with the wire type. Here 10 = (1
    /// &lt;&lt; 3) | 2, meaning field 1 with length-delimited data. The codecs below follow the
    /// same rule: 18, 26, 34, 42 and 50 are fields 2 through 6.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBGoldCupTop> _repeated_topThirtyTwo_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBGoldCupTop.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.PBGoldCupTop> _repeated_topSixteen_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBGoldCupTop.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.PBGoldCupTop> _repeated_topEight_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBGoldCupTop.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.PBGoldCupTop> _repeated_topFour_codec
        = pb::FieldCodec.ForMessage(34, global::ProtoVO.PBGoldCupTop.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.PBGoldCupTop> _repeated_topTwo_codec
        = pb::FieldCodec.ForMessage(42, global::ProtoVO.PBGoldCupTop.Parser);
    
    private static readonly pb::FieldCodec<global::ProtoVO.PBGoldCupTop> _repeated_threeAndFour_codec
        = pb::FieldCodec.ForMessage(50, global::ProtoVO.PBGoldCupTop.Parser);

    /// <summary>
    /// Lists are written in ascending field-number order. Each element goes out as its tag, a
    /// length prefix and the element's own bytes, so a list of three entries emits three tagged
    /// records.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (TopThirtyTwoFlag_) {
        topThirtyTwo_.WriteTo(output, _repeated_topThirtyTwo_codec);
      }
      if (TopSixteenFlag_) {
        topSixteen_.WriteTo(output, _repeated_topSixteen_codec);
      }
      if (TopEightFlag_) {
        topEight_.WriteTo(output, _repeated_topEight_codec);
      }
      if (TopFourFlag_) {
        topFour_.WriteTo(output, _repeated_topFour_codec);
      }
      if (TopTwoFlag_) {
        topTwo_.WriteTo(output, _repeated_topTwo_codec);
      }
      if (ThreeAndFourFlag_) {
        threeAndFour_.WriteTo(output, _repeated_threeAndFour_codec);
      }
    }

    /// <summary>
    /// The flag checks must match WriteTo one for one. If the size counted a list that WriteTo
    /// skips, or the reverse, a buffer sized from this result would not fit the bytes actually
    /// written.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (TopThirtyTwoFlag_) {
        size += topThirtyTwo_.CalculateSize(_repeated_topThirtyTwo_codec);
      }
      if (TopSixteenFlag_) {
        size += topSixteen_.CalculateSize(_repeated_topSixteen_codec);
      }
      if (TopEightFlag_) {
        size += topEight_.CalculateSize(_repeated_topEight_codec);
      }
      if (TopFourFlag_) {
        size += topFour_.CalculateSize(_repeated_topFour_codec);
      }
      if (TopTwoFlag_) {
        size += topTwo_.CalculateSize(_repeated_topTwo_codec);
      }
      if (ThreeAndFourFlag_) {
        size += threeAndFour_.CalculateSize(_repeated_threeAndFour_codec);
      }
      return size;
    }

    /// <summary>
    /// Elements are appended rather than replaced. Merging twice into the same instance, or parsing
    /// into one that already holds entries, accumulates both sets.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 10: {
            // Each occurrence of tag 10 carries one length-delimited element, decoded by
            // PBGoldCupTop.Parser and appended. Entries keep the order they had on the wire.
            topThirtyTwo_.AddEntriesFrom(input, _repeated_topThirtyTwo_codec);
            // The flag is raised even if the decoded list remains empty, so a re-serialized
            // message keeps this field's presence.
            TopThirtyTwoFlag_ = true;
            break;
          }
          case 18: {
            topSixteen_.AddEntriesFrom(input, _repeated_topSixteen_codec);
            TopSixteenFlag_ = true;
            break;
          }
          case 26: {
            topEight_.AddEntriesFrom(input, _repeated_topEight_codec);
            TopEightFlag_ = true;
            break;
          }
          case 34: {
            topFour_.AddEntriesFrom(input, _repeated_topFour_codec);
            TopFourFlag_ = true;
            break;
          }
          case 42: {
            topTwo_.AddEntriesFrom(input, _repeated_topTwo_codec);
            TopTwoFlag_ = true;
            break;
          }
          case 50: {
            threeAndFour_.AddEntriesFrom(input, _repeated_threeAndFour_codec);
            ThreeAndFourFlag_ = true;
            break;
          }
          // Tags this class does not know, such as a field number above 6, are skipped whole, so
          // extra data from a newer sender does not stop the parse.
          default: {
            input.SkipLastField();
            break;
          }
        }
      }
    }
  }

  //黄金杯奖赛

  public sealed class ReqGoldCupChampion : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqGoldCupChampion> _parser = new pb::MessageParser<ReqGoldCupChampion>(() => new ReqGoldCupChampion());
    public static pb::MessageParser<ReqGoldCupChampion> Parser {
      get { return _parser; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Like the other field-less requests, this reads every tag to the end of the input and skips
    /// it.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        input.SkipLastField();
      }
    }

  }

  public sealed class AckGoldCupChampion : pb::IMessage
  {
    /// <summary>
    /// The only field, number 1. It is written solely while InfosFlag_ is true.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBGoldCupChampion> infos_ = new pbc::RepeatedField<global::ProtoVO.PBGoldCupChampion>();
    public bool InfosFlag_;

    private static readonly pb::MessageParser<AckGoldCupChampion> _parser = new pb::MessageParser<AckGoldCupChampion>(() => new AckGoldCupChampion());
    public static pb::MessageParser<AckGoldCupChampion> Parser {
      get { return _parser; }
    }

    /// <summary>
    /// Reading this property raises InfosFlag_, just as the ranking lists above do.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBGoldCupChampion> Infos {
      get { InfosFlag_ = true; return infos_; }
    }

    /// <summary>
    /// Tag 10 = field 1, length-delimited; each element is decoded with PBGoldCupChampion.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBGoldCupChampion> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBGoldCupChampion.Parser);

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

    /// <summary>
    /// Each tag-10 record adds one element; any other tag is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 10: {
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            InfosFlag_ = true;
            break;
          }
          default: {
            input.SkipLastField();
            break;
          }
        }
      }
    }

  }

  //黄金杯进入

  public sealed class ReqGoldCupEnter : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqGoldCupEnter> _parser = new pb::MessageParser<ReqGoldCupEnter>(() => new ReqGoldCupEnter());
    public static pb::MessageParser<ReqGoldCupEnter> Parser {
      get { return _parser; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Reads to the end of the input and discards every field.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        input.SkipLastField();
      }
    }

  }

  public sealed class AckGoldCupPointInfo : pb::IMessage
  {
    /// <summary>
    /// Four int fields, numbers 1 to 4, each with a flag. Presence follows the flag rather than the
    /// value, so an assigned 0 is still written while an untouched field is not.
    /// </summary>
    private int point_;
    public bool PointFlag_;
    private int continueWin_;
    public bool ContinueWinFlag_;
    private int addupWin_;
    public bool AddupWinFlag_;
    private int maxContinueWin_;
    public bool MaxContinueWinFlag_;

    private static readonly pb::MessageParser<AckGoldCupPointInfo> _parser = new pb::MessageParser<AckGoldCupPointInfo>(() => new AckGoldCupPointInfo());
    public static pb::MessageParser<AckGoldCupPointInfo> Parser {
      get { return _parser; }
    }

    /// <summary>
    /// The setter is the only place that raises PointFlag_, apart from direct writes to the public
    /// flag. Every property below follows this pattern.
    /// </summary>
    public int Point {
      get { return point_; }
      set {
        point_ = value;
        PointFlag_ = true;
      }
    }

    public int ContinueWin {
      get { return continueWin_; }
      set {
        continueWin_ = value;
        ContinueWinFlag_ = true;
      }
    }

    public int AddupWin {
      get { return addupWin_; }
      set {
        addupWin_ = value;
        AddupWinFlag_ = true;
      }
    }

    public int MaxContinueWin {
      get { return maxContinueWin_; }
      set {
        maxContinueWin_ = value;
        MaxContinueWinFlag_ = true;
      }
    }

    /// <summary>
    /// Tags 8, 16, 24 and 32 are fields 1 to 4 with wire type 0 (varint); each int goes out as a
    /// varint right after its one-byte tag.
    /// </summary>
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

    /// <summary>
    /// Each field costs one tag byte plus its varint length. For example, Point = 300 needs a
    /// 2-byte varint, giving 3 bytes. A negative int is sign-extended and takes 10 bytes, giving
    /// 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (PointFlag_) {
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

    /// <summary>
    /// Values go through the setters, so each field read also sets its flag. If a tag appears
    /// twice, the later value overwrites the earlier one.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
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
          default: {
            input.SkipLastField();
            break;
          }
        }
      }
    }

  }

  //黄金杯结算

  public sealed class AckGoldCupBattleResult : pb::IMessage
  {
    /// <summary>
    /// Five flagged fields, numbered 1 to 5 in declaration order. Numbers 1 to 4 are varint ints
    /// and number 5 is a bool.
    /// </summary>
    private int pointReward_;
    public bool PointRewardFlag_;
    private int continueWinReward_;
    public bool ContinueWinRewardFlag_;
    private int continueWin_;
    public bool ContinueWinFlag_;
    private int point_;
    public bool PointFlag_;
    private bool win_;
    public bool WinFlag_;

    private static readonly pb::MessageParser<AckGoldCupBattleResult> _parser = new pb::MessageParser<AckGoldCupBattleResult>(() => new AckGoldCupBattleResult());
    public static pb::MessageParser<AckGoldCupBattleResult> Parser {
      get { return _parser; }
    }

    public int PointReward {
      get { return pointReward_; }
      set {
        pointReward_ = value;
        PointRewardFlag_ = true;
      }
    }

    public int ContinueWinReward {
      get { return continueWinReward_; }
      set {
        continueWinReward_ = value;
        ContinueWinRewardFlag_ = true;
      }
    }

    public int ContinueWin {
      get { return continueWin_; }
      set {
        continueWin_ = value;
        ContinueWinFlag_ = true;
      }
    }

    public int Point {
      get { return point_; }
      set {
        point_ = value;
        PointFlag_ = true;
      }
    }

    public bool Win {
      get { return win_; }
      set {
        win_ = value;
        WinFlag_ = true;
      }
    }

    /// <summary>
    /// Written in field-number order, 1 to 5; a field whose flag is false contributes no bytes at
    /// all.
    /// </summary>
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
      // Tag 40 = (5 << 3) | 0, a varint field; WriteBool emits a single byte, 1 for true and 0 for
      // false.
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
      // A bool always costs one tag byte plus one value byte, whatever its value, so no size
      // computation is needed.
      if (WinFlag_) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Known tags are assigned through setters, which raises the flags; the last occurrence of a
    /// repeated tag wins, and unknown tags are skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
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
          // ReadBool reads a varint and treats any nonzero value as true.
          case 40: {
            Win = input.ReadBool();
            break;
          }
          default: {
            input.SkipLastField();
            break;
          }
        }
      }
    }

  }

  //黄金杯匹配回复

  public sealed class AckGoldCupMatchInfo : pb::IMessage
  {
    /// <summary>
    /// Fields 1 and 2 are flagged ints; field 3 is a flagged list of PBSimplePlayerInfo entries.
    /// </summary>
    private int status_;
    public bool StatusFlag_;
    private int second_;
    public bool SecondFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> opponents_ = new pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo>();
    public bool OpponentsFlag_;

    private static readonly pb::MessageParser<AckGoldCupMatchInfo> _parser = new pb::MessageParser<AckGoldCupMatchInfo>(() => new AckGoldCupMatchInfo());
    public static pb::MessageParser<AckGoldCupMatchInfo> Parser {
      get { return _parser; }
    }

    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }

    public int Second {
      get { return second_; }
      set {
        second_ = value;
        SecondFlag_ = true;
      }
    }

    /// <summary>
    /// As with the other lists, any access marks the field for writing.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> Opponents {
      get { OpponentsFlag_ = true; return opponents_; }
    }

    /// <summary>
    /// Tag 26 = (3 &lt;&lt; 3) | 2: field 3, length-delimited, with one record per opponent.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBSimplePlayerInfo> _repeated_opponents_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBSimplePlayerInfo.Parser);

    /// <summary>
    /// The two ints go out as tag plus varint, then each opponent as its own tagged,
    /// length-prefixed record.
    /// </summary>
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
        opponents_.WriteTo(output, _repeated_opponents_codec);
      }
    }

    /// <summary>
    /// The ints cost 1 + varint length each; the list's size comes from the codec and already
    /// includes every element's tag and length prefix.
    /// </summary>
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

    /// <summary>
    /// Status and Second are assigned through setters, while opponents append, so repeated merges
    /// grow the list but only overwrite the ints.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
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
            OpponentsFlag_ = true;
            break;
          }
          default: {
            input.SkipLastField();
            break;
          }
        }
      }
    }
  }

  //获得赛程

  public sealed class PBGoldCupSchedule : pb::IMessage
  {
    /// <summary>
    /// Field 1 is an int despite its name. Fields 3 and 4 are strings that start empty and are
    /// never null.
    /// </summary>
    private int name_;
    public bool NameFlag_;
    private int status_;
    public bool StatusFlag_;
    private string date_ = "";
    public bool DateFlag_;
    private string time_ = "";
    public bool TimeFlag_;

    private static readonly pb::MessageParser<PBGoldCupSchedule> _parser = new pb::MessageParser<PBGoldCupSchedule>(() => new PBGoldCupSchedule());
    public static pb::MessageParser<PBGoldCupSchedule> Parser {
      get { return _parser; }
    }

    public int Name {
      get { return name_; }
      set {
        name_ = value;
        NameFlag_ = true;
      }
    }

    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }

    /// <summary>
    /// CheckNotNull throws when given null before anything is stored. A failed assignment therefore
    /// leaves both the old value and DateFlag_ unchanged.
    /// </summary>
    public string Date {
      get { return date_; }
      set {
        date_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        DateFlag_ = true;
      }
    }

    /// <summary>
    /// Same rule as Date: a null value is rejected and the flag is set only after a successful
    /// store.
    /// </summary>
    public string Time {
      get { return time_; }
      set {
        time_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        TimeFlag_ = true;
      }
    }

    /// <summary>
    /// Ints use varint tags 8 and 16; strings use tags 26 and 34, which are fields 3 and 4 with the
    /// length-delimited wire type.
    /// </summary>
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
        // WriteString emits the UTF-8 byte length as a varint, then the bytes.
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
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For example, a
      // two-character ASCII string gives 1 + 2 = 3, and adding the tag byte makes 4.
      if (DateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Date);
      }
      if (TimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Time);
      }
      return size;
    }

    /// <summary>
    /// Strings are read as UTF-8 and stored through the setters, so the not-null check and the
    /// flags apply to parsed data too.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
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
          default: {
            input.SkipLastField();
            break;
          }
        }
      }
    }

  }

  public sealed class AckGoldCupSchedule : pb::IMessage
  {
    /// <summary>
    /// Field 1 is a flagged int; field 2 is a flagged list of PBGoldCupSchedule entries, each
    /// encoded as a nested message.
    /// </summary>
    private int session_;
    public bool SessionFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBGoldCupSchedule> infos_ = new pbc::RepeatedField<global::ProtoVO.PBGoldCupSchedule>();
    public bool InfosFlag_;

    private static readonly pb::MessageParser<AckGoldCupSchedule> _parser = new pb::MessageParser<AckGoldCupSchedule>(() => new AckGoldCupSchedule());
    public static pb::MessageParser<AckGoldCupSchedule> Parser {
      get { return _parser; }
    }

    public int Session {
      get { return session_; }
      set {
        session_ = value;
        SessionFlag_ = true;
      }
    }

    public pbc::RepeatedField<global::ProtoVO.PBGoldCupSchedule> Infos {
      get { InfosFlag_ = true; return infos_; }
    }

    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2; each schedule entry is written as a length-prefixed nested
    /// message built by that class's own WriteTo.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBGoldCupSchedule> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBGoldCupSchedule.Parser);

    /// <summary>
    /// The int is written before the list to keep ascending field order; nothing is written for a
    /// field whose flag is false.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (SessionFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Session);
      }
      if (InfosFlag_) {
        infos_.WriteTo(output, _repeated_infos_codec);
      }
    }

    /// <summary>
    /// Sums the tag byte and varint for the int with the codec's total for all list entries,
    /// mirroring WriteTo's flags.
    /// </summary>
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

    /// <summary>
    /// Each tag-18 record is parsed by PBGoldCupSchedule.Parser into a new entry and appended to
    /// the list.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
            Session = input.ReadInt32();
            break;
          }
          case 18: {
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            InfosFlag_ = true;
            break;
          }
          default: {
            input.SkipLastField();
            break;
          }
        }
      }
    }

  }

  public sealed class ReqGoldCupSchedule : pb::IMessage
  {
    private static readonly pb::MessageParser<ReqGoldCupSchedule> _parser = new pb::MessageParser<ReqGoldCupSchedule>(() => new ReqGoldCupSchedule());
    public static pb::MessageParser<ReqGoldCupSchedule> Parser {
      get { return _parser; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// A switch with only a default case behaves exactly like the plain skip loops of the other
    /// field-less requests.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
        }
      }
    }

  }

  //请求报名

  public sealed class ReqGoldCupSignUp : pb::IMessage
  {
    /// <summary>
    /// The single int field, number 1, written only when VoteTypeFlag_ is true.
    /// </summary>
    private int voteType_;
    public bool VoteTypeFlag_;

    private static readonly pb::MessageParser<ReqGoldCupSignUp> _parser = new pb::MessageParser<ReqGoldCupSignUp>(() => new ReqGoldCupSignUp());
    public static pb::MessageParser<ReqGoldCupSignUp> Parser {
      get { return _parser; }
    }

    /// <summary>
    /// Assigning any value, 0 included, raises the flag, so the field is sent even when it holds
    /// the int default.
    /// </summary>
    public int VoteType {
      get { return voteType_; }
      set {
        voteType_ = value;
        VoteTypeFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 8 = field 1, varint. When the flag is false, the message encodes to zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (VoteTypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(VoteType);
      }
    }

    /// <summary>
    /// One tag byte plus the varint: for example, 1 encodes in 1 byte for a total of 2, and any
    /// negative value encodes in 10 bytes for a total of 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (VoteTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoteType);
      }
      return size;
    }

    /// <summary>
    /// A tag-8 record sets VoteType through the setter, the last one winning; every other tag is
    /// skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
            VoteType = input.ReadInt32();
            break;
          }
          default: {
            input.SkipLastField();
            break;
          }
        }
      }
    }

  }

}
