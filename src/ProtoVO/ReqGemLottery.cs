/*
 * Encodes a single-bool request as field 1 with varint tag 8. The field is written and counted
 * only after its setter has run, so an explicit false is still sent. Parsing reads until the input
 * ends and skips unknown tags.
 */
namespace ProtoVO {

  /// <summary>
  /// 请求
  /// </summary>
  public sealed class ReqGemLottery : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqGemLottery> _parser = new Google.Protobuf.MessageParser<ReqGemLottery>(() => new ReqGemLottery());

    public static Google.Protobuf.MessageParser<ReqGemLottery> Parser { get { return _parser; } }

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
        // Tag byte plus one bool byte: always 2.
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
            // The setter turns the flag on, so any parsed tag 8 marks the field present.
            IsTen = input.ReadBool();
            IsTenFlag_ = true;
            break;
          }
        }
      }
    }

  }
}
