/*
 * Carries one int32 Id as protobuf field 1 (tag 8) and serializes it only when IdFlag_ is true.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 接取珍宝任务
  /// </summary>
  public sealed class ReqTakeDayTask : pb::IMessage
  {
    public bool IdFlag_;
    private int id_;
    public static Google.Protobuf.MessageParser<ReqTakeDayTask> Parser { get { return _parser; } }

    /// <summary>
    /// Unlike the int64 Id of several other request messages here, this Id is int32 and uses the
    /// Int32 write, size and read calls.
    /// </summary>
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
        // Id = 42 costs 1 + 1 = 2 bytes, and Id = 1000 costs 1 + 2 = 3.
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
            // Reading through the setter also raises IdFlag_, so a parsed message serializes again
            // with the same field.
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public ReqTakeDayTask()
    {
    }
    
    private static readonly pb::MessageParser<ReqTakeDayTask> _parser = 
       new pb::MessageParser<ReqTakeDayTask>(() => new ReqTakeDayTask());
  }
  #endregion
  
}
#endregion Designer generated code
