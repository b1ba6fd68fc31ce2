/*
 * Carries one int32 Birthplace as protobuf field 1 (tag 8). BirthplaceFlag_ records whether the
 * value was set or read, and WriteTo and CalculateSize include the field only then.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 服务器要修改npc的出生地
  /// </summary>
  public sealed class AckNpcModifyBornPlace : pb::IMessage
  {
    public bool BirthplaceFlag_;
    private int birthplace_;
    public static Google.Protobuf.MessageParser<AckNpcModifyBornPlace> Parser { get { return _parser; } }

    /// <summary>
    /// Once raised, the flag stays true, because no member of this class clears it; from then on
    /// the field is serialized on every write.
    /// </summary>
    public int Birthplace {
      get { return birthplace_; }
      set {
        birthplace_ = value;
        BirthplaceFlag_ = true;
      }
    }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (BirthplaceFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(Birthplace);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      if (BirthplaceFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(Birthplace);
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
          // Skipping unknown fields lets input that carries other field numbers still merge, and
          // Birthplace stays untouched if tag 8 never appears.
          input.SkipLastField();
          break;
          case 8:
          {
            Birthplace = input.ReadInt32();
            BirthplaceFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public AckNpcModifyBornPlace()
    {
    }
    
    private static readonly pb::MessageParser<AckNpcModifyBornPlace> _parser = 
       new pb::MessageParser<AckNpcModifyBornPlace>(() => new AckNpcModifyBornPlace());
  }
  #endregion
  
}
#endregion Designer generated code
