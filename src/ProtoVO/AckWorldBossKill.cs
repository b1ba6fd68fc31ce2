/*
 * Wraps a single nested PBWorldBossInfo as length-delimited field 1. WriteTo writes tag 10 and
 * then the nested message with its length prefix, so CalculateSize counts the tag plus the nested
 * size and that prefix. MergeFrom reuses an existing BossInfo instance and merges into it.
 * Repeated field-1 records therefore combine rather than replace one another.
 */
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class AckWorldBossKill : pb::IMessage
  {
    public static pb::MessageParser<AckWorldBossKill> Parser { get { return _parser; } }

    public bool BossInfoFlag_;
    private global::ProtoVO.PBWorldBossInfo bossInfo_;
    public global::ProtoVO.PBWorldBossInfo BossInfo {
      get { return bossInfo_; }
      set {
        bossInfo_ = value;
        BossInfoFlag_ = true;
      }
    }

    #region Constructors
    public AckWorldBossKill() {
    }
    #endregion

    private static readonly pb::MessageParser<AckWorldBossKill> _parser = new pb::MessageParser<AckWorldBossKill>(() => new AckWorldBossKill());

    #region Writing/Reading
    public void WriteTo(pb::CodedOutputStream output) {
      if (BossInfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(BossInfo);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BossInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BossInfo);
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
            // A fresh instance is created only when none exists. If one is already present,
            // ReadMessage merges the incoming fields over it, so scalars are overwritten and its
            // kill lists grow.
            if (bossInfo_ == null) {
              BossInfo = new global::ProtoVO.PBWorldBossInfo();
            }
            input.ReadMessage(BossInfo);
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
