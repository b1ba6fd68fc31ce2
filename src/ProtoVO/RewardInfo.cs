/*
 * Holds six optional int32 values for a reward entry. ConfigId and Count are protobuf fields 1 and
 * 2, and NumFrom, NumTo, Type and Binding are fields 10 to 13. Each setter raises its flag, and
 * WriteTo and CalculateSize handle only flagged fields, in field-number order. MergeFrom assigns
 * through the setters, so decoded fields become flagged, while tags for fields 3 to 9 or any other
 * number are skipped.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class RewardInfo : pb::IMessage {
    private static readonly pb::MessageParser<RewardInfo> _parser = new pb::MessageParser<RewardInfo>(() => new RewardInfo());
    public static pb::MessageParser<RewardInfo> Parser { get { return _parser; } }
    /// <summary>
    /// This public flag can be set false to drop ConfigId from output while its value stays.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }
    public bool CountFlag_;
    private int count_;
    public int Count {
      get { return count_; }
      set {
        count_ = value;
        CountFlag_ = true;
      }
    }
    public bool NumFromFlag_;
    private int numFrom_;
    public int NumFrom {
      get { return numFrom_; }
      set {
        numFrom_ = value;
        NumFromFlag_ = true;
      }
    }
    public bool NumToFlag_;
    private int numTo_;
    public int NumTo {
      get { return numTo_; }
      set {
        numTo_ = value;
        NumToFlag_ = true;
      }
    }
    public bool TypeFlag_;
    private int type_;
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }
    public bool BindingFlag_;
    private int binding_;
    public int Binding {
      get { return binding_; }
      set {
        binding_ = value;
        BindingFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (CountFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
      if (NumFromFlag_) {
        // Tag 80 is 10 << 3 with the varint wire type. Field numbers up to 15 still fit in one tag
        // byte.
        output.WriteRawTag(80);
        output.WriteInt32(NumFrom);
      }
      if (NumToFlag_) {
        output.WriteRawTag(88);
        output.WriteInt32(NumTo);
      }
      if (TypeFlag_) {
        output.WriteRawTag(96);
        output.WriteInt32(Type);
      }
      if (BindingFlag_) {
        output.WriteRawTag(104);
        output.WriteInt32(Binding);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (CountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (NumFromFlag_) {
        // The leading 1 holds only while field numbers stay at 15 or below. Field 16 would need a
        // two-byte tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NumFrom);
      }
      if (NumToFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NumTo);
      }
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (BindingFlag_) {
        // For example, Binding = 200 needs a two-byte varint, so this field adds 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Binding);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields numbered 3 to 9, and known numbers arriving with another wire type, land here
            // and are dropped.
            input.SkipLastField();
            break;
          case 8: {
            ConfigId = input.ReadInt32();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            break;
          }
          // These case labels must match the raw tags in WriteTo. If one differs, that field is
          // skipped on read instead of restored.
          case 80: {
            NumFrom = input.ReadInt32();
            break;
          }
          case 88: {
            NumTo = input.ReadInt32();
            break;
          }
          case 96: {
            Type = input.ReadInt32();
            break;
          }
          case 104: {
            Binding = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
