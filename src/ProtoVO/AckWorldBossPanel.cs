/*
 * Carries a list of PBWorldBossInfo messages as repeated field 1. Each element is encoded with tag
 * 10 through a shared static codec built from PBWorldBossInfo.Parser. The list is readonly and is
 * reached only through the BossInfo getter, which raises BossInfoFlag_. WriteTo and CalculateSize
 * both delegate to the RepeatedField with that same codec, so the computed size matches the bytes
 * written.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class AckWorldBossPanel : pb::IMessage
  {
    public static pb::MessageParser<AckWorldBossPanel> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<global::ProtoVO.PBWorldBossInfo> bossInfo_ = new pbc::RepeatedField<global::ProtoVO.PBWorldBossInfo>();
    public bool BossInfoFlag_;
    public pbc::RepeatedField<global::ProtoVO.PBWorldBossInfo> BossInfo {
      // Any access to this getter marks the field present, even a plain read that adds nothing.
      get { BossInfoFlag_ = true; return bossInfo_; }
    }

    #region Constructors
    public AckWorldBossPanel() {
    }
    #endregion

    private static readonly pb::MessageParser<AckWorldBossPanel> _parser = new pb::MessageParser<AckWorldBossPanel>(() => new AckWorldBossPanel());
    private static readonly pb::FieldCodec<global::ProtoVO.PBWorldBossInfo> _repeated_bossInfo_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBWorldBossInfo.Parser);

    #region Writing/Reading
    public void WriteTo(pb::CodedOutputStream output) {
      if (BossInfoFlag_) {
        bossInfo_.WriteTo(output, _repeated_bossInfo_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BossInfoFlag_) {
        size += bossInfo_.CalculateSize(_repeated_bossInfo_codec);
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
            // Each tag-10 record appends one parsed element and keeps the entries from earlier
            // merges, so merging the same bytes twice doubles the list.
            bossInfo_.AddEntriesFrom(input, _repeated_bossInfo_codec);
            BossInfoFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

}
#endregion Designer generated code
