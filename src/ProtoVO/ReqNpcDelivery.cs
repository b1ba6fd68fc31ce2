/*
 * Carries ConfigId and NpcId as int32 protobuf fields 1 and 2 (tags 8 and 16). The setters raise
 * one presence flag per field, and WriteTo and CalculateSize act only on the flagged fields.
 * MergeFrom restores both the values and the flags from the stream.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 传送请求
  /// </summary>
  public sealed class ReqNpcDelivery : pb::IMessage
  {
    /// <summary>
    /// The flags are public fields, so a caller can read them to tell a received 0 apart from a
    /// field that never arrived.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public bool NpcIdFlag_;
    private int npcId_;
    public static Google.Protobuf.MessageParser<ReqNpcDelivery> Parser { get { return _parser; } }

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

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (ConfigIdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
        }
      // NpcId follows ConfigId so that the output is in field-number order. MergeFrom matches by
      // tag, so it accepts either order.
      if (NpcIdFlag_)
      {
        output.WriteRawTag(16);
        output.WriteInt32(NpcId);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      if (ConfigIdFlag_)
      {
        // For example, ConfigId = 7 and NpcId = 1500 give (1 + 1) + (1 + 2) = 5 bytes, which
        // matches what WriteTo emits.
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (NpcIdFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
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
        }
      }
    }
    #endregion
    
    public ReqNpcDelivery()
    {
    }
    
    private static readonly pb::MessageParser<ReqNpcDelivery> _parser = 
       new pb::MessageParser<ReqNpcDelivery>(() => new ReqNpcDelivery());
  }
  #endregion
  
}
#endregion Designer generated code
