/*
 * Describes one friend-list entry: a nested player record as field 1 and an int status code as
 * field 2. Setters raise presence flags, and WriteTo and CalculateSize handle only flagged fields.
 * MergeFrom reads fields back in any order and skips unknown tags.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class PBFriendInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBFriendInfo> _parser = new pb::MessageParser<PBFriendInfo>(() => new PBFriendInfo());

    /// <summary>
    /// Field RoleInfoFlag_
    /// </summary>
    public bool RoleInfoFlag_;
    private PBSimplePlayerInfo roleInfo_;
    /// <summary>
    /// 玩家信息
    /// </summary>
    public PBSimplePlayerInfo RoleInfo {
      get { return roleInfo_; }
      set {
        roleInfo_ = value;
        RoleInfoFlag_ = true;
      }
    }

    /// <summary>
    /// Field StatusFlag_
    /// </summary>
    public bool StatusFlag_;
    private int status_;
    /// <summary>
    /// #define USER_STATUS_BLACK			1//黑名单
    /// 			#define USER_STATUS_OTHER		2//其他服玩家（非好友）
    /// 			#define USER_STATUS_FRIEND		3//好友
    /// 			#define USER_STATUS_LOCALOTHER	4//本服其他玩家
    /// </summary>
    public int Status {
      get { return status_; }
      set {
        status_ = value;
        StatusFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleInfoFlag_) {
        output.WriteRawTag(10);
        // WriteMessage emits a length prefix from the player's computed size and then its fields,
        // so the player's CalculateSize and WriteTo must agree.
        output.WriteMessage(RoleInfo);
      }
      if (StatusFlag_) {
        output.WriteRawTag(16);
        // Status codes 1 to 4 each fit in one varint byte, two bytes with the tag.
        output.WriteInt32(Status);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoleInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RoleInfo);
      }
      if (StatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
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
            // Created the first time this field is seen and merged into afterwards; a RoleInfo
            // assigned before parsing is filled in place.
            if (roleInfo_ == null) {
              roleInfo_ = new PBSimplePlayerInfo();
            }
            input.ReadMessage(roleInfo_);
            RoleInfoFlag_ = true;
            break;
          }
          case 16: {
            Status = input.ReadInt32();
            StatusFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<PBFriendInfo> Parser {
      get { return _parser; }
    }
  }
}
