/*
 * Holds an int KillTime (field 1) and a list of PBSimplePlayerInfo messages (field 2) with
 * hand-written protobuf encoding. PBWorldBossInfo nests it through its repeated kill-info codec.
 * Presence flags, raised by the setter and by the list getter, decide what WriteTo and
 * CalculateSize include. Both methods check the flags identically, so the size used for the
 * enclosing length prefix matches the bytes written.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class PBKillBossInfo : pb::IMessage
  {
    public static pb::MessageParser<PBKillBossInfo> Parser { get { return _parser; } }

    public bool KillTimeFlag_;
    private int killTime_;
    public int KillTime {
      get { return killTime_; }
      set {
        killTime_ = value;
        KillTimeFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> killers_ = new pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo>();
    public bool KillersFlag_;
    public pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> Killers {
      get { KillersFlag_ = true; return killers_; }
    }

    #region Constructors
    public PBKillBossInfo() {
    }
    #endregion

    private static readonly pb::MessageParser<PBKillBossInfo> _parser = new pb::MessageParser<PBKillBossInfo>(() => new PBKillBossInfo());
    /// <summary>
    /// Tag 18 is field 2, length-delimited, so each player entry is written as its own tag, length
    /// and body.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBSimplePlayerInfo> _repeated_killers_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBSimplePlayerInfo.Parser);

    #region Writing/Reading
    public void WriteTo(pb::CodedOutputStream output) {
      if (KillTimeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(KillTime);
      }
      if (KillersFlag_) {
        killers_.WriteTo(output, _repeated_killers_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (KillTimeFlag_) {
        // KillTime is a varint, so a value like 1000 costs 1+2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KillTime);
      }
      if (KillersFlag_) {
        size += killers_.CalculateSize(_repeated_killers_codec);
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
            KillTime = input.ReadInt32();
            break;
          }
          case 18: {
            // Appends one parsed entry per tag-18 record and keeps any entries already in the
            // list.
            killers_.AddEntriesFrom(input, _repeated_killers_codec);
            KillersFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

}
#endregion Designer generated code
