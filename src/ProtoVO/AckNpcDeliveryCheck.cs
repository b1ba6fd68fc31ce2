/*
 * Carries ConfigId, NpcId and Result as protobuf int32 fields 1, 2 and 3, each with its own public
 * presence flag that its setter raises. WriteTo emits only the flagged fields, in field-number
 * order, and CalculateSize sums the same fields. MergeFrom fills the values back from the stream
 * and raises their flags.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 对检查进行回复协议
  /// </summary>
  public sealed class AckNpcDeliveryCheck : pb::IMessage
  {
    /// <summary>
    /// The flag is public, so other code can test whether ConfigId was set or received. Clearing it
    /// leaves ConfigId out of the output, while configId_ keeps its value.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public bool NpcIdFlag_;
    private int npcId_;
    public bool ResultFlag_;
    private int result_;
    public static Google.Protobuf.MessageParser<AckNpcDeliveryCheck> Parser { get { return _parser; } }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    public int Result {
      get { return result_; }
      set {
        result_ = value;
        ResultFlag_ = true;
      }
    }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (ConfigIdFlag_)
      {
        // Tag 8 is field 1 with varint wire type, (1 << 3) | 0; tags 16 and 24 below follow the
        // same rule for fields 2 and 3.
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
        }
      if (NpcIdFlag_)
      {
        output.WriteRawTag(16);
        output.WriteInt32(NpcId);
        }
      if (ResultFlag_)
      {
        output.WriteRawTag(24);
        output.WriteInt32(Result);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      if (ConfigIdFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (NpcIdFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      if (ResultFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(Result);
      }
      return __size;
    }
    
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch (tag)
        {
          // Tags this class does not know are skipped, so input from a sender with extra fields
          // can still be read.
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
          case 16:
          {
            NpcId = input.ReadInt32();
            NpcIdFlag_ = true;
            break;
          }
          case 24:
          {
            Result = input.ReadInt32();
            ResultFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public AckNpcDeliveryCheck()
    {
    }
    
    private static readonly pb::MessageParser<AckNpcDeliveryCheck> _parser = 
       new pb::MessageParser<AckNpcDeliveryCheck>(() => new AckNpcDeliveryCheck());
  }
  #endregion
  
}
#endregion Designer generated code
