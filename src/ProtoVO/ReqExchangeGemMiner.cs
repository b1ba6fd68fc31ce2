/*
 * Request with two int32 fields: ConfigId (field 1, tag 8) and Num (field 2, tag 16). Each is sent
 * only when its setter or MergeFrom has flagged it. WriteTo emits them in field order, and
 * CalculateSize counts the same bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class ReqExchangeGemMiner : pb::IMessage {
    private static readonly pb::MessageParser<ReqExchangeGemMiner> _parser = new pb::MessageParser<ReqExchangeGemMiner>(() => new ReqExchangeGemMiner());

    public static pb::MessageParser<ReqExchangeGemMiner> Parser { get { return _parser; } }

    /// <summary>
    /// Raised by the ConfigId setter. While false, ConfigId is left out of both WriteTo and
    /// CalculateSize.
    /// </summary>
    public bool ConfigIdFlag_ = false;
    private int configId_;

    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool NumFlag_ = false;
    private int num_;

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
      if (NumFlag_) {
        // Tag 16 is field 2 as a varint.
        output.WriteRawTag(16);
        output.WriteInt32(Num);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (NumFlag_) {
        // For example, ConfigId 5 and Num 200 give (1 + 1) + (1 + 2) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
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
          // Fields may arrive in any order. Each tag is handled on its own, and a repeated tag
          // overwrites the earlier value.
          case 8: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
          case 16: {
            Num = input.ReadInt32();
            NumFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
