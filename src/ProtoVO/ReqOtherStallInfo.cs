/*
 * Defines the request and reply messages for stalls, covering role ids, stall goods ids, counts, a
 * stall name and a nested stall record. They are encoded in protocol buffer wire format with
 * presence flags that the setters raise. WriteTo and CalculateSize include a field only when its
 * flag is true. MergeFrom stores each recognized tag through its setter and skips anything else
 * until ReadTag returns 0. AckOtherStallInfo nests a PBStallDetailInfo as a length-delimited
 * submessage, while ReqStallReceive and ReqUnlockStallGrid carry no fields at all.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  /// <summary>
  /// Carries a single int32 RoleId as field 1. A value of 0 is still sent once set, because
  /// presence comes from RoleIdFlag_ and not from the value.
  /// </summary>
  public sealed class ReqOtherStallInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqOtherStallInfo> _parser = new pb::MessageParser<ReqOtherStallInfo>(() => new ReqOtherStallInfo());
    public static pb::MessageParser<ReqOtherStallInfo> Parser { get { return _parser; } }

    public bool RoleIdFlag_;
    private int roleId_;
    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint, so a RoleId of 5 serializes as the two bytes 8 and 5.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RoleId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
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
            RoleId = input.ReadInt32();
            RoleIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A reply that carries one nested stall record in field 1.
  /// </summary>
  public sealed class AckOtherStallInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckOtherStallInfo> _parser = new pb::MessageParser<AckOtherStallInfo>(() => new AckOtherStallInfo());
    public static pb::MessageParser<AckOtherStallInfo> Parser { get { return _parser; } }

    public bool StallInfoFlag_;
    private PBStallDetailInfo stallInfo_;
    public PBStallDetailInfo StallInfo {
      get { return stallInfo_; }
      set {
        stallInfo_ = value;
        StallInfoFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 10 is field 1, length-delimited. WriteMessage writes the submessage's size as a varint
    /// and then its bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (StallInfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(StallInfo);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (StallInfoFlag_) {
        // ComputeMessageSize already includes the length prefix, so only the 1-byte tag is added:
        // a nested message of 20 bytes costs 1 + 1 + 20 = 22.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StallInfo);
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
            // An existing StallInfo is reused and merged into, so fields from an earlier parse or
            // assignment survive unless the input overwrites them. An instance assigned by a
            // caller is changed in place, and a new one is created only when none is held.
            if (stallInfo_ == null) {
              stallInfo_ = new PBStallDetailInfo();
            }
            input.ReadMessage(stallInfo_);
            StallInfoFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Three int32 fields numbered 1 to 3, each sent only once its setter has run.
  /// </summary>
  public sealed class ReqStallBuy : pb::IMessage {
    private static readonly pb::MessageParser<ReqStallBuy> _parser = new pb::MessageParser<ReqStallBuy>(() => new ReqStallBuy());
    public static pb::MessageParser<ReqStallBuy> Parser { get { return _parser; } }

    public bool RoleIdFlag_;
    private int roleId_;
    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true;
      }
    }

    public bool StallGoodIdFlag_;
    private int stallGoodId_;
    public int StallGoodId {
      get { return stallGoodId_; }
      set {
        stallGoodId_ = value;
        StallGoodIdFlag_ = true;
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

    /// <summary>
    /// Tags 8, 16 and 24 are the field number times 8, so the wire order is RoleId, StallGoodId,
    /// Num.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RoleId);
      }
      if (StallGoodIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(StallGoodId);
      }
      if (NumFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Num);
      }
    }

    /// <summary>
    /// This mirrors WriteTo. RoleId 7, StallGoodId 200 and Num 1 give (1+1) + (1+2) + (1+1) = 7
    /// bytes, since 200 needs two varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      if (StallGoodIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StallGoodId);
      }
      if (NumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }
      return size;
    }

    /// <summary>
    /// A later occurrence of the same tag overwrites the earlier value, and fields not in the input
    /// keep their current values and flags.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            RoleId = input.ReadInt32();
            RoleIdFlag_ = true;
            break;
          }
          case 16: {
            StallGoodId = input.ReadInt32();
            StallGoodIdFlag_ = true;
            break;
          }
          case 24: {
            Num = input.ReadInt32();
            NumFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Has no fields: an instance serializes to zero bytes and ignores any input it is merged from.
  /// </summary>
  public sealed class ReqStallReceive : pb::IMessage {
    private static readonly pb::MessageParser<ReqStallReceive> _parser = new pb::MessageParser<ReqStallReceive>(() => new ReqStallReceive());
    public static pb::MessageParser<ReqStallReceive> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }

  public sealed class ReqChangeStallName : pb::IMessage {
    private static readonly pb::MessageParser<ReqChangeStallName> _parser = new pb::MessageParser<ReqChangeStallName>(() => new ReqChangeStallName());
    public static pb::MessageParser<ReqChangeStallName> Parser { get { return _parser; } }

    /// <summary>
    /// The flag tracks presence on its own, so an explicitly set empty name is sent even though it
    /// equals the default.
    /// </summary>
    public bool StallNameFlag_;
    private string stallName_ = "";
    public string StallName {
      get { return stallName_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so the name is never null and the
        // flag stays unchanged on that path.
        stallName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        StallNameFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (StallNameFlag_) {
        output.WriteRawTag(10);
        // Tag 10 is field 1, length-delimited. WriteString emits the UTF-8 byte count and then the
        // bytes.
        output.WriteString(StallName);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (StallNameFlag_) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so the name "ab" gives
        // 1 + 1 + 2 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StallName);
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
            // ReadString decodes UTF-8, and assigning through the setter keeps the non-null rule.
            StallName = input.ReadString();
            StallNameFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Has no fields, like ReqStallReceive; it serializes to zero bytes.
  /// </summary>
  public sealed class ReqUnlockStallGrid : pb::IMessage {
    private static readonly pb::MessageParser<ReqUnlockStallGrid> _parser = new pb::MessageParser<ReqUnlockStallGrid>(() => new ReqUnlockStallGrid());
    public static pb::MessageParser<ReqUnlockStallGrid> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }

}

#endregion Designer generated code
