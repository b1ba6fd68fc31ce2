/*
 * Reports completed guide step ids as a packed int list, plus a bool for whether the guide has
 * been opened, as protobuf fields 1 and 2. Presence flags, raised by the setter, the list getter
 * and MergeFrom, decide which fields WriteTo and CalculateSize include.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 返回新手引导步骤
  /// </summary>
  public sealed class AckGuideStepList : pb::IMessage {

    /// <summary> Field number for the "guideList" field. </summary>
    public const int GuideListFieldNumber = 1;
    /// <summary>
    /// Raised by reading GuideList or by parsing tag 8 or 10.
    /// </summary>
    public bool GuideListFlag_;

    private readonly pbc::RepeatedField<int> guideList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// 已经完成的guide
    /// </summary>
    public pbc::RepeatedField<int> GuideList {
      get { GuideListFlag_ = true;
      return guideList_; }
    }

    /// <summary> Field number for the "isOpenGuide" field. </summary>
    public const int IsOpenGuideFieldNumber = 2;
    public bool IsOpenGuideFlag_;

    private bool isOpenGuide_;
    /// <summary>
    /// 是否打开过引导
    /// </summary>
    public bool IsOpenGuide {
      get { return isOpenGuide_; }
      set {
        isOpenGuide_ = value;
        IsOpenGuideFlag_ = true;
      }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<AckGuideStepList> _parser = new pb::MessageParser<AckGuideStepList>(() => new AckGuideStepList());
    public static pb::MessageParser<AckGuideStepList> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (GuideListFlag_) {
        // Packed form is tag 10, the byte length, then the varints. Ids 1, 2, 300 give 10, 4, 1,
        // 2, 172, 2.
        guideList_.WriteTo(output, _repeated_guideList_codec);
      }
      if (IsOpenGuideFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(IsOpenGuide);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GuideListFlag_) {
        size += guideList_.CalculateSize(_repeated_guideList_codec);
      }
      if (IsOpenGuideFlag_) {
        // A bool is one tag byte plus one varint byte, whatever its value.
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
          // Accepts packed (10) and single unpacked (8) entries, appending either way.
          case 10:
          case 8: {
            guideList_.AddEntriesFrom(input, _repeated_guideList_codec);
            GuideListFlag_ = true;
            break;
          }
          case 16: {
            // The last tag 16 wins.
            IsOpenGuide = input.ReadBool();
            IsOpenGuideFlag_ = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Tag 10 makes the list serialize packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_guideList_codec
        = pb::FieldCodec.ForInt32(10);
  }

}

#endregion
