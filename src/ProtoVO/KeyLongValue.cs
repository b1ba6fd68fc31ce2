/*
 * Encodes one pair of an int32 key as field 1 and an int64 value as field 2. Each half has its own
 * presence flag, raised by its setter. Only flagged halves are written or counted. A pair decoded
 * from input that carries only one of the fields keeps the other at 0 with its flag still false.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// key:long
  /// </summary>
  public sealed class KeyLongValue : pb::IMessage  {
    private static readonly pb::MessageParser<KeyLongValue> _parser = new pb::MessageParser<KeyLongValue>(() => new KeyLongValue());

    public static pb::MessageParser<KeyLongValue> Parser { get { return _parser; } }

    /// <summary>
    /// 字典key
    /// </summary>
    public bool KeyFlag_;
    private int key_;
    public int Key {
      get { return key_; }
      set {
        key_ = value;
        KeyFlag_ = true;
      }
    }

    /// <summary>
    /// 属性值
    /// </summary>
    public bool ValueFlag_;
    private long value_;
    public long Value {
      get { return value_; }
      set {
        value_ = value;
        ValueFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if(KeyFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Key);
      }
      if(ValueFlag_) {
        output.WriteRawTag(16);
        // Tag 16 is field 2 as a varint (2 * 8 + 0). The long is written as a plain int64 varint.
        output.WriteInt64(Value);
      }
    }
    public int CalculateSize() {
      int ret = 0;
      if(KeyFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Key);
      }
      if(ValueFlag_) {
        // For example, Value = 300 needs a 2-byte varint, so this adds 1 + 2 = 3. A negative value
        // takes 10 bytes.
        ret += 1 + pb::CodedOutputStream.ComputeInt64Size(Value);
      }
      return ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped, and their content is not retained.
            input.SkipLastField();
            break;
          case 8: {
            Key = input.ReadInt32();
            KeyFlag_ = true;
            break;
          }
          case 16: {
            Value = input.ReadInt64();
            ValueFlag_ = true;
            break;
          }
        }
      }
    }
  }

}

#endregion
