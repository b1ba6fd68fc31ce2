/*
 * Request message with three int32 fields, a type, a belong value and an attribute id, numbered 1
 * to 3. A value becomes part of the encoding only when it is set through its setter, which raises
 * that field's flag. WriteTo and CalculateSize test the same flags in the same order. The three
 * fields share their names with Type in PBYahooPowerInfo, Belong in PBPowerInfo and AttrId in
 * PBBasePowerInfo.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// //万国觉醒升级请求
  /// </summary>
  public sealed partial class ReqUpYahooPowerLv : pb::IMessage {
    private static readonly pb::MessageParser<ReqUpYahooPowerLv> _parser = new pb::MessageParser<ReqUpYahooPowerLv>(() => new ReqUpYahooPowerLv());
    #region Constructors
    public ReqUpYahooPowerLv() {
    }
    #endregion
    public static pb::MessageParser<ReqUpYahooPowerLv> Parser { get { return _parser; } }

    public bool TypeFlag_;
    private int type_;
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    /// <summary>
    /// 归属
    /// </summary>
    public bool BelongFlag_;
    private int belong_;
    public int Belong {
      get { return belong_; }
      set {
        belong_ = value;
        BelongFlag_ = true;
      }
    }

    public bool AttrIdFlag_;
    private int attrId_;
    public int AttrId {
      get { return attrId_; }
      set {
        attrId_ = value;
        AttrIdFlag_ = true;
      }
    }

    /// <summary>
    /// An instance on which no setter was called writes nothing and sizes to 0.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (BelongFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Belong);
      }
      if (AttrIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(AttrId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (BelongFlag_) {
        // Example: Type 1, Belong 2 and AttrId 300 give 2 + 2 + 3 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Belong);
      }
      if (AttrIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrId);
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
            Type = input.ReadInt32();
            break;
          }
          case 16: {
            // Tag 16 is field 2 with wire type 0; if it repeats, the last occurrence wins.
            Belong = input.ReadInt32();
            break;
          }
          case 24: {
            AttrId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
