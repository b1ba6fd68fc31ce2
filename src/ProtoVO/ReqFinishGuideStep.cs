/*
 * Request naming one completed guide step id as protobuf field 1. Assigning GuideId raises the
 * flag that makes WriteTo and CalculateSize include it. Without an assignment the message
 * serializes to zero bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 完成某一步骤
  /// </summary>
  public sealed class ReqFinishGuideStep : pb::IMessage {

    /// <summary> Field number for the "guideId" field. </summary>
    public const int GuideIdFieldNumber = 1;
    /// <summary>
    /// True after the setter runs or tag 8 is parsed. A GuideId of 0 is sent only while this is
    /// true.
    /// </summary>
    public bool GuideIdFlag_;

    private int guideId_;
    /// <summary>
    /// 完成的guideId
    /// </summary>
    public int GuideId {
      get { return guideId_; }
      set {
        guideId_ = value;
        GuideIdFlag_ = true;
      }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<ReqFinishGuideStep> _parser = new pb::MessageParser<ReqFinishGuideStep>(() => new ReqFinishGuideStep());
    public static pb::MessageParser<ReqFinishGuideStep> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (GuideIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(GuideId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GuideIdFlag_) {
        // GuideId 12 gives 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GuideId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The last tag 8 wins.
            GuideId = input.ReadInt32();
            GuideIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

}

#endregion
