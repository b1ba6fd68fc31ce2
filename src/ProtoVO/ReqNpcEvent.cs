/*
 * Carries an int64 Id and an int32 EventId. EventId is protobuf field 1 (tag 8) and Id is field 2
 * (tag 16), which is the reverse of their declaration order. WriteTo, CalculateSize and MergeFrom
 * all keep that mapping, and each field is included only while its flag is true.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 发送NpcEvent
  /// </summary>
  public sealed class ReqNpcEvent : pb::IMessage
  {
    public bool IdFlag_;
    private long id_;
    public bool EventIdFlag_;
    private int eventId_;
    public static Google.Protobuf.MessageParser<ReqNpcEvent> Parser { get { return _parser; } }

    public long Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public int EventId {
      get { return eventId_; }
      set {
        eventId_ = value;
        EventIdFlag_ = true;
      }
    }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      // EventId goes first because it has the lower field number. If the tags here were swapped
      // without changing MergeFrom, a round trip would put each value into the other field.
      if (EventIdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(EventId);
        }
      if (IdFlag_)
      {
        output.WriteRawTag(16);
        output.WriteInt64(Id);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      // The terms are added in declaration order rather than wire order, which leaves the total
      // unchanged.
      if (IdFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (EventIdFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(EventId);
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
            EventId = input.ReadInt32();
            EventIdFlag_ = true;
            break;
          }
          case 16:
          {
            Id = input.ReadInt64();
            IdFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public ReqNpcEvent()
    {
    }
    
    private static readonly pb::MessageParser<ReqNpcEvent> _parser = 
       new pb::MessageParser<ReqNpcEvent>(() => new ReqNpcEvent());
  }
  #endregion
  
}
#endregion Designer generated code
