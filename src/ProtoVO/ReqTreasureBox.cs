/*
 * Carries one int64 Id as protobuf field 1 (tag 8), written and sized only once IdFlag_ is true.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 开启宝箱
  /// </summary>
  public sealed class ReqTreasureBox : pb::IMessage
  {
    public bool IdFlag_;
    private long id_;
    public static Google.Protobuf.MessageParser<ReqTreasureBox> Parser { get { return _parser; } }

    /// <summary>
    /// The value and the flag are stored in separate fields, so presence does not depend on Id
    /// being nonzero.
    /// </summary>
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
        // Id = 300 costs 1 + 2 = 3 bytes, because 300 is above 127 and needs two 7-bit groups.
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
          // Any tag other than 8 is skipped, so extra fields from a sender are read past without
          // changing this instance.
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
    
    public ReqTreasureBox()
    {
    }
    
    private static readonly pb::MessageParser<ReqTreasureBox> _parser = 
       new pb::MessageParser<ReqTreasureBox>(() => new ReqTreasureBox());
  }
  #endregion
  
}
#endregion Designer generated code
