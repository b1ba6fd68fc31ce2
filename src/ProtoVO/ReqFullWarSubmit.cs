/*
 * Defines a submit request carrying a list of KeyValueMap messages and a reply carrying a single
 * int code. A public flag records which fields were touched: a setter sets it, and so does any
 * read of the list getter. WriteTo and CalculateSize include only flagged fields. MergeFrom fills
 * fields from tags until the input ends and skips unknown ones.
 */
namespace ProtoVO {

  /// <summary>
  /// 提交攻略
  /// </summary>
  public sealed class ReqFullWarSubmit : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ReqFullWarSubmit> _parser = new Google.Protobuf.MessageParser<ReqFullWarSubmit>(() => new ReqFullWarSubmit());

    public static Google.Protobuf.MessageParser<ReqFullWarSubmit> Parser { get { return _parser; } }

    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.KeyValueMap> str_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.KeyValueMap>();
    /// <summary>
    /// Tag 10 is field 1 with length-delimited wire type; each KeyValueMap is written as its own
    /// tagged block, not packed.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.KeyValueMap> _repeated_str_codec
        = Google.Protobuf.FieldCodec.ForMessage<global::ProtoVO.KeyValueMap>(10, global::ProtoVO.KeyValueMap.Parser);
    public bool StrFlag_;

    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.KeyValueMap> Str {
      // Accessing Str in any way sets StrFlag_; with no entries it still writes and sizes to
      // nothing.
      get { StrFlag_ = true; return str_; }
    }

    /// <summary>
    /// 序列化
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (StrFlag_) {
        str_.WriteTo(output, _repeated_str_codec);
      }
    }

    /// <summary>
    /// 计算序列化后大小
    /// </summary>
    public int CalculateSize() {
      int num = 0;
      if (StrFlag_) {
        // Equals the sum, over all entries, of one tag byte, a length prefix and the entry's own
        // encoded size.
        num += str_.CalculateSize(_repeated_str_codec);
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
          case 10: {
            // Appends each entry read, so parsing into a message that already has entries adds to
            // them.
            str_.AddEntriesFrom(input, _repeated_str_codec);
            StrFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 提交时服务器返回的结果
  /// </summary>
  public sealed class AckFullWarSubmit : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<AckFullWarSubmit> _parser = new Google.Protobuf.MessageParser<AckFullWarSubmit>(() => new AckFullWarSubmit());

    public static Google.Protobuf.MessageParser<AckFullWarSubmit> Parser { get { return _parser; } }

    /// <summary>
    /// Set by the Code setter, so a code of 0 is still written when assigned explicitly.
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
        // One byte for tag 8 plus the varint of Code: 1 gives 2 bytes, and a negative code gives
        // 11.
        num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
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
        }
      }
    }

  }
}
