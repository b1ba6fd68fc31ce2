/*
 * Carries one int64 NpcGameObjId as protobuf field 1 (tag 8), serialized only while
 * NpcGameObjIdFlag_ is true.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 客户端请求修改npc的出生地
  /// </summary>
  public sealed class ReqNpcModifyBornPlace : pb::IMessage
  {
    public bool NpcGameObjIdFlag_;
    private long npcGameObjId_;
    public static Google.Protobuf.MessageParser<ReqNpcModifyBornPlace> Parser { get { return _parser; } }

    /// <summary>
    /// The setter is what marks the field present in normal use; if no value is ever set, the
    /// request goes out empty.
    /// </summary>
    public long NpcGameObjId {
      get { return npcGameObjId_; }
      set {
        npcGameObjId_ = value;
        NpcGameObjIdFlag_ = true;
      }
    }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (NpcGameObjIdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt64(NpcGameObjId);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      if (NpcGameObjIdFlag_)
      {
        // An int64 varint takes from 1 byte, for 0 to 127, up to 10 bytes for negative values, so
        // this term ranges from 2 to 11.
        __size += 1 + pb::CodedOutputStream.ComputeInt64Size(NpcGameObjId);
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
            // A later tag 8 in the same input replaces an earlier one, so the last occurrence
            // wins.
            NpcGameObjId = input.ReadInt64();
            NpcGameObjIdFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public ReqNpcModifyBornPlace()
    {
    }
    
    private static readonly pb::MessageParser<ReqNpcModifyBornPlace> _parser = 
       new pb::MessageParser<ReqNpcModifyBornPlace>(() => new ReqNpcModifyBornPlace());
  }
  #endregion
  
}
#endregion Designer generated code
