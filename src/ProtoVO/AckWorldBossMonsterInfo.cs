/*
 * Reply message carrying two repeated lists of nested messages, encoded and decoded by hand
 * through the Google.Protobuf stream API. Each list has a public flag that marks it for output,
 * and it is set either by reading the list property or by MergeFrom when that list's tag arrives.
 * WriteTo and CalculateSize test the same flags in the same order, so the size they report follows
 * the same choices as what is written.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// //野外BOSS请求野外BOSS相关数据返回
  /// </summary>
  public sealed partial class AckWorldBossMonsterInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckWorldBossMonsterInfo> _parser = new pb::MessageParser<AckWorldBossMonsterInfo>(() => new AckWorldBossMonsterInfo());
    #region Constructors
    public AckWorldBossMonsterInfo() {
    }
    #endregion
    public static pb::MessageParser<AckWorldBossMonsterInfo> Parser { get { return _parser; } }

    public bool InfoFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBWorldBossMonsterInfo> info_ = new pbc::RepeatedField<global::ProtoVO.PBWorldBossMonsterInfo>();
    /// <summary>
    /// 已刷新的BOSS相关数据
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBWorldBossMonsterInfo> Info {
      // Even a read-only access sets the flag; an empty list still writes no bytes, so the flag
      // only matters once entries exist.
      get { InfoFlag_ = true; return info_; }
    }

    public bool RefreshTimeInfoFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBWorldMonsterRefreshTimeInfo> refreshTimeInfo_ = new pbc::RepeatedField<global::ProtoVO.PBWorldMonsterRefreshTimeInfo>();
    /// <summary>
    /// 已刷新的BOSS的重生时间
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBWorldMonsterRefreshTimeInfo> RefreshTimeInfo {
      get { RefreshTimeInfoFlag_ = true; return refreshTimeInfo_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (InfoFlag_) {
        info_.WriteTo(output, _repeated_info_codec);
      }
      if (RefreshTimeInfoFlag_) {
        refreshTimeInfo_.WriteTo(output, _repeated_refreshTimeInfo_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (InfoFlag_) {
        size += info_.CalculateSize(_repeated_info_codec);
      }
      if (RefreshTimeInfoFlag_) {
        size += refreshTimeInfo_.CalculateSize(_repeated_refreshTimeInfo_codec);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this class does not know are skipped, so a message carrying extra fields still
            // parses.
            input.SkipLastField();
            break;
          // 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
          case 10: {
            // Entries are appended, so merging into a message that already holds data adds to it
            // rather than replacing it.
            info_.AddEntriesFrom(input, _repeated_info_codec);
            InfoFlag_ = true;
            break;
          }
          case 18: {
            refreshTimeInfo_.AddEntriesFrom(input, _repeated_refreshTimeInfo_codec);
            RefreshTimeInfoFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// The tags given to these codecs must equal the case labels in MergeFrom, 10 and 18, or
    /// written entries would not be read back.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBWorldBossMonsterInfo> _repeated_info_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBWorldBossMonsterInfo.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.PBWorldMonsterRefreshTimeInfo> _repeated_refreshTimeInfo_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBWorldMonsterRefreshTimeInfo.Parser);
  }

}
