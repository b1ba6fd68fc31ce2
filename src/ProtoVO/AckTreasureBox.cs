/*
 * Carries two int32 values, NeedResource (field 1, tag 8) and NeedResourceNum (field 2, tag 16),
 * each gated by its own presence flag. The setters raise the flags, and WriteTo and CalculateSize
 * emit or count only the flagged fields. MergeFrom reads the fields back in whatever order they
 * arrive.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 开启结果
  /// </summary>
  public sealed class AckTreasureBox : pb::IMessage
  {
    /// <summary>
    /// Each value is paired with a public bool flag. The two flags are independent, so a message
    /// may carry either field on its own.
    /// </summary>
    public bool NeedResourceFlag_;
    private int needResource_;
    public bool NeedResourceNumFlag_;
    private int needResourceNum_;
    public static Google.Protobuf.MessageParser<AckTreasureBox> Parser { get { return _parser; } }

    public int NeedResource {
      get { return needResource_; }
      set {
        needResource_ = value;
        NeedResourceFlag_ = true;
      }
    }

    public int NeedResourceNum {
      get { return needResourceNum_; }
      set {
        needResourceNum_ = value;
        NeedResourceNumFlag_ = true;
      }
    }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (NeedResourceFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(NeedResource);
        }
      if (NeedResourceNumFlag_)
      {
        output.WriteRawTag(16);
        output.WriteInt32(NeedResourceNum);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      if (NeedResourceFlag_)
      {
        // For example, NeedResource = 3 and NeedResourceNum = 200 give (1 + 1) + (1 + 2) = 5
        // bytes; 200 needs two varint bytes because it is above 127.
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(NeedResource);
      }
      if (NeedResourceNumFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(NeedResourceNum);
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
          // The default arm is listed first, but a C# switch matches by value, so tags 8 and 16
          // still reach their own cases.
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            NeedResource = input.ReadInt32();
            NeedResourceFlag_ = true;
            break;
          }
          case 16:
          {
            NeedResourceNum = input.ReadInt32();
            NeedResourceNumFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public AckTreasureBox()
    {
    }
    
    private static readonly pb::MessageParser<AckTreasureBox> _parser = 
       new pb::MessageParser<AckTreasureBox>(() => new AckTreasureBox());
  }
  #endregion
  
}
#endregion Designer generated code
