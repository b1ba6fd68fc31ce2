/*
 * A message with no fields: it writes nothing and reports size 0, and MergeFrom reads past every
 * field it meets, so an instance holds no data.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 确认消耗煮鱼柴开启
  /// </summary>
  public sealed class ReqTreasureBoxConsume : pb::IMessage
  {
    public static Google.Protobuf.MessageParser<ReqTreasureBoxConsume> Parser { get { return _parser; } }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      }

    public int CalculateSize()
    {
      int __size = 0;
      // This is always 0, which matches WriteTo emitting no bytes.
      return __size;
    }
    
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      // The loop still has to consume the input, skipping each field until ReadTag returns 0 at
      // the end.
      while ((tag = input.ReadTag()) != 0)
      {
        switch (tag)
        {
          default:
          input.SkipLastField();
          break;
        }
      }
    }
    #endregion
    
    public ReqTreasureBoxConsume()
    {
    }
    
    private static readonly pb::MessageParser<ReqTreasureBoxConsume> _parser = 
       new pb::MessageParser<ReqTreasureBoxConsume>(() => new ReqTreasureBoxConsume());
  }
  #endregion
  
}
#endregion Designer generated code
