/*
 * Message pairing an npc id (field 1, int32) with a next refresh time (field 2, int64), used as
 * list entries in AckWorldBossMonsterInfo. Each setter sets a flag for its field, and only flagged
 * fields are written and counted.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// //野外BOSS重生时间
  /// </summary>
  public sealed partial class PBWorldMonsterRefreshTimeInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBWorldMonsterRefreshTimeInfo> _parser = new pb::MessageParser<PBWorldMonsterRefreshTimeInfo>(() => new PBWorldMonsterRefreshTimeInfo());
    #region Constructors
    public PBWorldMonsterRefreshTimeInfo() {
    }
    #endregion
    public static pb::MessageParser<PBWorldMonsterRefreshTimeInfo> Parser { get { return _parser; } }

    public bool NpcIdFlag_;
    private int npcId_;
    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    public bool NextRefreshTimeFlag_;
    private long nextRefreshTime_;
    public long NextRefreshTime {
      get { return nextRefreshTime_; }
      set {
        nextRefreshTime_ = value;
        NextRefreshTimeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(NpcId);
      }
      if (NextRefreshTimeFlag_) {
        output.WriteRawTag(16);
        // Written as an int64 varint, so the full 64-bit range round-trips.
        output.WriteInt64(NextRefreshTime);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (NpcIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      if (NextRefreshTimeFlag_) {
        // Example: NpcId 5 and NextRefreshTime 1000 take 2 + 3 = 5 bytes, since 1000 needs a
        // two-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextRefreshTime);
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
            NpcId = input.ReadInt32();
            break;
          }
          case 16: {
            // Decoded through the setter, so the flag is set and the value is written again on
            // re-encode.
            NextRefreshTime = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

}
