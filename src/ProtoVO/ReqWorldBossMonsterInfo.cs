/*
 * Request message with one int32 field, a boss id under tag 8, which is flagged by its setter. If
 * BossId is never set, WriteTo writes nothing and CalculateSize returns 0, even though the getter
 * still reads 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// //野外BOSS请求野外BOSS相关数据
  /// </summary>
  public sealed partial class ReqWorldBossMonsterInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqWorldBossMonsterInfo> _parser = new pb::MessageParser<ReqWorldBossMonsterInfo>(() => new ReqWorldBossMonsterInfo());
    #region Constructors
    public ReqWorldBossMonsterInfo() {
    }
    #endregion
    public static pb::MessageParser<ReqWorldBossMonsterInfo> Parser { get { return _parser; } }

    public bool BossIdFlag_;
    private int bossId_;
    public int BossId {
      get { return bossId_; }
      set {
        bossId_ = value;
        BossIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (BossIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(BossId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BossIdFlag_) {
        // Example: BossId 1001 needs a two-byte varint, so the message is 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BossId);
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
            // Tag 8 goes through the setter, so the flag is raised and the value is sent again on
            // re-encode.
            BossId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
