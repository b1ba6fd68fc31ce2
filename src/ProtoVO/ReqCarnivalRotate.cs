/*
 * Defines three messages: a request carrying one bool, a reply carrying an int code and a list of
 * int ids, and a request with no fields. Setting a scalar, or reading the list getter, turns on a
 * public flag. WriteTo and CalculateSize check the same flags, so only marked fields are written
 * and sized. MergeFrom loops over tags until the input ends, fills and flags known fields, and
 * skips all others.
 */
namespace ProtoVO {

  /// <summary>
  /// 请求
  /// </summary>
  public sealed class ReqCarnivalRotate : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqCarnivalRotate> _parser = new Google.Protobuf.MessageParser<ReqCarnivalRotate>(() => new ReqCarnivalRotate());

    public static Google.Protobuf.MessageParser<ReqCarnivalRotate> Parser { get { return _parser; } }

    /// <summary>
    /// Set by the IsTen setter even when the value is false, so an explicit false still goes on the
    /// wire; a message whose IsTen was never set writes zero bytes.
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
        // Tag 8 takes one byte and a bool is always encoded as one byte, so the field is always
        // exactly 2 bytes.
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
            // A repeated tag 8 overwrites the earlier value, so the last occurrence in the input
            // wins.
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
  public sealed class AckReqCarnivalRotate : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<AckReqCarnivalRotate> _parser = new Google.Protobuf.MessageParser<AckReqCarnivalRotate>(() => new AckReqCarnivalRotate());

    private readonly Google.Protobuf.Collections.RepeatedField<int> rewardIds_ = new Google.Protobuf.Collections.RepeatedField<int>();
    /// <summary>
    /// Tag 18 is field 2, length-delimited, so the ids are written packed in a single
    /// length-prefixed block.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_rewardIds_codec
        = Google.Protobuf.FieldCodec.ForInt32(18);

    public static Google.Protobuf.MessageParser<AckReqCarnivalRotate> Parser { get { return _parser; } }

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
      // Any access to RewardIds, including a read, marks the list for output; an empty list still
      // contributes no bytes.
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
        // For example, Code 0 takes 1 tag byte plus 1 varint byte, for 2 in total.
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
          // Tag 16 is field 2 as a single unpacked varint and 18 is the packed block; both append
          // to the same list.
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
  public sealed class ReqCarnivalPointAward : Google.Protobuf.IMessage {
    /// <summary>
    /// Has no fields: WriteTo emits nothing, CalculateSize returns 0, and MergeFrom discards every
    /// field it meets.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<ReqCarnivalPointAward> _parser = new Google.Protobuf.MessageParser<ReqCarnivalPointAward>(() => new ReqCarnivalPointAward());

    public static Google.Protobuf.MessageParser<ReqCarnivalPointAward> Parser { get { return _parser; } }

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
            // Every tag lands here, so any bytes in the input are read past and dropped.
            input.SkipLastField();
            break;
          }
        }
      }
    }

  }
}
