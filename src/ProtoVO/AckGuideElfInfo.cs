/*
 * Two message types for guide-elf status. AckGuideElfInfo wraps a list of PBGuideElfInfo entries,
 * each pairing an int type with an int count. The outer message writes each entry as a
 * length-delimited field 1 record, and the entry's own WriteTo, CalculateSize and MergeFrom run
 * inside that record when the codec serializes or parses it. Both types track presence with public
 * flags, raised by setters, the list getter or parsing, and emit only flagged fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages

namespace ProtoVO {
  /// <summary>
  /// 返回导航精灵
  /// </summary>
  public sealed class AckGuideElfInfo : pb::IMessage {

    /// <summary> Field number for the "guildElfInfo" field. </summary>
    public const int GuildElfInfoFieldNumber = 1;
    /// <summary>
    /// Raised by the getter or by tag 10, even when no entries follow.
    /// </summary>
    public bool GuildElfInfoFlag_;

    private readonly pbc::RepeatedField<global::ProtoVO.PBGuideElfInfo> guildElfInfo_ = new pbc::RepeatedField<global::ProtoVO.PBGuideElfInfo>();
    /// <summary>
    /// 导航精灵触发各条件状态
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBGuideElfInfo> GuildElfInfo {
      get { GuildElfInfoFlag_ = true;
      return guildElfInfo_; }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<AckGuideElfInfo> _parser = new pb::MessageParser<AckGuideElfInfo>(() => new AckGuideElfInfo());
    public static pb::MessageParser<AckGuideElfInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (GuildElfInfoFlag_) {
        // The codec writes tag 10, then each entry's CalculateSize result as its length, then that
        // entry's WriteTo output.
        guildElfInfo_.WriteTo(output, _repeated_guildElfInfo_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (GuildElfInfoFlag_) {
        // Sums, for each entry, one tag byte plus the length prefix plus the entry size.
        size += guildElfInfo_.CalculateSize(_repeated_guildElfInfo_codec);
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
          case 10: {
            // Each tag 10 parses one entry through PBGuideElfInfo.Parser and appends it.
            guildElfInfo_.AddEntriesFrom(input, _repeated_guildElfInfo_codec);
            GuildElfInfoFlag_ = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Field 1, length-delimited. It uses PBGuideElfInfo.Parser to build entries.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBGuideElfInfo> _repeated_guildElfInfo_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBGuideElfInfo.Parser);
  }

  /// <summary>
  /// 导航精灵触发各条件状态
  /// </summary>
  public sealed class PBGuideElfInfo : pb::IMessage {

    /// <summary> Field number for the "type" field. </summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Raised by the Type setter or tag 8. An entry whose Type was never set leaves it out.
    /// </summary>
    public bool TypeFlag_;

    private int type_;
    /// <summary>
    /// 类型
    /// </summary>
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    /// <summary> Field number for the "count" field. </summary>
    public const int CountFieldNumber = 2;
    public bool CountFlag_;

    private int count_;
    /// <summary>
    /// 当前完成度
    /// </summary>
    public int Count {
      get { return count_; }
      set {
        count_ = value;
        CountFlag_ = true;
      }
    }

    /// <summary>
    /// Parser to use for de-serializing messages.
    /// </summary>
    private static readonly pb::MessageParser<PBGuideElfInfo> _parser = new pb::MessageParser<PBGuideElfInfo>(() => new PBGuideElfInfo());
    public static pb::MessageParser<PBGuideElfInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        // Tag 8 = (1 << 3) | 0, a varint.
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (CountFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        // For Type 1 and Count 5 the entry is 8, 1, 16, 5, four bytes in all.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (CountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields inside an entry are skipped, and parsing of the entry continues.
            input.SkipLastField();
            break;
          case 8: {
            // The last occurrence of tag 8 wins.
            Type = input.ReadInt32();
            TypeFlag_ = true;
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            CountFlag_ = true;
            break;
          }
        }
      }
    }

  }

}

#endregion
