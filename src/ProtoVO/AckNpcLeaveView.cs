/*
 * Carries one int32 NpcId as protobuf field 1 (tag 8), which is written and sized only while
 * NpcIdFlag_ is true.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 离开场景的所有NPC界面协议
  /// </summary>
  public sealed class AckNpcLeaveView : pb::IMessage
  {
    public bool NpcIdFlag_;
    private int npcId_;
    public static Google.Protobuf.MessageParser<AckNpcLeaveView> Parser { get { return _parser; } }

    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    #region pb::IMessage Members

    /// <summary>
    /// When NpcIdFlag_ is false this writes nothing, producing an empty message that MergeFrom
    /// reads back as NpcId 0 with the flag still false.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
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
      // ReadTag returns 0 at the end of the input, which ends the loop. A repeated tag 8 simply
      // overwrites NpcId with the later value.
      while ((tag = input.ReadTag()) != 0)
      {
        switch (tag)
        {
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            NpcId = input.ReadInt32();
            NpcIdFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public AckNpcLeaveView()
    {
    }
    
    private static readonly pb::MessageParser<AckNpcLeaveView> _parser = 
       new pb::MessageParser<AckNpcLeaveView>(() => new AckNpcLeaveView());
  }
  #endregion
  
}
#endregion Designer generated code
