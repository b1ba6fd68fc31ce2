/*
 * Carries one int32 NpcId as protobuf field 1 (tag 8), included in the output only after the
 * setter or MergeFrom raises NpcIdFlag_.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 请求传送检查界面协议
  /// </summary>
  public sealed class ReqNpcDeliveryCheck : pb::IMessage
  {
    public bool NpcIdFlag_;
    private int npcId_;
    public static Google.Protobuf.MessageParser<ReqNpcDeliveryCheck> Parser { get { return _parser; } }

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
      // With the flag false the message serializes to zero bytes, and CalculateSize agrees by
      // returning 0.
      if (NpcIdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(NpcId);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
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
          // Unknown fields are consumed and dropped; they are not kept for later serialization.
          input.SkipLastField();
          break;
          case 8:
          {
            // A negative NpcId survives a round trip, because ReadInt32 truncates the ten-byte
            // sign-extended varint back to 32 bits.
            NpcId = input.ReadInt32();
            NpcIdFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public ReqNpcDeliveryCheck()
    {
    }
    
    private static readonly pb::MessageParser<ReqNpcDeliveryCheck> _parser = 
       new pb::MessageParser<ReqNpcDeliveryCheck>(() => new ReqNpcDeliveryCheck());
  }
  #endregion
  
}
#endregion Designer generated code
