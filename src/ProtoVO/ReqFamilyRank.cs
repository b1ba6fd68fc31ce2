/*
 * Carries a family ranking request with a single int32 type in field 1, written only after Type
 * has been set or parsed.
 */
namespace ProtoVO
{

  /// <summary>
  /// 请求排行榜
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqFamilyRank : Google.Protobuf.IMessage
  {
    private static readonly Google.Protobuf.MessageParser<ReqFamilyRank> _parser = new Google.Protobuf.MessageParser<ReqFamilyRank>(() => new ReqFamilyRank());

    public static Google.Protobuf.MessageParser<ReqFamilyRank> Parser { get { return _parser; } }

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

    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
      if(TypeFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if(TypeFlag_)
      {
        // The size is 0 when Type was never set, so an untouched request serialises to no bytes;
        // Type 1 gives 1 + 1 = 2.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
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
            // Unknown tags are skipped, and if field 1 appears more than once, the last value is
            // kept.
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
