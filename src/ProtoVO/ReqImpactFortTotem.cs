/*
 * Sends one int32 ConfigId as protobuf field 1 with varint encoding. A public ConfigIdFlag_
 * separates presence from value. Assigning ConfigId, directly or through MergeFrom, raises the
 * flag, and WriteTo and CalculateSize include the field only while it is raised.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志选择图腾
  /// </summary>
    public sealed class ReqImpactFortTotem : pb::IMessage {
    private static readonly pb::MessageParser<ReqImpactFortTotem> _parser = new pb::MessageParser<ReqImpactFortTotem>(() => new ReqImpactFortTotem());
    public static pb::MessageParser<ReqImpactFortTotem> Parser { get { return _parser; } }

    public ReqImpactFortTotem() {
    }

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // This stays in step with WriteTo: a tag byte plus the varint, so ConfigId 50 gives 1 + 1 =
      // 2 bytes and a negative value gives 1 + 10 = 11.
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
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
            ConfigId = input.ReadInt32();
            break;
          }
        }
      }
    }

    public bool ConfigIdFlag_;
    
    private int configId_;
  }
}
