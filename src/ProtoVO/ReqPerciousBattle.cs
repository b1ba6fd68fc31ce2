/*
 * Carries one int64 Id as protobuf field 1 (tag 8), written and counted only when IdFlag_ is set.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 还珍宝任务
  /// </summary>
  public sealed class ReqPerciousBattle : pb::IMessage
  {
    public bool IdFlag_;
    private long id_;
    public static Google.Protobuf.MessageParser<ReqPerciousBattle> Parser { get { return _parser; } }

    public long Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      // Once the setter has run, Id = 0 is still sent, as 2 bytes; if Id is never set, nothing is
      // sent.
      if (IdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt64(Id);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      if (IdFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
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
          // Skipped tags leave Id and IdFlag_ as they were, so a fresh instance merged from input
          // without tag 8 keeps its flag false.
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            Id = input.ReadInt64();
            IdFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public ReqPerciousBattle()
    {
    }
    
    /// <summary>
    /// Parsing through Parser starts each message from a new instance, so no state carries over
    /// between parses.
    /// </summary>
    private static readonly pb::MessageParser<ReqPerciousBattle> _parser = 
       new pb::MessageParser<ReqPerciousBattle>(() => new ReqPerciousBattle());
  }
  #endregion
  
}
#endregion Designer generated code
