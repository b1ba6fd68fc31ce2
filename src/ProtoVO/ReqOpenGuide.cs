/*
 * Request reporting whether the guide has been opened, as bool field 1. The setter raises the
 * flag. WriteTo then emits tag 8 and the bool, CalculateSize counts 2 bytes, and MergeFrom reads
 * tag 8 and skips others.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 打开引导
  /// </summary>
  public sealed class ReqOpenGuide : pb::IMessage {

    /// <summary> Field number for the "openGuide" field. </summary>
    public const int OpenGuideFieldNumber = 1;
    /// <summary>
    /// Raised by assignment, so an OpenGuide of false is sent as 8, 0 once set.
    /// </summary>
    public bool OpenGuideFlag_;

    private bool openGuide_;
    /// <summary>
    /// 是否打开过引导
    /// </summary>
    public bool OpenGuide {
      get { return openGuide_; }
      set {
        openGuide_ = value;
        OpenGuideFlag_ = true;
      }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<ReqOpenGuide> _parser = new pb::MessageParser<ReqOpenGuide>(() => new ReqOpenGuide());
    public static pb::MessageParser<ReqOpenGuide> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (OpenGuideFlag_) {
        output.WriteRawTag(8);
        output.WriteBool(OpenGuide);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (OpenGuideFlag_) {
        // One tag byte plus one byte for the bool.
        size += 1 + 1;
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
            OpenGuide = input.ReadBool();
            OpenGuideFlag_ = true;
            break;
          }
        }
      }
    }

  }

}

#endregion
