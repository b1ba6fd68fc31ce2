/*
 * Message describing one boss entry with six int32 fields: a map id, a level, a count, an npc id,
 * a boss id and a jump map, numbered 1 to 6. Each setter raises a flag. WriteTo and CalculateSize
 * emit only flagged fields, in field-number order. MergeFrom decodes through the setters, so
 * received fields are flagged as well. Instances arrive as entries of the list in
 * AckWorldBossMonsterInfo.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// //野外BOSS信息
  /// </summary>
  public sealed partial class PBWorldBossMonsterInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBWorldBossMonsterInfo> _parser = new pb::MessageParser<PBWorldBossMonsterInfo>(() => new PBWorldBossMonsterInfo());
    #region Constructors
    public PBWorldBossMonsterInfo() {
    }
    #endregion
    public static pb::MessageParser<PBWorldBossMonsterInfo> Parser { get { return _parser; } }

    public bool MapIdFlag_;
    private int mapId_;
    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
        MapIdFlag_ = true;
      }
    }

    public bool LvFlag_;
    private int lv_;
    public int Lv {
      get { return lv_; }
      set {
        lv_ = value;
        LvFlag_ = true;
      }
    }

    public bool NumFlag_;
    private int num_;
    public int Num {
      get { return num_; }
      set {
        num_ = value;
        NumFlag_ = true;
      }
    }

    public bool NpcIdFlag_;
    private int npcId_;
    public int NpcId {
      get { return npcId_; }
      set {
        npcId_ = value;
        NpcIdFlag_ = true;
      }
    }

    public bool BossIdFlag_;
    private int bossId_;
    public int BossId {
      get { return bossId_; }
      set {
        bossId_ = value;
        BossIdFlag_ = true;
      }
    }

    public bool JumpMapFlag_;
    private int jumpMap_;
    public int JumpMap {
      get { return jumpMap_; }
      set {
        jumpMap_ = value;
        JumpMapFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 8 to 48 are field numbers 1 to 6 shifted left by three, with wire type 0.
      if (MapIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(MapId);
      }
      if (LvFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Lv);
      }
      if (NumFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Num);
      }
      if (NpcIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(NpcId);
      }
      if (BossIdFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(BossId);
      }
      if (JumpMapFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(JumpMap);
      }
    }

    public int CalculateSize() {
      // With all six fields set to values under 128, each field costs one tag byte and one value
      // byte, 12 bytes in all.
      int size = 0;
      if (MapIdFlag_) {
        // A negative int32 is sign-extended to a 10-byte varint, so that field costs 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
      }
      if (LvFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lv);
      }
      if (NumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }
      if (NpcIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      if (BossIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BossId);
      }
      if (JumpMapFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JumpMap);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading stops when ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so extra fields from the sender are ignored instead of
            // causing a failure.
            input.SkipLastField();
            break;
          case 8: {
            MapId = input.ReadInt32();
            break;
          }
          case 16: {
            Lv = input.ReadInt32();
            break;
          }
          case 24: {
            Num = input.ReadInt32();
            break;
          }
          case 32: {
            NpcId = input.ReadInt32();
            break;
          }
          case 40: {
            BossId = input.ReadInt32();
            break;
          }
          // Tag 48 is field 6; a repeated occurrence overwrites the earlier value.
          case 48: {
            JumpMap = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
