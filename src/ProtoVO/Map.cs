/*
 * Defines protobuf messages that carry map state and player, monster and role events, each reading
 * and writing the protobuf wire format by hand. Every field has a public bool flag beside it. The
 * flag is set by a setter, by a collection getter, or when MergeFrom reads the field. WriteTo and
 * CalculateSize include only flagged fields, so a field set to 0 differs on the wire from one
 * never set. MergeFrom loops over raw tags, where a tag is the field number shifted left 3 plus
 * the wire type. It dispatches on each tag and skips any tag it does not list.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  /// <summary>
  ///地图
  /// </summary>
  public sealed class AckMapInfo : pb::IMessage {
    /// <summary>
    ///玩家信息
    /// </summary>
    public bool UsersFlag_;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2). Each user is written as its own
    /// tagged, length-prefixed PBUserInfo and read back with PBUserInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBUserInfo> _repeated_users_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBUserInfo.Parser);
    /// <summary>
    /// Readonly, so the list instance is never replaced. MergeFrom appends to it, and callers
    /// change it through Users.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBUserInfo> users_ = new pbc::RepeatedField<global::ProtoVO.PBUserInfo>();
    /// <summary>
    ///玩家死亡列表
    /// </summary>
    public bool DUsersFlag_;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so the codec writes the ids packed: one tag, a length,
    /// then each varint. MergeFrom also accepts the unpacked tag 16.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_dUsers_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> dUsers_ = new pbc::RepeatedField<int>();
    /// <summary>
    ///移除地摊事件
    /// </summary>
    public bool RemoveDropsFlag_;
    /// <summary>
    /// Tag 26 is field 3, packed like the other int lists.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_removeDrops_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> removeDrops_ = new pbc::RepeatedField<int>();
    /// <summary>
    ///掉落物
    /// </summary>
    public bool DropsFlag_;
    /// <summary>
    /// Tag 34 is field 4, with one length-prefixed PBDropsInfo per entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBDropsInfo> _repeated_drops_codec
        = pb::FieldCodec.ForMessage(34, global::ProtoVO.PBDropsInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBDropsInfo> drops_ = new pbc::RepeatedField<global::ProtoVO.PBDropsInfo>();
    /// <summary>
    ///NPC
    /// </summary>
    public bool NpcInfosFlag_;
    /// <summary>
    /// Tag 42 is field 5, with one length-prefixed PBNpcInfo per entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBNpcInfo> _repeated_npcInfos_codec
        = pb::FieldCodec.ForMessage(42, global::ProtoVO.PBNpcInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBNpcInfo> npcInfos_ = new pbc::RepeatedField<global::ProtoVO.PBNpcInfo>();
    /// <summary>
    ///刷新NPC列表
    /// </summary>
    public bool RemoveNpcInfosFlag_;
    /// <summary>
    /// Tag 50 is field 6, packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_removeNpcInfos_codec
        = pb::FieldCodec.ForInt32(50);
    private readonly pbc::RepeatedField<int> removeNpcInfos_ = new pbc::RepeatedField<int>();
    /// <summary>
    ///摊位
    /// </summary>
    public bool StallObjsFlag_;
    /// <summary>
    /// Tag 58 is field 7, with one length-prefixed PBStallInfo per entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBStallInfo> _repeated_stallObjs_codec
        = pb::FieldCodec.ForMessage(58, global::ProtoVO.PBStallInfo.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.PBStallInfo> stallObjs_ = new pbc::RepeatedField<global::ProtoVO.PBStallInfo>();
    /// <summary>
    ///刷新摊位id集合
    /// </summary>
    public bool RemoveStallObjsFlag_;
    /// <summary>
    /// Tag 66 is field 8, packed.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_removeStallObjs_codec
        = pb::FieldCodec.ForInt32(66);
    private readonly pbc::RepeatedField<int> removeStallObjs_ = new pbc::RepeatedField<int>();

    /// <summary>
    /// The factory yields an empty instance with every flag false. The parser fills it through
    /// MergeFrom, so a parsed message flags only the lists that appeared in the input.
    /// </summary>
    private static readonly pb::MessageParser<AckMapInfo> _parser = new pb::MessageParser<AckMapInfo>(() => new AckMapInfo());
    public static pb::MessageParser<AckMapInfo> Parser { get { return _parser; } }
    /// <summary>
    /// Any read through this getter, even a Count check, sets UsersFlag_, and the list is then
    /// handled by WriteTo and CalculateSize. An empty list still adds zero bytes, because
    /// RepeatedField writes nothing when it has no entries.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBUserInfo> Users {
      get {
        UsersFlag_ = true;
        return users_;
      }
    }
    public pbc::RepeatedField<int> DUsers {
      get {
        DUsersFlag_ = true;
        return dUsers_;
      }
    }
    public pbc::RepeatedField<int> RemoveDrops {
      get {
        RemoveDropsFlag_ = true;
        return removeDrops_;
      }
    }
    public pbc::RepeatedField<global::ProtoVO.PBDropsInfo> Drops {
      get {
        DropsFlag_ = true;
        return drops_;
      }
    }
    public pbc::RepeatedField<global::ProtoVO.PBNpcInfo> NpcInfos {
      get {
        NpcInfosFlag_ = true;
        return npcInfos_;
      }
    }
    public pbc::RepeatedField<int> RemoveNpcInfos {
      get {
        RemoveNpcInfosFlag_ = true;
        return removeNpcInfos_;
      }
    }
    public pbc::RepeatedField<global::ProtoVO.PBStallInfo> StallObjs {
      get {
        StallObjsFlag_ = true;
        return stallObjs_;
      }
    }
    public pbc::RepeatedField<int> RemoveStallObjs {
      get {
        RemoveStallObjsFlag_ = true;
        return removeStallObjs_;
      }
    }
    /// <summary>
    /// Writes the eight lists in field-number order, each only when its flag is set. The byte count
    /// must match CalculateSize, which tests the same flags with the same codecs.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (UsersFlag_) {
        users_.WriteTo(output, _repeated_users_codec);
      }
      if (DUsersFlag_) {
        dUsers_.WriteTo(output, _repeated_dUsers_codec);
      }
      if (RemoveDropsFlag_) {
        removeDrops_.WriteTo(output, _repeated_removeDrops_codec);
      }
      if (DropsFlag_) {
        drops_.WriteTo(output, _repeated_drops_codec);
      }
      if (NpcInfosFlag_) {
        npcInfos_.WriteTo(output, _repeated_npcInfos_codec);
      }
      if (RemoveNpcInfosFlag_) {
        removeNpcInfos_.WriteTo(output, _repeated_removeNpcInfos_codec);
      }
      if (StallObjsFlag_) {
        stallObjs_.WriteTo(output, _repeated_stallObjs_codec);
      }
      if (RemoveStallObjsFlag_) {
        removeStallObjs_.WriteTo(output, _repeated_removeStallObjs_codec);
      }
    }

    /// <summary>
    /// Sums the encoded size of each flagged list, tags and packed length prefixes included, as
    /// RepeatedField computes it with the same codec that WriteTo uses.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (UsersFlag_) {
        size += users_.CalculateSize(_repeated_users_codec);
      }
      if (DUsersFlag_) {
        size += dUsers_.CalculateSize(_repeated_dUsers_codec);
      }
      if (RemoveDropsFlag_) {
        size += removeDrops_.CalculateSize(_repeated_removeDrops_codec);
      }
      if (DropsFlag_) {
        size += drops_.CalculateSize(_repeated_drops_codec);
      }
      if (NpcInfosFlag_) {
        size += npcInfos_.CalculateSize(_repeated_npcInfos_codec);
      }
      if (RemoveNpcInfosFlag_) {
        size += removeNpcInfos_.CalculateSize(_repeated_removeNpcInfos_codec);
      }
      if (StallObjsFlag_) {
        size += stallObjs_.CalculateSize(_repeated_stallObjs_codec);
      }
      if (RemoveStallObjsFlag_) {
        size += removeStallObjs_.CalculateSize(_repeated_removeStallObjs_codec);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, or at the length limit when this message is nested,
      // and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not kept, so they are lost if the message is written out
          // again.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // AddEntriesFrom appends one PBUserInfo per tag 10, so merging twice into the same
            // instance adds up entries rather than replacing them.
            users_.AddEntriesFrom(input, _repeated_users_codec);
            UsersFlag_ = true;
            break;
          }
          // 18 is the packed form of field 2 and 16 the single-varint form. AddEntriesFrom reads
          // either, so both encodings land in the same list.
          case 18:
          case 16: {
            dUsers_.AddEntriesFrom(input, _repeated_dUsers_codec);
            DUsersFlag_ = true;
            break;
          }
          // 26 and 24 are the packed and unpacked forms of field 3.
          case 26:
          case 24: {
            removeDrops_.AddEntriesFrom(input, _repeated_removeDrops_codec);
            RemoveDropsFlag_ = true;
            break;
          }
          case 34: {
            drops_.AddEntriesFrom(input, _repeated_drops_codec);
            DropsFlag_ = true;
            break;
          }
          case 42: {
            npcInfos_.AddEntriesFrom(input, _repeated_npcInfos_codec);
            NpcInfosFlag_ = true;
            break;
          }
          // 50 and 48 are the packed and unpacked forms of field 6.
          case 50:
          case 48: {
            removeNpcInfos_.AddEntriesFrom(input, _repeated_removeNpcInfos_codec);
            RemoveNpcInfosFlag_ = true;
            break;
          }
          case 58: {
            stallObjs_.AddEntriesFrom(input, _repeated_stallObjs_codec);
            StallObjsFlag_ = true;
            break;
          }
          // 66 and 64 are the packed and unpacked forms of field 8.
          case 66:
          case 64: {
            removeStallObjs_.AddEntriesFrom(input, _repeated_removeStallObjs_codec);
            RemoveStallObjsFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///玩家行走
  /// </summary>
  public sealed class AckPlayerMove : pb::IMessage {
    /// <summary>
    /// Each value sits next to its public flag. Once set, even to 0, the value is written as a tag
    /// plus a one-byte varint; if never set, nothing is written.
    /// </summary>
    public bool RoleIdFlag_;
    private int roleId_;
    public bool MapIdFlag_;
    private int mapId_;
    public bool DirFlag_;
    private int dir_;
    public bool TargetPoxFlag_;
    private int targetPox_;
    public bool TargetPoyFlag_;
    private int targetPoy_;

    private static readonly pb::MessageParser<AckPlayerMove> _parser = new pb::MessageParser<AckPlayerMove>(() => new AckPlayerMove());
    public static pb::MessageParser<AckPlayerMove> Parser { get { return _parser; } }
    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true;
      }
    }

    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
        MapIdFlag_ = true;
      }
    }

    public int Dir {
      get { return dir_; }
      set {
        dir_ = value;
        DirFlag_ = true;
      }
    }

    public int TargetPox {
      get { return targetPox_; }
      set {
        targetPox_ = value;
        TargetPoxFlag_ = true;
      }
    }

    public int TargetPoy {
      get { return targetPoy_; }
      set {
        targetPoy_ = value;
        TargetPoyFlag_ = true;
      }
    }

    /// <summary>
    /// Each tag is the field number shifted left 3 with wire type 0, so tags 8, 16, 32, 56 and 64
    /// are fields 1, 2, 4, 7 and 8.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RoleId);
      }
      if (MapIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(MapId);
      }
      if (DirFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Dir);
      }
      if (TargetPoxFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(TargetPox);
      }
      if (TargetPoyFlag_) {
        output.WriteRawTag(64);
        output.WriteInt32(TargetPoy);
      }
    }

    /// <summary>
    /// The 1 counts the tag byte, since every tag here is below 128 and fits in one varint byte.
    /// ComputeInt32Size gives 1 byte for 0–127, 2 for 128–16383 and 10 for any negative value. For
    /// example, TargetPox 300 costs 1 + 2 = 3 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RoleIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      if (MapIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
      }
      if (DirFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Dir);
      }
      if (TargetPoxFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetPox);
      }
      if (TargetPoyFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetPoy);
      }
      return size;
    }

    /// <summary>
    /// Values pass through the setters, which also set each flag. A later duplicate tag overwrites
    /// the earlier value instead of adding to it.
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
            MapId = input.ReadInt32();
            MapIdFlag_ = true;
            break;
          }
          case 32: {
            Dir = input.ReadInt32();
            DirFlag_ = true;
            break;
          }
          case 56: {
            TargetPox = input.ReadInt32();
            TargetPoxFlag_ = true;
            break;
          }
          case 64: {
            TargetPoy = input.ReadInt32();
            TargetPoyFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///玩家消失
  /// </summary>
  public sealed class AckPlayerRemove : pb::IMessage {
    /// <summary>
    /// Uses the same flag scheme with one field: RoleId under tag 8 (field 1, varint).
    /// </summary>
    public bool RoleIdFlag_;
    private int roleId_;

    private static readonly pb::MessageParser<AckPlayerRemove> _parser = new pb::MessageParser<AckPlayerRemove>(() => new AckPlayerRemove());
    public static pb::MessageParser<AckPlayerRemove> Parser { get { return _parser; } }
    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RoleId);
      }
    }

    /// <summary>
    /// Returns 0 when RoleId was never set, so the message then encodes to no bytes at all. With
    /// RoleId 5 the size is 1 + 1 = 2.
    /// </summary>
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
  ///怪弱消失
  /// </summary>
  public sealed class AckMonsterRemove : pb::IMessage {
    public bool MonsterIdFlag_;
    private int monsterId_;
    /// <summary>
    /// 0表示死亡，-1表示AOI离开
    /// </summary>
    public bool KillerIdFlag_;
    private int killerId_;

    private static readonly pb::MessageParser<AckMonsterRemove> _parser = new pb::MessageParser<AckMonsterRemove>(() => new AckMonsterRemove());
    public static pb::MessageParser<AckMonsterRemove> Parser { get { return _parser; } }
    public int MonsterId {
      get { return monsterId_; }
      set {
        monsterId_ = value;
        MonsterIdFlag_ = true;
      }
    }
    /// <summary>
    /// 0表示死亡，-1表示AOI离开
    /// </summary>
    public int KillerId {
      get { return killerId_; }
      set {
        killerId_ = value;
        KillerIdFlag_ = true;
      }
    }

    /// <summary>
    /// MonsterId goes under tag 8 (field 1) and KillerId under tag 16 (field 2), both plain
    /// varints.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (MonsterIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(MonsterId);
      }
      if (KillerIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(KillerId);
      }
    }

    /// <summary>
    /// A KillerId of -1 is sign-extended to 64 bits by the int32 varint encoding. It takes 10 bytes
    /// and adds 1 + 10 = 11, while 0 adds 1 + 1 = 2.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (MonsterIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MonsterId);
      }
      if (KillerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KillerId);
      }
      return size;
    }

    /// <summary>
    /// Fields may arrive in any order. Each tag overwrites its own value and marks it present.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MonsterId = input.ReadInt32();
            MonsterIdFlag_ = true;
            break;
          }
          case 16: {
            KillerId = input.ReadInt32();
            KillerIdFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///玩家添加
  /// </summary>
  public sealed class AckRoleAdd : pb::IMessage {
    /// <summary>
    /// UserInfo is a nested message, and the flag, not a null check, decides whether it is written.
    /// </summary>
    public bool UserInfoFlag_;
    private global::ProtoVO.PBUserInfo userInfo_;

    private static readonly pb::MessageParser<AckRoleAdd> _parser = new pb::MessageParser<AckRoleAdd>(() => new AckRoleAdd());
    public static pb::MessageParser<AckRoleAdd> Parser { get { return _parser; } }
    public global::ProtoVO.PBUserInfo UserInfo {
      get { return userInfo_; }
      set {
        userInfo_ = value;
        UserInfoFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 10 is field 1 with wire type 2. WriteMessage writes the nested message's length as a
    /// varint before its bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserInfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(UserInfo);
      }
    }

    /// <summary>
    /// The 1 is the tag byte, and ComputeMessageSize already includes the length prefix. A 200-byte
    /// PBUserInfo therefore adds 1 + 2 + 200 = 203.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (UserInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserInfo);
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
            // An existing userInfo_ is reused, whether it came from an earlier tag 10 or was
            // assigned before merging. ReadMessage then merges the new fields into that object
            // rather than replacing it.
            if (userInfo_ == null) {
              userInfo_ = new global::ProtoVO.PBUserInfo();
            }
            input.ReadMessage(userInfo_);
            UserInfoFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///玩家更新
  /// </summary>
  public sealed class AckRoleUpdate : pb::IMessage {
    /// <summary>
    /// Has the same shape and wire layout as AckRoleAdd: one nested PBUserInfo under field 1, tag
    /// 10.
    /// </summary>
    public bool UserInfoFlag_;
    private global::ProtoVO.PBUserInfo userInfo_;

    private static readonly pb::MessageParser<AckRoleUpdate> _parser = new pb::MessageParser<AckRoleUpdate>(() => new AckRoleUpdate());
    public static pb::MessageParser<AckRoleUpdate> Parser { get { return _parser; } }
    public global::ProtoVO.PBUserInfo UserInfo {
      get { return userInfo_; }
      set {
        userInfo_ = value;
        UserInfoFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (UserInfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(UserInfo);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (UserInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserInfo);
      }
      return size;
    }

    /// <summary>
    /// As in AckRoleAdd, repeated tag 10 entries merge into one PBUserInfo instance instead of the
    /// last one replacing the others.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (userInfo_ == null) {
              userInfo_ = new global::ProtoVO.PBUserInfo();
            }
            input.ReadMessage(userInfo_);
            UserInfoFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
