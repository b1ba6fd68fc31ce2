/*
 * Holds an item-use request as protobuf fields 1 to 7: item id, index, count, role id, pet id, a
 * nested ItemUseParam and a play type. Each value keeps a public presence flag, set by its setter
 * or by MergeFrom. WriteTo and CalculateSize emit only flagged fields, in field-number order. Six
 * fields are plain int32 varints, and Param is written as a length-prefixed nested message.
 * Parsing merges into the current instance: it overwrites scalars and merges into an existing
 * Param.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace ProtoVO {
  /// <summary>表示 ReqUseItem。</summary>
  public sealed class ReqUseItem : pb::IMessage {
    private static readonly pb::MessageParser<ReqUseItem> _parser = new pb::MessageParser<ReqUseItem>(() => new ReqUseItem());


    /// <summary>获取解析器。</summary>
    public static pb::MessageParser<ReqUseItem> Parser { get { return _parser; } }

        /// <summary>指示是否存在字段 Id 的值。</summary>
    public bool IdFlag_;
    /// <summary>
    /// 道具ID
    /// </summary>
    private int id_;

    /// <summary>
    /// 道具ID
    /// </summary>
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        this.IdFlag_ = true;
      }
    }


    /// <summary>指示是否存在字段 Index 的值。</summary>
    public bool IndexFlag_;
    /// <summary>
    /// 道具对应的索引
    /// </summary>
    private int index_;

    /// <summary>
    /// 道具对应的索引
    /// </summary>
    public int Index {
      get { return index_; }
      set {
        index_ = value;
        this.IndexFlag_ = true;
      }
    }


    /// <summary>指示是否存在字段 Count 的值。</summary>
    public bool CountFlag_;
    /// <summary>
    /// 使用的数量
    /// </summary>
    private int count_;

    /// <summary>
    /// 使用的数量
    /// </summary>
    public int Count {
      get { return count_; }
      set {
        count_ = value;
        this.CountFlag_ = true;
      }
    }


    /// <summary>指示是否存在字段 RoleId 的值。</summary>
    public bool RoleIdFlag_;
    /// <summary>
    /// 角色对道具的使用，需要把角色Id传过来
    /// </summary>
    private int roleId_;

    /// <summary>
    /// 角色对道具的使用，需要把角色Id传过来
    /// </summary>
    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        // Role id and pet id are separate fields. Either, both or neither may be set, and each is
        // sent only when flagged.
        this.RoleIdFlag_ = true;
      }
    }


    /// <summary>指示是否存在字段 PetId 的值。</summary>
    public bool PetIdFlag_;
    /// <summary>
    /// 宠物对道具的使用，需要把宠物Id传过来
    /// </summary>
    private int petId_;

    /// <summary>
    /// 宠物对道具的使用，需要把宠物Id传过来
    /// </summary>
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        this.PetIdFlag_ = true;
      }
    }


    /// <summary>指示是否存在字段 Param 的值。</summary>
    public bool ParamFlag_;
    /// <summary>
    /// 特殊道具使用需要的参数
    /// </summary>
    private global::ProtoVO.ItemUseParam param_;

    /// <summary>
    /// 特殊道具使用需要的参数
    /// </summary>
    public global::ProtoVO.ItemUseParam Param {
      get { return param_; }
      set {
        param_ = value;
        // The setter keeps the given instance itself, so later changes the caller makes to it
        // appear when this request is written.
        this.ParamFlag_ = true;
      }
    }


    /// <summary>指示是否存在字段 PlayType 的值。</summary>
    public bool PlayTypeFlag_;
    private int playType_;

    /// <summary>
    /// PlayType is field 7. Like the others, it is sent only after its setter or a parse has set
    /// PlayTypeFlag_.
    /// </summary>
    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        this.PlayTypeFlag_ = true;
      }
    }

    /// <summary>
    /// 写入消息的字段。
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (this.IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (this.IndexFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
      if (this.CountFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Count);
      }
      if (this.RoleIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(RoleId);
      }
      if (this.PetIdFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(PetId);
      }
      if (this.ParamFlag_) {
        // Tag 50 is field 6 with the length-delimited wire type. WriteMessage writes Param's size
        // and then its bytes.
        output.WriteRawTag(50);
        output.WriteMessage(Param);
      }
      if (this.PlayTypeFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(PlayType);
      }
    }

    /// <summary>
    /// 计算字段的大小。
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (this.IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (this.IndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (this.CountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (this.RoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      if (this.PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (this.ParamFlag_) {
        // ComputeMessageSize counts the length prefix as well as the nested body, and the 1 adds
        // tag 50.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Param);
      }
      if (this.PlayTypeFlag_) {
        // For example, PlayType 3 adds 2 bytes, and a negative value adds 11 because int32 varints
        // sign-extend to ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return size;
    }

    /// <summary>
    /// 从输入流合并字段。
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tag after tag until ReadTag returns 0 at the end of input. Each tag is the field
      // number times 8 plus the wire type, so 8, 16, 24, 32, 40 and 56 are varint fields 1 to 5
      // and 7.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skips and discards the body of any unlisted tag.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            this.IdFlag_ = true;
            break;
          }
          case 16: {
            Index = input.ReadInt32();
            this.IndexFlag_ = true;
            break;
          }
          case 24: {
            Count = input.ReadInt32();
            this.CountFlag_ = true;
            break;
          }
          case 32: {
            RoleId = input.ReadInt32();
            this.RoleIdFlag_ = true;
            break;
          }
          case 40: {
            PetId = input.ReadInt32();
            this.PetIdFlag_ = true;
            break;
          }
          case 50: {
            // A second field-6 occurrence merges into the Param already present instead of
            // replacing it. A new Param is created only when none exists.
            if (param_ == null) {
              param_ = new global::ProtoVO.ItemUseParam();
            }
            // Writes into param_ directly rather than through the setter, which is why the flag is
            // set on the next line.
            input.ReadMessage(param_);
            this.ParamFlag_ = true;
            break;
          }
          case 56: {
            PlayType = input.ReadInt32();
            this.PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
#endregion
