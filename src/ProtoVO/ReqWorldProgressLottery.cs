/*
 * Defines four messages for two request and reply pairs. The first request carries a bool, and the
 * second adds an int boss id as field 2 with varint tag 16. Both replies carry an int code and a
 * packed list of int ids at field 2. Each field has a public presence flag, turned on by its
 * setter or by any read of a list getter. WriteTo and CalculateSize emit and count only flagged
 * fields, and MergeFrom reads tags until the input ends, fills and flags known fields, and skips
 * unknown ones.
 */
namespace ProtoVO {

  /// <summary>
  /// 请求
  /// </summary>
  public sealed class ReqWorldProgressLottery : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqWorldProgressLottery> _parser = new Google.Protobuf.MessageParser<ReqWorldProgressLottery>(() => new ReqWorldProgressLottery());

    public static Google.Protobuf.MessageParser<ReqWorldProgressLottery> Parser { get { return _parser; } }

    /// <summary>
    /// Turned on by the setter, so an explicit false is written; when it is off, the message writes
    /// zero bytes.
    /// </summary>
    public bool IsTenFlag_;
    private bool isTen_;
    public bool IsTen {
      get { return isTen_; }
      set {
        isTen_ = value;
        IsTenFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (IsTenFlag_) {
        output.WriteRawTag(8);
        output.WriteBool(IsTen);
      }
    }

    /// <summary>
    /// 计算序列化后大小
    /// </summary>
    public int CalculateSize() {
      int num = 0;
      if (IsTenFlag_) {
        // One tag byte plus one bool byte, always 2.
        num += 1 + 1;
      }
      return num;
    }

    /// <summary>
    /// 反序列化
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint num;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((num = input.ReadTag()) != 0) {
        switch (num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            IsTen = input.ReadBool();
            IsTenFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 回信
  /// </summary>
  public sealed class AckWorldProgressLottery : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<AckWorldProgressLottery> _parser = new Google.Protobuf.MessageParser<AckWorldProgressLottery>(() => new AckWorldProgressLottery());

    private readonly Google.Protobuf.Collections.RepeatedField<int> rewardIds_ = new Google.Protobuf.Collections.RepeatedField<int>();
    /// <summary>
    /// Tag 18 is field 2 with length-delimited wire type, so all ids go out in one packed block.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_rewardIds_codec
        = Google.Protobuf.FieldCodec.ForInt32(18);

    public static Google.Protobuf.MessageParser<AckWorldProgressLottery> Parser { get { return _parser; } }

    public bool CodeFlag_;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    public bool RewardIdsFlag_;
    public Google.Protobuf.Collections.RepeatedField<int> RewardIds {
      // Reading RewardIds sets RewardIdsFlag_, even for an empty list, which still writes nothing.
      get { RewardIdsFlag_ = true; return rewardIds_; }
    }

    /// <summary>
    /// 序列化
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (RewardIdsFlag_) {
        rewardIds_.WriteTo(output, _repeated_rewardIds_codec);
      }
    }

    /// <summary>
    /// 计算序列化后大小
    /// </summary>
    public int CalculateSize() {
      int num = 0;
      if (CodeFlag_) {
        // For example, Code 300 takes 2 varint bytes, for 3 in total with the tag byte.
        num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      if (RewardIdsFlag_) {
        num += rewardIds_.CalculateSize(_repeated_rewardIds_codec);
      }
      return num;
    }

    /// <summary>
    /// 反序列化
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint num;
      while ((num = input.ReadTag()) != 0) {
        switch (num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
          // Tag 16 is field 2 sent as single varints and 18 is the packed form; both append to the
          // same list, so entries accumulate across merges.
          case 16:
          case 18: {
            rewardIds_.AddEntriesFrom(input, _repeated_rewardIds_codec);
            RewardIdsFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 请求
  /// </summary>
  public sealed class ReqWorldProgressLotteryLimit : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqWorldProgressLotteryLimit> _parser = new Google.Protobuf.MessageParser<ReqWorldProgressLotteryLimit>(() => new ReqWorldProgressLotteryLimit());

    public static Google.Protobuf.MessageParser<ReqWorldProgressLotteryLimit> Parser { get { return _parser; } }

    public bool IsTenFlag_;
    private bool isTen_;
    public bool IsTen {
      get { return isTen_; }
      set {
        isTen_ = value;
        IsTenFlag_ = true;
      }
    }

    /// <summary>
    /// Independent of IsTenFlag_: either field can be sent alone, and a message with neither set
    /// writes zero bytes.
    /// </summary>
    public bool BossIdFlag_;
    private int bossId_;
    public int BossId {
      get { return bossId_; }
      set {
        bossId_ = value;
        BossIdFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (IsTenFlag_) {
        output.WriteRawTag(8);
        output.WriteBool(IsTen);
      }
      if (BossIdFlag_) {
        // Tag 16 is field 2 with varint wire type; in this request it holds BossId, not a list.
        output.WriteRawTag(16);
        output.WriteInt32(BossId);
      }
    }

    /// <summary>
    /// 计算序列化后大小
    /// </summary>
    public int CalculateSize() {
      int num = 0;
      if (IsTenFlag_) {
        num += 1 + 1;
      }
      if (BossIdFlag_) {
        // For example, BossId 5 takes 1 tag byte plus 1 varint byte, for 2; with IsTen also set,
        // the message totals 4 bytes.
        num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BossId);
      }
      return num;
    }

    /// <summary>
    /// 反序列化
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint num;
      while ((num = input.ReadTag()) != 0) {
        switch (num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            // If a tag repeats, the later value overwrites the earlier one.
            IsTen = input.ReadBool();
            IsTenFlag_ = true;
            break;
          }
          case 16: {
            // Here tag 16 is read as one int, unlike the reply, where the same tag value appends
            // to the id list.
            BossId = input.ReadInt32();
            BossIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 回信
  /// </summary>
  public sealed class AckWorldProgressLotteryLimit : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<AckWorldProgressLotteryLimit> _parser = new Google.Protobuf.MessageParser<AckWorldProgressLotteryLimit>(() => new AckWorldProgressLotteryLimit());

    private readonly Google.Protobuf.Collections.RepeatedField<int> rewardIds_ = new Google.Protobuf.Collections.RepeatedField<int>();
    /// <summary>
    /// Field 2, length-delimited, so ids are written packed in one block.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_rewardIds_codec
        = Google.Protobuf.FieldCodec.ForInt32(18);

    public static Google.Protobuf.MessageParser<AckWorldProgressLotteryLimit> Parser { get { return _parser; } }

    public bool CodeFlag_;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    public bool RewardIdsFlag_;
    public Google.Protobuf.Collections.RepeatedField<int> RewardIds {
      // Any access marks the list for writing; an empty list still adds no bytes.
      get { RewardIdsFlag_ = true; return rewardIds_; }
    }

    /// <summary>
    /// 序列化
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (RewardIdsFlag_) {
        rewardIds_.WriteTo(output, _repeated_rewardIds_codec);
      }
    }

    /// <summary>
    /// 计算序列化后大小
    /// </summary>
    public int CalculateSize() {
      int num = 0;
      if (CodeFlag_) {
        // One byte for tag 8 plus the varint of Code; a negative Code needs 10 varint bytes, for
        // 11 in total.
        num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      if (RewardIdsFlag_) {
        num += rewardIds_.CalculateSize(_repeated_rewardIds_codec);
      }
      return num;
    }

    /// <summary>
    /// 反序列化
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint num;
      while ((num = input.ReadTag()) != 0) {
        switch (num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
          // Both the unpacked (16) and packed (18) encodings of field 2 append to the same list.
          case 16:
          case 18: {
            rewardIds_.AddEntriesFrom(input, _repeated_rewardIds_codec);
            RewardIdsFlag_ = true;
            break;
          }
        }
      }
    }

  }
}
