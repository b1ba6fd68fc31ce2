/*
 * Describes one entry as protobuf fields 1 to 6: an int ConfigId, a bool Killed, a list of
 * PBKillBossInfo messages, an int State, a bool Unlocked and an int UnlockTime. AckWorldBossPanel
 * uses it as its list element type and AckWorldBossKill as its nested message; both parse it
 * through Parser and size it through CalculateSize. Each field has a public flag, raised by its
 * setter or, for the list, by its getter. WriteTo and CalculateSize walk the same six flags in
 * field order, and MergeFrom overwrites scalars while appending kill records.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class PBWorldBossInfo : pb::IMessage
  {
    public static pb::MessageParser<PBWorldBossInfo> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool KilledFlag_;
    private bool killed_;
    public bool Killed {
      get { return killed_; }
      set {
        killed_ = value;
        KilledFlag_ = true;
      }
    }

    /// <summary>
    /// A readonly list that callers fill through KillInfo, whose getter also raises KillInfoFlag_.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBKillBossInfo> killInfo_ = new pbc::RepeatedField<global::ProtoVO.PBKillBossInfo>();
    public bool KillInfoFlag_;
    public pbc::RepeatedField<global::ProtoVO.PBKillBossInfo> KillInfo {
      get { KillInfoFlag_ = true; return killInfo_; }
    }

    public bool StateFlag_;
    private int state_;
    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    public bool UnlockedFlag_;
    private bool unlocked_;
    public bool Unlocked {
      get { return unlocked_; }
      set {
        unlocked_ = value;
        UnlockedFlag_ = true;
      }
    }

    public bool UnlockTimeFlag_;
    private int unlockTime_;
    public int UnlockTime {
      get { return unlockTime_; }
      set {
        unlockTime_ = value;
        UnlockTimeFlag_ = true;
      }
    }

    #region Constructors
    public PBWorldBossInfo() {
    }
    #endregion

    private static readonly pb::MessageParser<PBWorldBossInfo> _parser = new pb::MessageParser<PBWorldBossInfo>(() => new PBWorldBossInfo());
    /// <summary>
    /// 26 is field 3, length-delimited, so each kill record is written as a tag, a length, then the
    /// PBKillBossInfo body.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBKillBossInfo> _repeated_killInfo_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBKillBossInfo.Parser);

    #region Writing/Reading
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (KilledFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(Killed);
      }
      if (KillInfoFlag_) {
        killInfo_.WriteTo(output, _repeated_killInfo_codec);
      }
      if (StateFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(State);
      }
      if (UnlockedFlag_) {
        output.WriteRawTag(40);
        output.WriteBool(Unlocked);
      }
      if (UnlockTimeFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(UnlockTime);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (KilledFlag_) {
        // A bool always takes one tag byte and one value byte, whether true or false.
        size += 1 + 1;
      }
      if (KillInfoFlag_) {
        // Each kill record adds its tag, its varint length and its own CalculateSize, so a record
        // of 4 bytes contributes 1+1+4 = 6.
        size += killInfo_.CalculateSize(_repeated_killInfo_codec);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (UnlockedFlag_) {
        size += 1 + 1;
      }
      if (UnlockTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UnlockTime);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0. That happens at the end of input, or at the limit a
      // parent ReadMessage sets for this nested message.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ConfigId = input.ReadInt32();
            break;
          }
          case 16: {
            Killed = input.ReadBool();
            break;
          }
          case 26: {
            killInfo_.AddEntriesFrom(input, _repeated_killInfo_codec);
            KillInfoFlag_ = true;
            break;
          }
          case 32: {
            State = input.ReadInt32();
            break;
          }
          case 40: {
            Unlocked = input.ReadBool();
            break;
          }
          case 48: {
            UnlockTime = input.ReadInt32();
            // Tag 48 is field 6 as a varint.
            break;
          }
        }
      }
    }
    #endregion
  }
}
#endregion Designer generated code
