/*
 * Defines a request carrying one int config id and a reply carrying one int code, each stored as
 * field 1 with varint tag 8. A setter turns on a public flag, and WriteTo and CalculateSize
 * include the field only when that flag is on. MergeFrom reads tags until the input ends, fills
 * the field on tag 8 and skips everything else.
 */
namespace ProtoVO {

  /// <summary>
  /// 领取奖励
  /// </summary>
  public sealed class ReqFullWarTakeReward : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqFullWarTakeReward> _parser = new Google.Protobuf.MessageParser<ReqFullWarTakeReward>(() => new ReqFullWarTakeReward());

    public static Google.Protobuf.MessageParser<ReqFullWarTakeReward> Parser { get { return _parser; } }

    /// <summary>
    /// Public; when false, ConfigId is neither written nor counted, whatever its value.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
    }

    /// <summary>
    /// 计算序列化后大小
    /// </summary>
    public int CalculateSize() {
      int num = 0;
      if (ConfigIdFlag_) {
        // For example, ConfigId 150 takes 2 varint bytes, for 3 in total with the tag byte.
        num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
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
            // If tag 8 appears more than once, the last value read is kept.
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 奖励提交时服务器返回的结果
  /// </summary>
  public sealed class AckFullWarTakeReward : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<AckFullWarTakeReward> _parser = new Google.Protobuf.MessageParser<AckFullWarTakeReward>(() => new AckFullWarTakeReward());

    public static Google.Protobuf.MessageParser<AckFullWarTakeReward> Parser { get { return _parser; } }

    /// <summary>
    /// A reply whose Code was never assigned serializes to zero bytes.
    /// </summary>
    public bool CodeFlag_;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    /// <summary>
    /// 计算序列化后大小
    /// </summary>
    public int CalculateSize() {
      int num = 0;
      if (CodeFlag_) {
        num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      return num;
    }

    /// <summary>
    /// 反序列化
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint num;
      // Unknown tags go to SkipLastField, so fields this class does not define are dropped, not
      // kept.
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
        }
      }
    }

  }
}
