/*
 * Carries a family ranking response: an int32 type in field 1 and a list of PBFamilyRankInfo
 * entries in field 2. Each field is written only when its public flag is set. That happens through
 * the Type setter, through any read of Ranks, or while MergeFrom parses that field. CalculateSize
 * checks the same flags in the same order as WriteTo, so the two must be changed together.
 */
namespace ProtoVO
{

  /// <summary>
  /// 响应排行榜
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AckFamilyRank : Google.Protobuf.IMessage
  {
    private static readonly Google.Protobuf.MessageParser<AckFamilyRank> _parser = new Google.Protobuf.MessageParser<AckFamilyRank>(() => new AckFamilyRank());

    public static Google.Protobuf.MessageParser<AckFamilyRank> Parser { get { return _parser; } }

    public bool TypeFlag_;
    private int type_;
    public int Type
    {
      get { return type_; }
      set
      {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBFamilyRankInfo> _repeated_ranks_codec
        = Google.Protobuf.FieldCodec.ForMessage(18, global::ProtoVO.PBFamilyRankInfo.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBFamilyRankInfo> ranks_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBFamilyRankInfo>();

    public bool RanksFlag_;

    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBFamilyRankInfo> Ranks
    {
      get
      {
        // Reading Ranks marks the list as present even if nothing is added to it; an empty list
        // still writes no bytes.
        RanksFlag_ = true;
        return ranks_;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
      if(TypeFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if(RanksFlag_)
      {
        ranks_.WriteTo(output, _repeated_ranks_codec);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if(TypeFlag_)
      {
        // One byte for tag 8 plus the varint; for example, Type 300 takes 2 varint bytes, so 3
        // bytes in total.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
      }
      if(RanksFlag_)
      {
        size += ranks_.CalculateSize(_repeated_ranks_codec);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            Type = input.ReadInt32();
            break;
          }
          case 18:
          {
            RanksFlag_ = true;
            ranks_.AddEntriesFrom(input, _repeated_ranks_codec);
            break;
          }
        }
      }
    }
  }
}
