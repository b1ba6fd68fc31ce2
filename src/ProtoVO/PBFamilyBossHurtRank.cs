/*
 * Holds one row of a damage ranking: the rank position as field 1, a nested player record as field
 * 2 and the damage as field 3. Setters raise per-field presence flags, and serialization writes
 * and sizes only the flagged fields, in field order.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class PBFamilyBossHurtRank : pb::IMessage {
    private static readonly pb::MessageParser<PBFamilyBossHurtRank> _parser = new pb::MessageParser<PBFamilyBossHurtRank>(() => new PBFamilyBossHurtRank());

    /// <summary>
    /// Field RankFlag_
    /// </summary>
    public bool RankFlag_;
    private int rank_;
    /// <summary>
    ///  排名
    /// </summary>
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
        RankFlag_ = true;
      }
    }

    /// <summary>
    /// Field PlayerFlag_
    /// </summary>
    public bool PlayerFlag_;
    private PBSimplePlayerInfo player_;
    /// <summary>
    ///  玩家
    /// </summary>
    public PBSimplePlayerInfo Player {
      get { return player_; }
      set {
        player_ = value;
        PlayerFlag_ = true;
      }
    }

    /// <summary>
    /// Field HurtFlag_
    /// </summary>
    public bool HurtFlag_;
    private int hurt_;
    /// <summary>
    ///  伤害
    /// </summary>
    public int Hurt {
      get { return hurt_; }
      set {
        hurt_ = value;
        HurtFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RankFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Rank);
      }
      if (PlayerFlag_) {
        // Tag 18 is field 2, length-delimited: 2 << 3 | 2.
        output.WriteRawTag(18);
        output.WriteMessage(Player);
      }
      if (HurtFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Hurt);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RankFlag_) {
        // A rank from 1 to 127 fits in one varint byte, so the field costs 2 bytes with its tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (PlayerFlag_) {
        // The nested size is the player's CalculateSize plus its varint length prefix: a 20-byte
        // player adds 1 + 1 + 20 = 22.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Player);
      }
      if (HurtFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hurt);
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
            Rank = input.ReadInt32();
            RankFlag_ = true;
            break;
          }
          case 18: {
            // Reuses an existing player, so a second field-2 record merges into the first instead
            // of replacing it.
            if (player_ == null) {
              player_ = new PBSimplePlayerInfo();
            }
            input.ReadMessage(player_);
            PlayerFlag_ = true;
            break;
          }
          case 24: {
            Hurt = input.ReadInt32();
            HurtFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<PBFamilyBossHurtRank> Parser {
      get { return _parser; }
    }
  }
}
