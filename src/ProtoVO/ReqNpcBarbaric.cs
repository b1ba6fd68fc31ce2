/*
 * Carries an int64 Id as field 1 (tag 8) and a bool IsSure as field 2 (tag 16). Each field is
 * written and counted only when its presence flag is true.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 开垦请求
  /// </summary>
  public sealed class ReqNpcBarbaric : pb::IMessage
  {
    public bool IdFlag_;
    private long id_;
    public bool IsSureFlag_;
    private bool isSure_;
    public static Google.Protobuf.MessageParser<ReqNpcBarbaric> Parser { get { return _parser; } }

    public long Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    /// <summary>
    /// Because presence is tracked separately, IsSure = false is still sent as field 2 with a value
    /// byte of 0 once the setter has run.
    /// </summary>
    public bool IsSure {
      get { return isSure_; }
      set {
        isSure_ = value;
        IsSureFlag_ = true;
      }
    }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (IdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt64(Id);
        }
      if (IsSureFlag_)
      {
        output.WriteRawTag(16);
        output.WriteBool(IsSure);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      if (IdFlag_)
      {
        // For example, Id = 123456789 needs four varint bytes, so this adds 1 + 4 = 5.
        __size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (IsSureFlag_)
      {
        // A bool is one tag byte plus a one-byte varint, so its size is always 2 whatever the
        // value.
        __size += 1 + 1;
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
            Id = input.ReadInt64();
            IdFlag_ = true;
            break;
          }
          case 16:
          {
            // ReadBool treats any nonzero varint as true.
            IsSure = input.ReadBool();
            IsSureFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public ReqNpcBarbaric()
    {
    }
    
    private static readonly pb::MessageParser<ReqNpcBarbaric> _parser = 
       new pb::MessageParser<ReqNpcBarbaric>(() => new ReqNpcBarbaric());
  }
  #endregion
  
}
#endregion Designer generated code
