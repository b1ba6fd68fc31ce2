/*
 * Builds one friend-operation request: a list of target players (field 1), an operation type code
 * (field 2), an int blacklist flag (field 3) and a free-text message (field 4). Scalar setters and
 * the list getter raise presence flags, and only flagged fields are written and sized, in field
 * order.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class ReqFriendOp : pb::IMessage {
    private readonly pbc::RepeatedField<PBFriendOp> operatorList_ = new pbc::RepeatedField<PBFriendOp>();
    private static readonly pb::MessageParser<ReqFriendOp> _parser = new pb::MessageParser<ReqFriendOp>(() => new ReqFriendOp());
    /// <summary>
    /// Tag 10 places each PBFriendOp as a length-delimited field-1 element; the same codec drives
    /// writing, sizing and parsing.
    /// </summary>
    private static readonly pb::FieldCodec<PBFriendOp> _repeated_operatorList_codec
        = pb::FieldCodec.ForMessage(10, PBFriendOp.Parser);

    /// <summary>
    /// Field OperatorListFlag_
    /// </summary>
    public bool OperatorListFlag_;
    /// <summary>
    /// 发送给谁，操作什么
    /// </summary>
    public pbc::RepeatedField<PBFriendOp> OperatorList {
      // Touching the getter, for example to Add a target, flags the list, so no separate step is
      // needed to include it.
      get { OperatorListFlag_ = true;  return operatorList_; }
    }

    /// <summary>
    /// Field TypeFlag_
    /// </summary>
    public bool TypeFlag_;
    private int type_;
    /// <summary>
    ///  操作类型
    ///    USER_OP_ADD_FRIEND   = 1;       //申请添加好友
    ///    USER_OP_DELETE_FRIEND  = 2;     //删除好友
    ///    USER_OP_ADD_BLACK  = 3;         //添加黑名单
    ///    USER_OP_AGREE = 4;              //同意@xxx添加好友
    ///    USER_OP_ADD_FRIEND_WITH_REASON = 5; //带原因添加好友
    /// </summary>
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    /// <summary>
    /// Field IsBlackFlag_
    /// </summary>
    public bool IsBlackFlag_;
    private int isBlack_;
    /// <summary>
    ///  0:不解除   1：解除
    /// </summary>
    public int IsBlack {
      get { return isBlack_; }
      set {
        isBlack_ = value;
        IsBlackFlag_ = true;
      }
    }

    /// <summary>
    /// Field ExtraMsgFlag_
    /// </summary>
    public bool ExtraMsgFlag_;
    private string extraMsg_ = "";
    /// <summary>
    ///  operator==USER_OP_ADD_FRIEND_WITH_REASON 则当做申请理由来处理
    /// </summary>
    public string ExtraMsg {
      get { return extraMsg_; }
      set {
        // Null throws ArgumentNullException. To send no reason, leave the field unset or assign an
        // empty string, which is still written once flagged.
        extraMsg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ExtraMsgFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (OperatorListFlag_) {
        // The list comes first because it is field 1; an empty but flagged list writes nothing.
        operatorList_.WriteTo(output, _repeated_operatorList_codec);
      }
      if (TypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
      if (IsBlackFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(IsBlack);
      }
      if (ExtraMsgFlag_) {
        output.WriteRawTag(34);
        output.WriteString(ExtraMsg);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (OperatorListFlag_) {
        // Sums, per element, a tag byte, a length varint and the element's size: two targets of 4
        // bytes each give 2 × (1 + 1 + 4) = 12.
        size += operatorList_.CalculateSize(_repeated_operatorList_codec);
      }
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (IsBlackFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IsBlack);
      }
      if (ExtraMsgFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExtraMsg);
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
            // Appends, so targets already in the list before merging stay and come first.
            operatorList_.AddEntriesFrom(input, _repeated_operatorList_codec);
            OperatorListFlag_ = true;
            break;
          }
          case 16: {
            Type = input.ReadInt32();
            TypeFlag_ = true;
            break;
          }
          case 24: {
            IsBlack = input.ReadInt32();
            IsBlackFlag_ = true;
            break;
          }
          // Tag 34 is field 4, length-delimited (4 << 3 | 2).
          case 34: {
            ExtraMsg = input.ReadString();
            ExtraMsgFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<ReqFriendOp> Parser {
      get { return _parser; }
    }
  }
}
