/*
 * Names the target of one friend operation by server id (field 1) and role id (field 2), both
 * int32 varints. It is the element type of ReqFriendOp's operator list, where each instance is
 * written as a length-delimited field-1 record.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class PBFriendOp : pb::IMessage {
    private static readonly pb::MessageParser<PBFriendOp> _parser = new pb::MessageParser<PBFriendOp>(() => new PBFriendOp());

    /// <summary>
    /// Field ServerIdFlag_
    /// </summary>
    public bool ServerIdFlag_;
    private int serverId_;
    /// <summary>
    /// 服务器ID
    /// </summary>
    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }

    /// <summary>
    /// Field RoleIdFlag_
    /// </summary>
    public bool RoleIdFlag_;
    private int roleId_;
    /// <summary>
    /// 玩家ID
    /// </summary>
    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ServerIdFlag_) {
        // Tag 8 is field 1 as a varint; writing server id before role id follows the field numbers
        // and matches CalculateSize.
        output.WriteRawTag(8);
        output.WriteInt32(ServerId);
      }
      if (RoleIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(RoleId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ServerIdFlag_) {
        // ServerId 1001 needs 2 varint bytes, so this adds 3; a negative id would add 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerId);
      }
      if (RoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order or repeat, and a later value for the same field overwrites
      // the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ServerId = input.ReadInt32();
            ServerIdFlag_ = true;
            break;
          }
          case 16: {
            RoleId = input.ReadInt32();
            RoleIdFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<PBFriendOp> Parser {
      get { return _parser; }
    }
  }
}
