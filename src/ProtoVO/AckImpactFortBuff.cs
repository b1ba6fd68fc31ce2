/*
 * Holds a list of int32 values as protobuf field 1, written packed under tag 10. Reading the Buffs
 * property raises BuffsFlag_, even when the caller only inspects the list. WriteTo and
 * CalculateSize include the list only while that flag is raised.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志选择buff
  /// </summary>
    public sealed class AckImpactFortBuff : pb::IMessage {
    private static readonly pb::MessageParser<AckImpactFortBuff> _parser = new pb::MessageParser<AckImpactFortBuff>(() => new AckImpactFortBuff());
    public static pb::MessageParser<AckImpactFortBuff> Parser { get { return _parser; } }

    public AckImpactFortBuff() {
    }

    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type, so the whole list goes out as one
    /// packed block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_buffs_codec
        = pb::FieldCodec.ForInt32(10);

    public pbc::RepeatedField<int> Buffs {
      get {
        BuffsFlag_ = true;
        return buffs_;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (BuffsFlag_) {
        buffs_.WriteTo(output, _repeated_buffs_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BuffsFlag_) {
        size += buffs_.CalculateSize(_repeated_buffs_codec);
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
          case 10:
          // Accepts both the packed form (tag 10) and single unpacked values (tag 8). Entries are
          // appended, so merging the same input twice doubles the list.
          case 8: {
            buffs_.AddEntriesFrom(input, _repeated_buffs_codec);
            BuffsFlag_ = true;
            break;
          }
        }
      }
    }

    private readonly pbc::RepeatedField<int> buffs_ = new pbc::RepeatedField<int>();
    public bool BuffsFlag_;
  }
}
