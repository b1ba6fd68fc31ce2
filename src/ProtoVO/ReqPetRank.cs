/*
 * Carries a pet ranking request with a single int32 config id in field 1; ConfigIdFlag_ decides
 * whether it is written, so an explicitly set 0 is still sent.
 */
namespace ProtoVO
{

  /// <summary>
  /// 请求排行榜
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ReqPetRank : Google.Protobuf.IMessage
  {
    private static readonly Google.Protobuf.MessageParser<ReqPetRank> _parser = new Google.Protobuf.MessageParser<ReqPetRank>(() => new ReqPetRank());

    public static Google.Protobuf.MessageParser<ReqPetRank> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId
    {
      get { return configId_; }
      set
      {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
      if(ConfigIdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if(ConfigIdFlag_)
      {
        // A negative ConfigId is sign-extended to a 10-byte varint, giving 11 bytes in total.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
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
            // The setter is used so that a parsed id sets the flag and is written again if this
            // message is serialised later.
            ConfigId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
