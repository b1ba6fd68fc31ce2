/*
 * Defines a request carrying one bool and a reply carrying an int code and a list of int ids. Each
 * field has a public presence flag, turned on by a setter or by reading the list getter. WriteTo
 * emits only flagged fields, and CalculateSize sums the same fields, so the two always agree.
 * MergeFrom reads tags until the input ends, skipping any it does not know.
 */
namespace ProtoVO {

  /// <summary>
  /// 请求
  /// </summary>
  public sealed class ReqDragonFest : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqDragonFest> _parser = new Google.Protobuf.MessageParser<ReqDragonFest>(() => new ReqDragonFest());

    public static Google.Protobuf.MessageParser<ReqDragonFest> Parser { get { return _parser; } }

    /// <summary>
    /// Turned on by the setter even for false, so false is written explicitly; clearing it by hand
    /// omits the field.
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
        // One tag byte plus one byte for the bool, so always 2.
        num += 1 + 1;
      }
      return num;
    }

    /// <summary>
    /// 反序列化
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint num;
      // ReadTag yields 0 at the end of input, which stops the loop.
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
  public sealed class AckDragonFest : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<AckDragonFest> _parser = new Google.Protobuf.MessageParser<AckDragonFest>(() => new AckDragonFest());

    private readonly Google.Protobuf.Collections.RepeatedField<int> rewardIds_ = new Google.Protobuf.Collections.RepeatedField<int>();
    /// <summary>
    /// Tag 18 is field 2, length-delimited, so writing packs all ids into one block.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_rewardIds_codec
        = Google.Protobuf.FieldCodec.ForInt32(18);

    public static Google.Protobuf.MessageParser<AckDragonFest> Parser { get { return _parser; } }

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
      // Reading RewardIds marks it for output, even if the caller only inspects it.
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
          // Both the unpacked form (16) and the packed form (18) of field 2 are appended to the
          // list, so merging into a non-empty message adds to its existing ids.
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
