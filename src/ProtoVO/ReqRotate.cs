/*
 * Defines three messages: a request carrying one bool, a reply carrying an int code and a list of
 * int ids, and a request with no fields. A setter turns on a field's public flag, and so does any
 * read of the list getter. WriteTo and CalculateSize test the same flags, so a buffer sized from
 * CalculateSize exactly fits WriteTo's output. MergeFrom loops over tags until the input ends,
 * fills known fields and skips the rest.
 */
namespace ProtoVO {

  /// <summary>
  /// 请求
  /// </summary>
  public sealed class ReqRotate : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqRotate> _parser = new Google.Protobuf.MessageParser<ReqRotate>(() => new ReqRotate());

    public static Google.Protobuf.MessageParser<ReqRotate> Parser { get { return _parser; } }

    /// <summary>
    /// Public; a caller can clear it to omit IsTen from output, and assigning false still turns it
    /// on.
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
        // Always 2: one byte for tag 8 and one for the bool.
        num += 1 + 1;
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
  public sealed class AckRotate : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<AckRotate> _parser = new Google.Protobuf.MessageParser<AckRotate>(() => new AckRotate());

    private readonly Google.Protobuf.Collections.RepeatedField<int> rewardIds_ = new Google.Protobuf.Collections.RepeatedField<int>();
    /// <summary>
    /// Tag 18 is field 2, length-delimited, so the ids are written packed.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_rewardIds_codec
        = Google.Protobuf.FieldCodec.ForInt32(18);

    public static Google.Protobuf.MessageParser<AckRotate> Parser { get { return _parser; } }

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
      // Even a read of RewardIds marks the list for output; an empty list still adds no bytes.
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
        // For example, Code 1 takes 1 tag byte plus 1 varint byte, for 2; a negative Code takes
        // 11.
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
          // Accepts both the single-value varint form (16) and the packed form (18) of field 2,
          // appending either way.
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
  /// 领取积分奖励请求
  /// </summary>
  public sealed class ReqRotatePointAward : Google.Protobuf.IMessage {
    /// <summary>
    /// No fields: serializes to zero bytes and discards anything it parses.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<ReqRotatePointAward> _parser = new Google.Protobuf.MessageParser<ReqRotatePointAward>(() => new ReqRotatePointAward());

    public static Google.Protobuf.MessageParser<ReqRotatePointAward> Parser { get { return _parser; } }

    /// <summary>
    /// 序列化
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    /// <summary>
    /// 计算序列化后大小
    /// </summary>
    public int CalculateSize() {
      int num = 0;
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
            // Every tag reaches the default case, so the whole input is skipped.
            input.SkipLastField();
            break;
          }
        }
      }
    }

  }
}
