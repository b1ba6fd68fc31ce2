/*
 * Encodes one attribute as two int32 varints, the key in field 1 and the value in field 2, each
 * gated by a presence flag. Setting a property raises its flag, and MergeFrom raises flags for
 * fields it reads. A later occurrence of the same tag overwrites the earlier value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// 属性（属性键，属性值，可强转为tuple）
  /// </summary>
  public sealed class KeyValueMap : pb::IMessage  {
    private static readonly pb::MessageParser<KeyValueMap> _parser = new pb::MessageParser<KeyValueMap>(() => new KeyValueMap());

    public static pb::MessageParser<KeyValueMap> Parser { get { return _parser; } }

    /// <summary>
    /// 属性键
    /// </summary>
    public bool AttrKeyFlag_;
    private int attrKey_;
    public int AttrKey {
      get { return attrKey_; }
      set {
        attrKey_ = value;
        AttrKeyFlag_ = true;
      }
    }

    /// <summary>
    /// 属性值
    /// </summary>
    public bool AttrValueFlag_;
    private int attrValue_;
    public int AttrValue {
      get { return attrValue_; }
      set {
        attrValue_ = value;
        AttrValueFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if(AttrKeyFlag_) {
        output.WriteRawTag(8);
        // With AttrKey = 7 and AttrValue = 150, the output is 08 07 10 96 01. That is 2 bytes for
        // the key plus 3 for the value, matching CalculateSize's 5.
        output.WriteInt32(AttrKey);
      }
      if(AttrValueFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(AttrValue);
      }
    }
    public int CalculateSize() {
      int ret = 0;
      if(AttrKeyFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrKey);
      }
      if(AttrValueFlag_) {
        // The leading 1 is the one-byte tag. Negative values cost 10 varint bytes.
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrValue);
      }
      return ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags other than 8 and 16 are skipped and discarded.
            input.SkipLastField();
            break;
          case 8: {
            AttrKey = input.ReadInt32();
            AttrKeyFlag_ = true;
            break;
          }
          case 16: {
            AttrValue = input.ReadInt32();
            AttrValueFlag_ = true;
            break;
          }
        }
      }
    }
  }

}

#endregion
