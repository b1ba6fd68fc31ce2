/*
 * Message describing one monster on a map: a map id, an x and y position, an int64 end time and an
 * npc id, as fields 1 to 5. Setters raise a flag for each field. WriteTo and CalculateSize test
 * those flags, and MergeFrom decodes through the setters, so only fields that were set or received
 * take part in encoding. Fields are written in field-number order, each as a one-byte tag followed
 * by a varint.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// //野外BOSS显示野怪
  /// </summary>
  public sealed partial class PBLiveWorldMonster : pb::IMessage {
    private static readonly pb::MessageParser<PBLiveWorldMonster> _parser = new pb::MessageParser<PBLiveWorldMonster>(() => new PBLiveWorldMonster());
    #region Constructors
    public PBLiveWorldMonster() {
    }
    #endregion
    public static pb::MessageParser<PBLiveWorldMonster> Parser { get { return _parser; } }

    public bool MapIdFlag_;
    private int mapId_;
    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
        MapIdFlag_ = true;
      }
    }

    public bool XFlag_;
    private int x_;
    public int X {
      get { return x_; }
      set {
        x_ = value;
        XFlag_ = true;
      }
    }

    public bool YFlag_;
    private int y_;
    public int Y {
      get { return y_; }
      set {
        y_ = value;
        YFlag_ = true;
      }
    }

    /// <summary>
    /// 过期时间
    /// </summary>
    public bool EndTimeFlag_;
    private long endTime_;
    public long EndTime {
      get { return endTime_; }
      set {
        endTime_ = value;
        EndTimeFlag_ = true;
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

    public void WriteTo(pb::CodedOutputStream output) {
      if (MapIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(MapId);
      }
      if (XFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(X);
      }
      if (YFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Y);
      }
      // EndTime is written as int64, so values outside the int32 range round-trip intact.
      if (EndTimeFlag_) {
        output.WriteRawTag(32);
        output.WriteInt64(EndTime);
      }
      if (NpcIdFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(NpcId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (MapIdFlag_) {
        // Example: MapId 1, X 100 and Y 200 give 2 + 2 + 3 = 7 bytes, since 200 needs a two-byte
        // varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
      }
      if (XFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(X);
      }
      if (YFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Y);
      }
      if (EndTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTime);
      }
      if (NpcIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // If a tag appears more than once, the last value read wins, because each case simply calls
      // the setter.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MapId = input.ReadInt32();
            break;
          }
          case 16: {
            X = input.ReadInt32();
            break;
          }
          case 24: {
            Y = input.ReadInt32();
            break;
          }
          // Tag 32 is field 4 with wire type 0; ReadInt64 matches the WriteInt64 used to write it.
          case 32: {
            EndTime = input.ReadInt64();
            break;
          }
          case 40: {
            NpcId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}
