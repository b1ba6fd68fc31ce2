/*
 * Sends one int32 ConfigId as protobuf field 1 (tag 8). ConfigIdFlag_ records whether it was set:
 * the setter and MergeFrom raise it, and WriteTo and CalculateSize emit the field only while it is
 * raised. An unset message is therefore empty, while a ConfigId of 0 still writes two bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志挑战关卡
  /// </summary>
    public sealed class ReqImpactFortFirst : pb::IMessage {
    private static readonly pb::MessageParser<ReqImpactFortFirst> _parser = new pb::MessageParser<ReqImpactFortFirst>(() => new ReqImpactFortFirst());
    public static pb::MessageParser<ReqImpactFortFirst> Parser { get { return _parser; } }

    public ReqImpactFortFirst() {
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
      if (ConfigIdFlag_) {
        // The size is one tag byte plus the varint; ConfigId 1001 gives 1 + 2 = 3 bytes.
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
