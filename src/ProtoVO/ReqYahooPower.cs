/*
 * Request message with no fields: WriteTo emits nothing, CalculateSize is always 0, and MergeFrom
 * reads to the end of the input, skipping every tag it finds. Any bytes received are consumed and
 * discarded.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// //请求雅虎战力
  /// </summary>
  public sealed partial class ReqYahooPower : pb::IMessage {
    private static readonly pb::MessageParser<ReqYahooPower> _parser = new pb::MessageParser<ReqYahooPower>(() => new ReqYahooPower());
    #region Constructors
    public ReqYahooPower() {
    }
    #endregion
    public static pb::MessageParser<ReqYahooPower> Parser { get { return _parser; } }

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
            input.SkipLastField();
            break;
        }
      }
    }
  }

}
