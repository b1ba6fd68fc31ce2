/*
 * Carries one int32 Id as protobuf field 1 (tag 8) and serializes it only once IdFlag_ is true.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 发送Npc事件
  /// </summary>
  public sealed class AckNpcTaskEvent : pb::IMessage
  {
    public bool IdFlag_;
    private int id_;
    public static Google.Protobuf.MessageParser<AckNpcTaskEvent> Parser { get { return _parser; } }

    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (IdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      if (IdFlag_)
      {
        // Id = 0 still costs 1 + 1 = 2 bytes here, because the flag decides whether the field is
        // included, not the value.
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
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
            // MergeFrom fills this instance in place, so fields that are already set keep their
            // values unless the input carries them again.
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public AckNpcTaskEvent()
    {
    }
    
    /// <summary>
    /// Parser builds each result with this factory, so every parse starts from a fresh instance
    /// whose flags are all false.
    /// </summary>
    private static readonly pb::MessageParser<AckNpcTaskEvent> _parser = 
       new pb::MessageParser<AckNpcTaskEvent>(() => new AckNpcTaskEvent());
  }
  #endregion
  
}
#endregion Designer generated code
