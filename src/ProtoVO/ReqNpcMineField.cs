/*
 * Carries an int32 ShopNpcId as protobuf field 1 (tag 8) and an int64 Id as field 2 (tag 16). Each
 * field is guarded by a public presence flag raised in its setter. Only flagged fields are written
 * or counted, and MergeFrom restores the values and flags from the stream.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// npc类型为webshop的时候
  /// </summary>
  public sealed class ReqNpcMineField : pb::IMessage
  {
    public bool ShopNpcIdFlag_;
    private int shopNpcId_;
    public bool IdFlag_;
    private long id_;
    public static Google.Protobuf.MessageParser<ReqNpcMineField> Parser { get { return _parser; } }

    public int ShopNpcId {
      get { return shopNpcId_; }
      set {
        shopNpcId_ = value;
        ShopNpcIdFlag_ = true;
      }
    }

    /// <summary>
    /// Id is 64-bit and goes through the Int64 write, size and read calls, so values beyond the
    /// int32 range survive a round trip.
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
      if (ShopNpcIdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(ShopNpcId);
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
      if (ShopNpcIdFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShopNpcId);
      }
      if (IdFlag_)
      {
        // For example, ShopNpcId = 12 and Id = 5000000000 give (1 + 1) + (1 + 5) = 8 bytes, since
        // 5000000000 needs five 7-bit groups.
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
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            ShopNpcId = input.ReadInt32();
            ShopNpcIdFlag_ = true;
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
    
    public ReqNpcMineField()
    {
    }
    
    private static readonly pb::MessageParser<ReqNpcMineField> _parser = 
       new pb::MessageParser<ReqNpcMineField>(() => new ReqNpcMineField());
  }
  #endregion
  
}
#endregion Designer generated code
