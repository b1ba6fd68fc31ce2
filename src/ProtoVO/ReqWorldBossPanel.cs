/*
 * A message with no fields: WriteTo writes nothing and CalculateSize returns 0, so the encoded
 * form is zero bytes.
 */
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class ReqWorldBossPanel : pb::IMessage
  {
    public static pb::MessageParser<ReqWorldBossPanel> Parser { get { return _parser; } }

    #region Constructors
    public ReqWorldBossPanel() {
    }
    #endregion

    private static readonly pb::MessageParser<ReqWorldBossPanel> _parser = new pb::MessageParser<ReqWorldBossPanel>(() => new ReqWorldBossPanel());

    #region Writing/Reading
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag is skipped, so any bytes sent for fields this message lacks are read to
            // the end of input and dropped.
            input.SkipLastField();
            break;
        }
      }
    }
    #endregion
  }

}
#endregion Designer generated code
