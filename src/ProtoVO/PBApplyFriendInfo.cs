/*
 * Describes one pending friend application as protobuf fields 1 to 5: a nested player record, an
 * int status, the id of the role that applied, a creation time in milliseconds and a message id
 * string. Each setter stores its value and raises a presence flag. WriteTo and CalculateSize walk
 * the same five flags in the same order, and they must stay in step because an enclosing message
 * uses the computed size as this entry's length prefix.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class PBApplyFriendInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBApplyFriendInfo> _parser = new pb::MessageParser<PBApplyFriendInfo>(() => new PBApplyFriendInfo());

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
    /// Field ApplyStatusFlag_
    /// </summary>
    public bool ApplyStatusFlag_;
    private int applyStatus_;
    /// <summary>
    ///  0.未添加 1.已添加
    /// </summary>
    public int ApplyStatus {
      get { return applyStatus_; }
      set {
        applyStatus_ = value;
        ApplyStatusFlag_ = true;
      }
    }

    /// <summary>
    /// Field ApplyRoleIdFlag_
    /// </summary>
    public bool ApplyRoleIdFlag_;
    private int applyRoleId_;
    /// <summary>
    ///  谁添加
    /// </summary>
    public int ApplyRoleId {
      get { return applyRoleId_; }
      set {
        applyRoleId_ = value;
        ApplyRoleIdFlag_ = true;
      }
    }

    /// <summary>
    /// Field CreateTimeMillisFlag_
    /// </summary>
    public bool CreateTimeMillisFlag_;
    private long createTimeMillis_;
    /// <summary>
    ///  创建时间
    /// </summary>
    public long CreateTimeMillis {
      get { return createTimeMillis_; }
      set {
        createTimeMillis_ = value;
        CreateTimeMillisFlag_ = true;
      }
    }

    /// <summary>
    /// Field MessageIdFlag_
    /// </summary>
    public bool MessageIdFlag_;
    /// <summary>
    /// Starts as an empty string rather than null, so the getter does not return null before a
    /// value arrives.
    /// </summary>
    private string messageId_ = "";
    /// <summary>
    ///  添加好友的语言id,没有提示则为""
    /// </summary>
    public string MessageId {
      get { return messageId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. An empty string is the way to send no
        // text, and it is still written once the flag is set.
        messageId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        MessageIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleInfoFlag_) {
        // Tag 10 is field 1, length-delimited; WriteMessage writes the nested message's size and
        // then its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(RoleInfo);
      }
      if (ApplyStatusFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ApplyStatus);
      }
      if (ApplyRoleIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(ApplyRoleId);
      }
      if (CreateTimeMillisFlag_) {
        output.WriteRawTag(32);
        // Int64 varint: a value of 1,000,000,000,000 needs 40 bits and therefore 6 varint bytes.
        output.WriteInt64(CreateTimeMillis);
      }
      if (MessageIdFlag_) {
        output.WriteRawTag(42);
        output.WriteString(MessageId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RoleInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RoleInfo);
      }
      if (ApplyStatusFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ApplyStatus);
      }
      if (ApplyRoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ApplyRoleId);
      }
      if (CreateTimeMillisFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreateTimeMillis);
      }
      if (MessageIdFlag_) {
        // Counts the UTF-8 bytes plus their varint length: "ab" gives 1 + 2, so the field adds 4
        // with its tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MessageId);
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
            // An existing sub-message is merged into rather than replaced, so repeated field-1
            // records combine; a fresh instance is made only the first time.
            if (roleInfo_ == null) {
              roleInfo_ = new PBSimplePlayerInfo();
            }
            input.ReadMessage(roleInfo_);
            RoleInfoFlag_ = true;
            break;
          }
          case 16: {
            ApplyStatus = input.ReadInt32();
            ApplyStatusFlag_ = true;
            break;
          }
          case 24: {
            ApplyRoleId = input.ReadInt32();
            ApplyRoleIdFlag_ = true;
            break;
          }
          case 32: {
            CreateTimeMillis = input.ReadInt64();
            CreateTimeMillisFlag_ = true;
            break;
          }
          case 42: {
            MessageId = input.ReadString();
            MessageIdFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<PBApplyFriendInfo> Parser {
      get { return _parser; }
    }
  }
}
