/*
 * Holds a reply with two int values, a list of KeyValueMap messages and a list of ints, encoded by
 * hand with Google.Protobuf wire tags. Each field has a public presence flag. Setters turn it on,
 * and so does any read of a list getter. WriteTo and CalculateSize emit only flagged fields and
 * test the same flags, so the computed size matches the bytes written. MergeFrom reads tags until
 * the input ends, fills the matching field, sets its flag and skips unknown tags.
 */
namespace ProtoVO {

  /// <summary>
  /// 返回攻略数据
  /// </summary>
  public sealed class AckFullWarInfo : Google.Protobuf.IMessage {
    /// <summary>
    /// Shared by all callers; its factory builds a fresh instance for every parse, so parsed
    /// messages never share field state.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<AckFullWarInfo> _parser = new Google.Protobuf.MessageParser<AckFullWarInfo>(() => new AckFullWarInfo());

    public static Google.Protobuf.MessageParser<AckFullWarInfo> Parser { get { return _parser; } }

    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.KeyValueMap> limit_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.KeyValueMap>();
    /// <summary>
    /// Tag 18 is field 2 with length-delimited wire type: each KeyValueMap entry is written as its
    /// own tagged, length-prefixed block.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.KeyValueMap> _repeated_limit_codec
        = Google.Protobuf.FieldCodec.ForMessage<global::ProtoVO.KeyValueMap>(18, global::ProtoVO.KeyValueMap.Parser);
    /// <summary>
    /// Public so a caller can clear it to leave Score out of the output without changing the stored
    /// value; setting Score to 0 still turns it on, so 0 is written explicitly.
    /// </summary>
    public bool ScoreFlag_;
    private int score_;
    public int Score {
      get { return score_; }
      set {
        score_ = value;
        ScoreFlag_ = true;
      }
    }

    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.KeyValueMap> Limit {
      // Even a read-only look at Limit turns on LimitFlag_. An empty list still adds no bytes,
      // because RepeatedField writes and sizes nothing when it has no entries.
      get { LimitFlag_ = true; return limit_; }
    }

    /// <summary>
    /// Tag 26 is field 3 with length-delimited wire type, so Takes is written packed, with all ints
    /// in one length-prefixed block.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_takes_codec
        = Google.Protobuf.FieldCodec.ForInt32(26);
    private readonly Google.Protobuf.Collections.RepeatedField<int> takes_ = new Google.Protobuf.Collections.RepeatedField<int>();
    public Google.Protobuf.Collections.RepeatedField<int> Takes {
      get { TakesFlag_ = true; return takes_; }
    }

    public bool LimitFlag_;
    public bool TakesFlag_;
    public bool TotalScoreFlag_;
    private int totalScore_;
    public int TotalScore {
      get { return totalScore_; }
      set {
        totalScore_ = value;
        TotalScoreFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (ScoreFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Score);
      }
      if (LimitFlag_) {
        limit_.WriteTo(output, _repeated_limit_codec);
      }
      if (TakesFlag_) {
        takes_.WriteTo(output, _repeated_takes_codec);
      }
      if (TotalScoreFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(TotalScore);
      }
    }

    /// <summary>
    /// 计算序列化后大小
    /// </summary>
    public int CalculateSize() {
      int num = 0;
      if (ScoreFlag_) {
        // One byte for tag 8 plus the varint of Score. For example, 300 needs 2 bytes, for 3 in
        // total, while any negative value needs 10 bytes, for 11.
        num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Score);
      }
      if (LimitFlag_) {
        num += limit_.CalculateSize(_repeated_limit_codec);
      }
      if (TakesFlag_) {
        num += takes_.CalculateSize(_repeated_takes_codec);
      }
      if (TotalScoreFlag_) {
        num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TotalScore);
      }
      return num;
    }

    /// <summary>
    /// 反序列化
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint num;
      // ReadTag returns 0 once the input is exhausted, which is what ends the loop.
      while ((num = input.ReadTag()) != 0) {
        switch (num) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            Score = input.ReadInt32();
            ScoreFlag_ = true;
            break;
          }
          case 18: {
            // Entries are appended, so merging the same bytes twice doubles the list instead of
            // replacing it.
            limit_.AddEntriesFrom(input, _repeated_limit_codec);
            LimitFlag_ = true;
            break;
          }
          // Tag 24 is field 3 in unpacked varint form and 26 is the packed form; AddEntriesFrom
          // reads one value for 24 or a whole block for 26, so either encoding is accepted.
          case 24:
          case 26: {
            takes_.AddEntriesFrom(input, _repeated_takes_codec);
            TakesFlag_ = true;
            break;
          }
          case 32: {
            TotalScore = input.ReadInt32();
            TotalScoreFlag_ = true;
            break;
          }
        }
      }
    }

  }
}
