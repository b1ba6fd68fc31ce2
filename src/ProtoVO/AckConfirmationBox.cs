/*
 * Serializes and parses a three-field protobuf message (an int32, a string and an int64) by hand
 * against Google.Protobuf's coded streams. Each property setter records a public presence flag,
 * and WriteTo and CalculateSize consult only those flags. A field therefore goes on the wire
 * exactly when it was assigned or read from input, even if its value is zero or empty. MergeFrom
 * routes decoded values back through the same setters, which is what sets the flags on parsed
 * instances.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class AckConfirmationBox : pb::IMessage {
    /// <summary>
    /// Presence flag for ConfigId. It is public, so a caller can reset it to false to leave the
    /// field out of the next WriteTo and CalculateSize without touching the stored value.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public bool ParamFlag_;
    private string param_ = "";
    public bool NpcUidFlag_;
    private long npcUid_;

    private static readonly pb::MessageParser<AckConfirmationBox> _parser = new pb::MessageParser<AckConfirmationBox>(() => new AckConfirmationBox());
    public static pb::MessageParser<AckConfirmationBox> Parser { get { return _parser; } }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public string Param {
      get { return param_; }
      set {
        param_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ParamFlag_ = true;
      }
    }

    public long NpcUid {
      get { return npcUid_; }
      set {
        npcUid_ = value;
        NpcUidFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (ParamFlag_) {
        output.WriteRawTag(18);
        output.WriteString(Param);
      }
      if (NpcUidFlag_) {
        output.WriteRawTag(24);
        output.WriteInt64(NpcUid);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (ParamFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Param);
      }
      if (NpcUidFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NpcUid);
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
            this.ConfigId = input.ReadInt32();
            break;
          }
          case 18: {
            this.Param = input.ReadString();
            break;
          }
          case 24: {
            this.NpcUid = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}
