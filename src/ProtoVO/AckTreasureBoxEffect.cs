/*
 * Carries five fields: MapId, X, Y and ActionId as int32 fields 1 to 4, and ObjId as int64 field
 * 5. Each field has a public presence flag that its setter raises. WriteTo, CalculateSize and
 * MergeFrom all key on the same tags, 8, 16, 24, 32 and 40, each computed as the field number
 * shifted left three bits with varint wire type 0. Fields are written in field-number order, and
 * absent fields cost nothing.
 */
#region Designer generated code
using pb=global::Google.Protobuf;
using pbc=global::Google.Protobuf.Collections;
using scg=global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// 宝箱特效(心跳包返回)
  /// </summary>
  public sealed class AckTreasureBoxEffect : pb::IMessage
  {
    public bool MapIdFlag_;
    private int mapId_;
    public bool XFlag_;
    private int x_;
    public bool YFlag_;
    private int y_;
    public bool ActionIdFlag_;
    private int actionId_;
    public bool ObjIdFlag_;
    /// <summary>
    /// ObjId is the only 64-bit field here, so it uses WriteInt64, ComputeInt64Size and ReadInt64
    /// instead of the int32 calls.
    /// </summary>
    private long objId_;
    public static Google.Protobuf.MessageParser<AckTreasureBoxEffect> Parser { get { return _parser; } }

    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
        MapIdFlag_ = true;
      }
    }

    public int X {
      get { return x_; }
      set {
        x_ = value;
        XFlag_ = true;
      }
    }

    public int Y {
      get { return y_; }
      set {
        y_ = value;
        YFlag_ = true;
      }
    }

    public int ActionId {
      get { return actionId_; }
      set {
        actionId_ = value;
        ActionIdFlag_ = true;
      }
    }

    public long ObjId {
      get { return objId_; }
      set {
        objId_ = value;
        ObjIdFlag_ = true;
      }
    }

    #region pb::IMessage Members

    public void WriteTo(pb::CodedOutputStream output)
    {
      if (MapIdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(MapId);
        }
      if (XFlag_)
      {
        // X and Y are plain int32 varints. A negative coordinate is sign-extended and costs ten
        // value bytes, so X = -1 takes 11 bytes including its tag.
        output.WriteRawTag(16);
        output.WriteInt32(X);
        }
      if (YFlag_)
      {
        output.WriteRawTag(24);
        output.WriteInt32(Y);
        }
      if (ActionIdFlag_)
      {
        output.WriteRawTag(32);
        output.WriteInt32(ActionId);
        }
      if (ObjIdFlag_)
      {
        output.WriteRawTag(40);
        output.WriteInt64(ObjId);
        }
      }

    public int CalculateSize()
    {
      int __size = 0;
      if (MapIdFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
      }
      if (XFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(X);
      }
      if (YFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(Y);
      }
      if (ActionIdFlag_)
      {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActionId);
      }
      if (ObjIdFlag_)
      {
        // As an example with every flag set, MapId 1, X 10, Y 20, ActionId 2 and ObjId 1000 give 2
        // + 2 + 2 + 2 + (1 + 2) = 11 bytes.
        __size += 1 + pb::CodedOutputStream.ComputeInt64Size(ObjId);
      }
      return __size;
    }
    
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch (tag)
        {
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            MapId = input.ReadInt32();
            MapIdFlag_ = true;
            break;
          }
          case 16:
          {
            X = input.ReadInt32();
            XFlag_ = true;
            break;
          }
          case 24:
          {
            Y = input.ReadInt32();
            YFlag_ = true;
            break;
          }
          case 32:
          {
            ActionId = input.ReadInt32();
            ActionIdFlag_ = true;
            break;
          }
          // Tag 40 is (5 << 3) | 0. If ObjId arrives under any other tag it falls through to
          // default and is skipped, leaving ObjId and its flag unchanged.
          case 40:
          {
            ObjId = input.ReadInt64();
            ObjIdFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
    
    public AckTreasureBoxEffect()
    {
    }
    
    private static readonly pb::MessageParser<AckTreasureBoxEffect> _parser = 
       new pb::MessageParser<AckTreasureBoxEffect>(() => new AckTreasureBoxEffect());
  }
  #endregion
  
}
#endregion Designer generated code
