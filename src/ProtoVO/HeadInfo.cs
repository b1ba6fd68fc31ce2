/*
 * Describes a head appearance with two int32 values (Kind, Ani) and four strings (Mouth, Nose,
 * Eye, Icon), encoded as protobuf fields 1 to 6. Every setter raises its own flag, and only
 * flagged fields are written or sized, so setting a string to empty still sends a zero-length
 * field. The string setters reject null through ProtoPreconditions.CheckNotNull. MergeFrom assigns
 * through those setters, so decoded fields are flagged the same way as hand-set ones.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class HeadInfo : pb::IMessage {
    private static readonly pb::MessageParser<HeadInfo> _parser = new pb::MessageParser<HeadInfo>(() => new HeadInfo());
    public static pb::MessageParser<HeadInfo> Parser { get { return _parser; } }
    public bool KindFlag_;
    private int kind_;
    public int Kind {
      get { return kind_; }
      set {
        kind_ = value;
        KindFlag_ = true;
      }
    }
    public bool AniFlag_;
    private int ani_;
    public int Ani {
      get { return ani_; }
      set {
        ani_ = value;
        AniFlag_ = true;
      }
    }
    public bool MouthFlag_;
    /// <summary>
    /// The string starts empty rather than null, so reading an unset string never yields null.
    /// </summary>
    private string mouth_ = "";
    public string Mouth {
      get { return mouth_; }
      set {
        // A null value throws ArgumentNullException before the assignment and flag lines run. The
        // previous value and flag are left unchanged.
        mouth_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        MouthFlag_ = true;
      }
    }
    public bool NoseFlag_;
    private string nose_ = "";
    public string Nose {
      get { return nose_; }
      set {
        nose_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NoseFlag_ = true;
      }
    }
    public bool EyeFlag_;
    private string eye_ = "";
    public string Eye {
      get { return eye_; }
      set {
        eye_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        EyeFlag_ = true;
      }
    }
    public bool IconFlag_;
    private string icon_ = "";
    public string Icon {
      get { return icon_; }
      set {
        icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        IconFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (KindFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Kind);
      }
      if (AniFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Ani);
      }
      if (MouthFlag_) {
        // Tag 26 is field 3 with the length-delimited wire type. WriteString emits a length varint
        // followed by the UTF-8 bytes.
        output.WriteRawTag(26);
        output.WriteString(Mouth);
      }
      if (NoseFlag_) {
        output.WriteRawTag(34);
        output.WriteString(Nose);
      }
      if (EyeFlag_) {
        output.WriteRawTag(42);
        output.WriteString(Eye);
      }
      if (IconFlag_) {
        // Icon is field 6, so its tag is 6 << 3 | 2 = 50.
        output.WriteRawTag(50);
        output.WriteString(Icon);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (KindFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Kind);
      }
      if (AniFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ani);
      }
      if (MouthFlag_) {
        // ComputeStringSize covers the length prefix and the UTF-8 bytes. For Mouth = "ab" that is
        // 1 + 2 = 3, so with the tag byte the field adds 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Mouth);
      }
      if (NoseFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Nose);
      }
      if (EyeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Eye);
      }
      if (IconFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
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
            Kind = input.ReadInt32();
            break;
          }
          case 16: {
            Ani = input.ReadInt32();
            break;
          }
          case 26: {
            // A later duplicate tag 26 overwrites the earlier string, so the last value on the
            // wire wins.
            Mouth = input.ReadString();
            break;
          }
          case 34: {
            Nose = input.ReadString();
            break;
          }
          case 42: {
            Eye = input.ReadString();
            break;
          }
          case 50: {
            Icon = input.ReadString();
            break;
          }
        }
      }
    }

  }

}
