/*
 * Holds a list of PBPerciousTA messages and carries it as protobuf field 1, length-delimited, so
 * the tag is 10. Entries reach the private list only through the PerciousTAs getter or through
 * MergeFrom. Both of these set PerciousTAsFlag_, and WriteTo and CalculateSize check that flag
 * before they touch the list.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 可接取的珍稀任务序列
  /// </summary>
  public sealed class AckDayTasks : pb::IMessage
  {
    /// <summary>
    /// The field is readonly, so the list object is never replaced; callers fill or clear it
    /// through PerciousTAs.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBPerciousTA> perciousTAs_ = new pbc::RepeatedField<global::ProtoVO.PBPerciousTA>();
    public static Google.Protobuf.MessageParser<AckDayTasks> Parser { get { return _parser; } }

    public bool PerciousTAsFlag_;
    public pbc::RepeatedField<global::ProtoVO.PBPerciousTA> PerciousTAs {
      // Any read of the property raises the flag, even a read that only inspects the list.
      get { PerciousTAsFlag_ = true;
      return perciousTAs_; }
    }
    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (PerciousTAsFlag_)
      {
        perciousTAs_.WriteTo(output, _repeated_perciousTAs_codec);
      }
    }

    public int CalculateSize()
    {
      int __size = 0;
      if (PerciousTAsFlag_)
      {
        __size += perciousTAs_.CalculateSize(_repeated_perciousTAs_codec);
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
          case 10:
          {
            // Each tag 10 in the input carries one encoded PBPerciousTA, which is appended to the
            // list, so merging twice keeps the entries from both inputs.
            perciousTAs_.AddEntriesFrom(input, _repeated_perciousTAs_codec);
            PerciousTAsFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public AckDayTasks()
    {
    }
    
    private static readonly pb::MessageParser<AckDayTasks> _parser = 
       new pb::MessageParser<AckDayTasks>(() => new AckDayTasks());
    /// <summary>
    /// Field 1 with wire type 2 gives the tag (1 &lt;&lt; 3) | 2 = 10, which is the same tag
    /// MergeFrom matches.
    /// </summary>
    private static readonly pb::FieldCodec<PBPerciousTA> _repeated_perciousTAs_codec
             = pb::FieldCodec.ForMessage(10, PBPerciousTA.Parser);
  }
  #endregion
  
}
#endregion Designer generated code
