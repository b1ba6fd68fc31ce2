/*
 * Encodes and decodes a message of three int32 fields, numbered 1 to 3, using explicit presence
 * flags rather than default-value checks. A setter marks its field present, WriteTo and
 * CalculateSize include only flagged fields, and MergeFrom assigns through the setters. A value of
 * 0 that was set is therefore still written, costing two bytes: the tag plus one varint byte.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO {
  public sealed class PBDragonInfo : pb::IMessage {
    public bool ConfigIdFlag_;
    private int configId_;
    public bool NpcIdFlag_;
    private int npcId_;
    public bool NumFlag_;
    private int num_;

    private static readonly pb::MessageParser<PBDragonInfo> _parser = new pb::MessageParser<PBDragonInfo>(() => new PBDragonInfo());
    public static pb::MessageParser<PBDragonInfo> Parser { get { return _parser; } }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    public int Num {
      get { return num_; }
      set {
        num_ = value;
        NumFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (NpcIdFlag_) {
        // 16 is field 2 with wire type 0 (varint): (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt32(NpcId);
      }
      if (NumFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Num);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (NpcIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      if (NumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }

      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. A repeated tag overwrites the
      // earlier value. Unknown tags, such as 32, are skipped so messages carrying extra fields
      // still parse.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            this.ConfigId = input.ReadInt32();
            break;
          }
          case 16: {
            this.NpcId = input.ReadInt32();
            break;
          }
          case 24: {
            this.Num = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
