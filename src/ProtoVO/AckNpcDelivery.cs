/*
 * Carries one int32 Code as protobuf field 1 and serializes it only when CodeFlag_ is set, so
 * whether the field is present is tracked apart from its value.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 请求传送结果
  /// </summary>
  public sealed class AckNpcDelivery : pb::IMessage
  {
    public bool CodeFlag_;
    private int code_;
    public static Google.Protobuf.MessageParser<AckNpcDelivery> Parser { get { return _parser; } }

    public int Code {
      get { return code_; }
      // Setting any value, including 0, marks the field present, so an explicit 0 is still written
      // instead of being treated as a default.
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (CodeFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      if (CodeFlag_)
      {
        // The size is one tag byte plus the varint length. For example, Code = 5 gives 1 + 1 = 2
        // bytes and Code = 300 gives 1 + 2 = 3, while a negative value is sign-extended to 10
        // bytes, giving 11.
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public AckNpcDelivery()
    {
    }
    
    private static readonly pb::MessageParser<AckNpcDelivery> _parser = 
       new pb::MessageParser<AckNpcDelivery>(() => new AckNpcDelivery());
  }
  #endregion
  
}
#endregion Designer generated code
