/*
 * Encodes and decodes a set of protobuf messages by hand through Google.Protobuf's
 * CodedOutputStream and CodedInputStream. Each scalar or sub-message field pairs a private backing
 * value with a public bool flag. The property setter raises that flag, and WriteTo and
 * CalculateSize emit only flagged fields, so a value explicitly set to 0 or false still goes on
 * the wire. Repeated fields raise their flag whenever their getter is read. MergeFrom reads tags
 * until the stream returns 0, routes known tags to the matching setter or list, and skips all
 * others; three request types have no fields and encode to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace ProtoVO {

  /// <summary>
  ///协议-04-50-族刷新界面返回
  /// </summary>
  public sealed partial class AckFamilyEliteMonsterVote : pb::IMessage
      {

    /// <summary>
    /// Shared parser whose factory builds a fresh instance for each parse, which MergeFrom then
    /// fills; the parser itself holds no per-message state.
    /// </summary>
    private static readonly pb::MessageParser<AckFamilyEliteMonsterVote> _parser = new pb::MessageParser<AckFamilyEliteMonsterVote>(() => new AckFamilyEliteMonsterVote());
    /// <summary>
    /// Created once and readonly, so callers and MergeFrom change this list in place rather than
    /// replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterVoteInfo> infos_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterVoteInfo>();
    public static pb::MessageParser<AckFamilyEliteMonsterVote> Parser { get { return _parser; } }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool NpcIdFlag_;
            /// <summary>
            /// The getter does not touch NpcIdFlag_, only assignment does, so an unassigned field
            /// reads as 0 and is left out of the output.
            /// </summary>
            private int npcId_;
            /// <summary>
            /// 雇员NpcId
            /// </summary>
            public int NpcId {
              get { return npcId_; }
              set {
                npcId_ = value;
                // This flag is what makes WriteTo and CalculateSize include NpcId. Because it is a
                // public field, a caller can also clear it to drop NpcId from the output while
                // keeping the value.
                NpcIdFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool LastVoteTimeFlag_;
            private int lastVoteTime_;
            /// <summary>
            /// 上次刷新时间
            /// </summary>
            public int LastVoteTime {
              get { return lastVoteTime_; }
              set {
                lastVoteTime_ = value;
                // With the flag set, LastVoteTime = 0 is still written as tag 16 followed by a
                // single zero byte, 2 bytes in all.
                LastVoteTimeFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool InfosFlag_;
            /// <summary>
            /// 族友列表
            /// </summary>
            public pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterVoteInfo> Infos {
              // Any read of Infos marks the list present, even a read that only counts entries. An
              // empty list still encodes to zero bytes, because the codec writes one record per
              // element.
              get { InfosFlag_ = true;
return infos_; }
            }

    /// <summary>
    /// Writes fields in ascending field-number order. The tag bytes must match CalculateSize and
    /// the cases in MergeFrom, or a reader will misplace values.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcIdFlag_) {
        // Tag 8 is field 1 with the varint wire type: (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteInt32(NpcId);
      }
      if (LastVoteTimeFlag_) {
        // Tag 16 is field 2, varint: (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt32(LastVoteTime);
      }
      if (InfosFlag_) {
        // Each element is written as its own tag 26 record (field 3, length-delimited, (3 << 3) |
        // 2), so the list is not packed into one block.
        infos_.WriteTo(output, _repeated_infos_codec);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field by field. Each tag costs 1 byte, because field numbers up to 15 fit in
    /// a single tag byte.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (NpcIdFlag_) {
        // For example, NpcId = 300 needs a 2-byte varint, giving 1 + 2 = 3 bytes. A negative int32
        // is sign-extended to 10 bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      if (LastVoteTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastVoteTime);
      }
      if (InfosFlag_) {
        size += infos_.CalculateSize(_repeated_infos_codec);
      }
      return size;
    }

    /// <summary>
    /// Can run on an instance that already holds data. Scalars are then overwritten, lists are
    /// appended to, and flags set earlier stay set.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Covers any tag not listed below, including a known field number arriving with
            // another wire type. The field is skipped and reading continues.
            input.SkipLastField();
            break;
          case 8: {
            NpcId = input.ReadInt32();
            NpcIdFlag_ = true;
            break;
          }
          case 16: {
            LastVoteTime = input.ReadInt32();
            LastVoteTimeFlag_ = true;
            break;
          }
          case 26: {
            // Appends instead of replacing, so merging the same payload twice doubles the Infos
            // entries.
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            InfosFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion

    /// <summary>
    /// Codec bound to tag 26 and shared by WriteTo, CalculateSize and MergeFrom, so all three frame
    /// each list element the same way.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyEliteMonsterVoteInfo> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBFamilyEliteMonsterVoteInfo.Parser);
  }

  /// <summary>
  ///协议-04-52-族雇员刷新时选择发布或者不发布
  /// </summary>
  public sealed partial class ReqFamilyEliteMonsterChoiceVote : pb::IMessage
      {

    /// <summary>
    /// Parser for the vote-choice request. Like the other messages here, the result is filled only
    /// by MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ReqFamilyEliteMonsterChoiceVote> _parser = new pb::MessageParser<ReqFamilyEliteMonsterChoiceVote>(() => new ReqFamilyEliteMonsterChoiceVote());
    public static pb::MessageParser<ReqFamilyEliteMonsterChoiceVote> Parser { get { return _parser; } }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool NpcIdFlag_;
            private int npcId_;
            /// <summary>
            /// 雇员NpcId
            /// </summary>
            public int NpcId {
              get { return npcId_; }
              set {
                npcId_ = value;
                NpcIdFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool StateFlag_;
            /// <summary>
            /// Stored as a plain int with no range check, so any value, not just 0 or 1, is kept
            /// and sent as given.
            /// </summary>
            private int state_;
            /// <summary>
            /// 选中状态, 0-不发布,1-发布
            /// </summary>
            public int State {
              get { return state_; }
              set {
                state_ = value;
                // Because the flag is set here, State = 0 is still sent as tag 16 plus one zero
                // byte instead of being dropped.
                StateFlag_ = true;
              }
            }

    /// <summary>
    /// Writes at most two varint fields. If neither property was assigned, the message encodes to
    /// zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (NpcIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(NpcId);
      }
      if (StateFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(State);
      }
    }

    /// <summary>
    /// For example, NpcId = 5 and State = 1 give (1 + 1) + (1 + 1) = 4 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (NpcIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NpcId);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      return size;
    }

    /// <summary>
    /// Recognizes only tags 8 and 16; every other field in the input is skipped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            NpcId = input.ReadInt32();
            NpcIdFlag_ = true;
            break;
          }
          case 16: {
            State = input.ReadInt32();
            StateFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion
  }

  /// <summary>
  ///族-雇员刷新奖励排序信息
  /// </summary>
  public sealed partial class PBFamilyEliteMonsterVoteInfo : pb::IMessage
      {

    /// <summary>
    /// Parser for one list entry. It is also used by the codec of AckFamilyEliteMonsterVote.Infos
    /// to read each element.
    /// </summary>
    private static readonly pb::MessageParser<PBFamilyEliteMonsterVoteInfo> _parser = new pb::MessageParser<PBFamilyEliteMonsterVoteInfo>(() => new PBFamilyEliteMonsterVoteInfo());
    public static pb::MessageParser<PBFamilyEliteMonsterVoteInfo> Parser { get { return _parser; } }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool PlayerFlag_;
            /// <summary>
            /// Stays null until it is assigned or MergeFrom meets tag 10.
            /// </summary>
            private global::ProtoVO.PBSimplePlayerInfo player_;
            /// <summary>
            /// 简要玩家信息
            /// </summary>
            public PBSimplePlayerInfo Player {
              get { return player_; }
              set {
                player_ = value;
                PlayerFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool StateFlag_;
            /// <summary>
            /// Stored as received, with no check against the listed values.
            /// </summary>
            private int state_;
            /// <summary>
            /// 对此雇员是否上交水晶
            /// 0-没选择
            /// 1-不上交
            /// 2-上交
            /// </summary>
            public int State {
              get { return state_; }
              set {
                state_ = value;
                StateFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool RewardStateFlag_;
            /// <summary>
            /// Stored as received, with no check against the listed values.
            /// </summary>
            private int rewardState_;
            /// <summary>
            /// 刷新结果(奖励)
            /// 0-没结果
            /// 1-刷新到不错的雇员
            /// 2-刷到了
            /// </summary>
            public int RewardState {
              get { return rewardState_; }
              set {
                rewardState_ = value;
                RewardStateFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool RemainAttackCountFlag_;
            /// <summary>
            /// A plain int32 with no lower bound; a negative count would encode as a 10-byte
            /// varint.
            /// </summary>
            private int remainAttackCount_;
            /// <summary>
            /// 剩余攻击次数
            /// </summary>
            public int RemainAttackCount {
              get { return remainAttackCount_; }
              set {
                remainAttackCount_ = value;
                RemainAttackCountFlag_ = true;
              }
            }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerFlag_) {
        // Tag 10 is field 1, length-delimited. WriteMessage writes the byte length of the encoded
        // Player before its body.
        output.WriteRawTag(10);
        output.WriteMessage(Player);
      }
      if (StateFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(State);
      }
      if (RewardStateFlag_) {
        // Tag 24 is field 3, varint: (3 << 3) | 0.
        output.WriteRawTag(24);
        output.WriteInt32(RewardState);
      }
      if (RemainAttackCountFlag_) {
        // Tag 32 is field 4, varint: (4 << 3) | 0.
        output.WriteRawTag(32);
        output.WriteInt32(RemainAttackCount);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayerFlag_) {
        // ComputeMessageSize counts the length prefix as well as the body, so a 5-byte Player body
        // costs 1 + 1 + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Player);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (RewardStateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardState);
      }
      if (RemainAttackCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainAttackCount);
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
            // Reuses an existing Player. A second tag 10 in the same input merges its fields into
            // the first object instead of replacing it.
            if (player_ == null) {
              player_ = new global::ProtoVO.PBSimplePlayerInfo();
            }
            input.ReadMessage(player_);
            PlayerFlag_ = true;
            break;
          }
          case 16: {
            State = input.ReadInt32();
            StateFlag_ = true;
            break;
          }
          case 24: {
            RewardState = input.ReadInt32();
            RewardStateFlag_ = true;
            break;
          }
          case 32: {
            RemainAttackCount = input.ReadInt32();
            RemainAttackCountFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion
  }

  /// <summary>
  ///协议-04-55-请求族雇员拍卖
  /// 进入族雇员拍卖场景
  /// </summary>
  public sealed partial class ReqFamilyEliteMonsterAuctionEnter : pb::IMessage
      {

    /// <summary>
    /// Carries no fields, so only the message type tells the receiver what is being asked.
    /// </summary>
    private static readonly pb::MessageParser<ReqFamilyEliteMonsterAuctionEnter> _parser = new pb::MessageParser<ReqFamilyEliteMonsterAuctionEnter>(() => new ReqFamilyEliteMonsterAuctionEnter());
    public static pb::MessageParser<ReqFamilyEliteMonsterAuctionEnter> Parser { get { return _parser; } }

    /// <summary>
    /// Writes nothing, which matches the 0 returned by CalculateSize.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Still reads the whole input, skipping every field, so any fields that are present are
    /// consumed and dropped.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        input.SkipLastField();
      }
    }
  }

  /// <summary>
  ///协议-04-57-点击进入族雇员拍卖返回
  /// </summary>
  public sealed partial class AckFamilyEliteMonsterAuctionEnter : pb::IMessage
      {

    /// <summary>
    /// Parser for the auction-enter reply.
    /// </summary>
    private static readonly pb::MessageParser<AckFamilyEliteMonsterAuctionEnter> _parser = new pb::MessageParser<AckFamilyEliteMonsterAuctionEnter>(() => new AckFamilyEliteMonsterAuctionEnter());
    /// <summary>
    /// Holds the Players list, which the codec below frames with tag 18 (field 2,
    /// length-delimited).
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> players_ = new pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo>();
    public static pb::MessageParser<AckFamilyEliteMonsterAuctionEnter> Parser { get { return _parser; } }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool AuctionInfoFlag_;
            /// <summary>
            /// Stays null until it is assigned or tag 10 is read.
            /// </summary>
            private global::ProtoVO.PBFamilyEliteMonsterAuction auctionInfo_;
            /// <summary>
            /// 拍卖信息
            /// </summary>
            public PBFamilyEliteMonsterAuction AuctionInfo {
              get { return auctionInfo_; }
              set {
                auctionInfo_ = value;
                AuctionInfoFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool PlayersFlag_;
            /// <summary>
            /// 在场的族友, 除了自己
            /// </summary>
            public pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> Players {
              // Reading Players marks the list present. Merely inspecting it before sending
              // therefore adds no bytes unless entries exist.
              get { PlayersFlag_ = true;
return players_; }
            }

    public void WriteTo(pb::CodedOutputStream output) {
      if (AuctionInfoFlag_) {
        // Tag 10 is field 1, length-delimited; the auction sub-message is written with its length
        // prefix.
        output.WriteRawTag(10);
        output.WriteMessage(AuctionInfo);
      }
      if (PlayersFlag_) {
        // Each player is written as a separate tag 18 record.
        players_.WriteTo(output, _repeated_players_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AuctionInfoFlag_) {
        // Adds the tag byte to ComputeMessageSize, which already includes the length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AuctionInfo);
      }
      if (PlayersFlag_) {
        size += players_.CalculateSize(_repeated_players_codec);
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
            // An existing AuctionInfo object is kept and merged into, so repeated tag 10 records
            // combine their fields.
            if (auctionInfo_ == null) {
              auctionInfo_ = new global::ProtoVO.PBFamilyEliteMonsterAuction();
            }
            input.ReadMessage(auctionInfo_);
            AuctionInfoFlag_ = true;
            break;
          }
          case 18: {
            // Appends to Players; a reused instance keeps its earlier entries.
            players_.AddEntriesFrom(input, _repeated_players_codec);
            PlayersFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion

    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2: field 2, length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBSimplePlayerInfo> _repeated_players_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBSimplePlayerInfo.Parser);
  }

  /// <summary>
  ///协议-04-59-离开族雇员拍卖场景请求
  /// </summary>
  public sealed partial class ReqFamilyEliteMonsterAuctionExit : pb::IMessage
      {

    /// <summary>
    /// Parser for the exit request, which has no fields.
    /// </summary>
    private static readonly pb::MessageParser<ReqFamilyEliteMonsterAuctionExit> _parser = new pb::MessageParser<ReqFamilyEliteMonsterAuctionExit>(() => new ReqFamilyEliteMonsterAuctionExit());
    public static pb::MessageParser<ReqFamilyEliteMonsterAuctionExit> Parser { get { return _parser; } }

    /// <summary>
    /// Writes nothing; the request is identified by its type alone.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Skips every field in the input, leaving the instance unchanged.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        input.SkipLastField();
      }
    }
  }

  /// <summary>
  ///协议-04-61-族雇员拍卖信息推送
  /// </summary>
  public sealed partial class AckFamilyEliteMonsterAuctionUpdate : pb::IMessage
      {

    /// <summary>
    /// Uses the same field numbers, tags and types as AckFamilyEliteMonsterAuctionEnter, so the
    /// bytes of either message parse into the other.
    /// </summary>
    private static readonly pb::MessageParser<AckFamilyEliteMonsterAuctionUpdate> _parser = new pb::MessageParser<AckFamilyEliteMonsterAuctionUpdate>(() => new AckFamilyEliteMonsterAuctionUpdate());
    /// <summary>
    /// Backing list for Players. It is never replaced, only filled by MergeFrom or by callers.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> players_ = new pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo>();
    public static pb::MessageParser<AckFamilyEliteMonsterAuctionUpdate> Parser { get { return _parser; } }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool AuctionInfoFlag_;
            /// <summary>
            /// Stays null until it is assigned or MergeFrom reads tag 10.
            /// </summary>
            private global::ProtoVO.PBFamilyEliteMonsterAuction auctionInfo_;
            /// <summary>
            /// 拍卖信息
            /// </summary>
            public PBFamilyEliteMonsterAuction AuctionInfo {
              get { return auctionInfo_; }
              set {
                auctionInfo_ = value;
                AuctionInfoFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool PlayersFlag_;
            /// <summary>
            /// 在场的族友
            /// </summary>
            public pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> Players {
              // Any access marks Players present. An empty list still adds no bytes.
              get { PlayersFlag_ = true;
return players_; }
            }

    public void WriteTo(pb::CodedOutputStream output) {
      if (AuctionInfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(AuctionInfo);
      }
      if (PlayersFlag_) {
        // Writes one tag 18 record per player, in list order.
        players_.WriteTo(output, _repeated_players_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AuctionInfoFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AuctionInfo);
      }
      if (PlayersFlag_) {
        // Sums each element's tag, length prefix and body through the shared codec.
        size += players_.CalculateSize(_repeated_players_codec);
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
            if (auctionInfo_ == null) {
              // Creates the sub-message only when none exists, so data sent in later records
              // merges into the same object.
              auctionInfo_ = new global::ProtoVO.PBFamilyEliteMonsterAuction();
            }
            input.ReadMessage(auctionInfo_);
            AuctionInfoFlag_ = true;
            break;
          }
          case 18: {
            // Appends to the list, so a reused instance accumulates players from earlier merges.
            players_.AddEntriesFrom(input, _repeated_players_codec);
            PlayersFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion

    /// <summary>
    /// Tag 18 codec shared by all three methods of this message.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBSimplePlayerInfo> _repeated_players_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBSimplePlayerInfo.Parser);
  }

  /// <summary>
  ///族拍卖显示信息
  /// </summary>
  public sealed partial class PBFamilyEliteMonsterAuction : pb::IMessage
      {

    /// <summary>
    /// Carries seven fields numbered 1 to 7, so every tag fits in one byte.
    /// </summary>
    private static readonly pb::MessageParser<PBFamilyEliteMonsterAuction> _parser = new pb::MessageParser<PBFamilyEliteMonsterAuction>(() => new PBFamilyEliteMonsterAuction());
    /// <summary>
    /// Holds the Drops entries, which the codec at the end of the class frames as tag 26 records.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterAuctionDrop> drops_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterAuctionDrop>();
    public static pb::MessageParser<PBFamilyEliteMonsterAuction> Parser { get { return _parser; } }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool StateFlag_;
            /// <summary>
            /// Stored as received; values outside the documented set pass through unchanged.
            /// </summary>
            private int state_;
            /// <summary>
            /// 状态, 0-没开始,1-竞拍中,2-结算中,3-已结束
            /// </summary>
            public int State {
              get { return state_; }
              set {
                state_ = value;
                StateFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool RewardPoolFlag_;
            /// <summary>
            /// A plain int32, encoded as a varint like the other numeric fields.
            /// </summary>
            private int rewardPool_;
            /// <summary>
            /// 刷新池
            /// </summary>
            public int RewardPool {
              get { return rewardPool_; }
              set {
                rewardPool_ = value;
                RewardPoolFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool DropsFlag_;
            /// <summary>
            /// 候选掉落
            /// </summary>
            public pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterAuctionDrop> Drops {
              // Reading Drops sets DropsFlag_ even when the list stays empty.
              get { DropsFlag_ = true;
return drops_; }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool BiddingEndTimeFlag_;
            /// <summary>
            /// An int32 varint with no unit or range enforced here.
            /// </summary>
            private int biddingEndTime_;
            /// <summary>
            /// 当前状态的倒计时
            /// </summary>
            public int BiddingEndTime {
              get { return biddingEndTime_; }
              set {
                biddingEndTime_ = value;
                BiddingEndTimeFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool CurrAuctioningDropFlag_;
            /// <summary>
            /// When MergeFrom fills this field, it creates its own object, separate from every
            /// element in Drops.
            /// </summary>
            private global::ProtoVO.PBFamilyEliteMonsterAuctionDrop currAuctioningDrop_;
            /// <summary>
            /// 上一个竞拍的掉落结果
            /// </summary>
            public PBFamilyEliteMonsterAuctionDrop CurrAuctioningDrop {
              get { return currAuctioningDrop_; }
              set {
                currAuctioningDrop_ = value;
                CurrAuctioningDropFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool IsAuctionEndFlag_;
            /// <summary>
            /// Defaults to false. It is sent only after assignment, and then even when false.
            /// </summary>
            private bool isAuctionEnd_;
            /// <summary>
            /// 雇员拍卖活动是否已结束
            /// </summary>
            public bool IsAuctionEnd {
              get { return isAuctionEnd_; }
              set {
                isAuctionEnd_ = value;
                IsAuctionEndFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool IsBiddingEndFlag_;
            /// <summary>
            /// Defaults to false. It is sent only after assignment, and then even when false.
            /// </summary>
            private bool isBiddingEnd_;
            /// <summary>
            /// 雇员竞拍是否已结束
            /// </summary>
            public bool IsBiddingEnd {
              get { return isBiddingEnd_; }
              set {
                isBiddingEnd_ = value;
                IsBiddingEndFlag_ = true;
              }
            }

    /// <summary>
    /// Writes fields 1 to 7 in order, mixing varints, length-delimited sub-messages and bools.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (StateFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(State);
      }
      if (RewardPoolFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(RewardPool);
      }
      if (DropsFlag_) {
        // Each drop becomes its own tag 26 record (field 3, length-delimited).
        drops_.WriteTo(output, _repeated_drops_codec);
      }
      if (BiddingEndTimeFlag_) {
        // Tag 32 is field 4, varint.
        output.WriteRawTag(32);
        output.WriteInt32(BiddingEndTime);
      }
      if (CurrAuctioningDropFlag_) {
        // Tag 42 is field 5, length-delimited: (5 << 3) | 2.
        output.WriteRawTag(42);
        output.WriteMessage(CurrAuctioningDrop);
      }
      if (IsAuctionEndFlag_) {
        // Tag 48 is field 6, varint: (6 << 3) | 0; the bool is written as a single 0 or 1 byte.
        output.WriteRawTag(48);
        output.WriteBool(IsAuctionEnd);
      }
      if (IsBiddingEndFlag_) {
        // Tag 56 is field 7, varint: (7 << 3) | 0.
        output.WriteRawTag(56);
        output.WriteBool(IsBiddingEnd);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (RewardPoolFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardPool);
      }
      if (DropsFlag_) {
        size += drops_.CalculateSize(_repeated_drops_codec);
      }
      if (BiddingEndTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BiddingEndTime);
      }
      if (CurrAuctioningDropFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrAuctioningDrop);
      }
      if (IsAuctionEndFlag_) {
        // A bool is one varint byte, so together with its tag the field costs a fixed 2 bytes.
        size += 1 + 1;
      }
      if (IsBiddingEndFlag_) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Each recognized tag updates one field. Unknown tags are skipped, so the remaining fields are
    /// still read.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            State = input.ReadInt32();
            StateFlag_ = true;
            break;
          }
          case 16: {
            RewardPool = input.ReadInt32();
            RewardPoolFlag_ = true;
            break;
          }
          case 26: {
            // Appends drops, so a reused instance keeps drops from earlier merges.
            drops_.AddEntriesFrom(input, _repeated_drops_codec);
            DropsFlag_ = true;
            break;
          }
          case 32: {
            BiddingEndTime = input.ReadInt32();
            BiddingEndTimeFlag_ = true;
            break;
          }
          case 42: {
            // Reuses an existing CurrAuctioningDrop, merging new fields into it.
            if (currAuctioningDrop_ == null) {
              currAuctioningDrop_ = new global::ProtoVO.PBFamilyEliteMonsterAuctionDrop();
            }
            input.ReadMessage(currAuctioningDrop_);
            CurrAuctioningDropFlag_ = true;
            break;
          }
          case 48: {
            // ReadBool treats any nonzero varint as true.
            IsAuctionEnd = input.ReadBool();
            IsAuctionEndFlag_ = true;
            break;
          }
          case 56: {
            IsBiddingEnd = input.ReadBool();
            IsBiddingEndFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion

    /// <summary>
    /// Tag 26 codec that frames each PBFamilyEliteMonsterAuctionDrop in Drops.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyEliteMonsterAuctionDrop> _repeated_drops_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBFamilyEliteMonsterAuctionDrop.Parser);
  }

  /// <summary>
  ///族拍卖掉落信息
  /// </summary>
  public sealed partial class PBFamilyEliteMonsterAuctionDrop : pb::IMessage
      {

    /// <summary>
    /// Carries nine fields numbered 1 to 9, so every tag is a single byte.
    /// </summary>
    private static readonly pb::MessageParser<PBFamilyEliteMonsterAuctionDrop> _parser = new pb::MessageParser<PBFamilyEliteMonsterAuctionDrop>(() => new PBFamilyEliteMonsterAuctionDrop());
    public static pb::MessageParser<PBFamilyEliteMonsterAuctionDrop> Parser { get { return _parser; } }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool IndexFlag_;
            /// <summary>
            /// An int32 with no bound. Nothing here ties it to a position in a Drops list.
            /// </summary>
            private int index_;
            /// <summary>
            /// 掉落索引
            /// </summary>
            public int Index {
              get { return index_; }
              set {
                index_ = value;
                IndexFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool DropIdFlag_;
            private int dropId_;
            /// <summary>
            /// 雇员NpcId
            /// </summary>
            public int DropId {
              get { return dropId_; }
              set {
                dropId_ = value;
                DropIdFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool PoolFlag_;
            /// <summary>
            /// Stored and sent as a plain int32.
            /// </summary>
            private int pool_;
            /// <summary>
            /// 金额池
            /// </summary>
            public int Pool {
              get { return pool_; }
              set {
                pool_ = value;
                PoolFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool CurrBidFlag_;
            /// <summary>
            /// Stored and sent as a plain int32.
            /// </summary>
            private int currBid_;
            /// <summary>
            /// 当前最高出价
            /// </summary>
            public int CurrBid {
              get { return currBid_; }
              set {
                currBid_ = value;
                CurrBidFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool MyBidFlag_;
            /// <summary>
            /// Holds one value per message; whichever MergeFrom record comes last wins.
            /// </summary>
            private int myBid_;
            /// <summary>
            /// 我的出价
            /// </summary>
            public int MyBid {
              get { return myBid_; }
              set {
                myBid_ = value;
                MyBidFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool StateFlag_;
            /// <summary>
            /// Neither this setter nor Result's checks the other, so any pairing of the two values
            /// can be sent.
            /// </summary>
            private int state_;
            /// <summary>
            /// 状态, 0-未拍到, 1-正在拍, 2-已结束, 需要结合Result使用
            /// </summary>
            public int State {
              get { return state_; }
              set {
                state_ = value;
                StateFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool ResultFlag_;
            /// <summary>
            /// Stored and sent as a plain int32.
            /// </summary>
            private int result_;
            /// <summary>
            /// 拍卖结果, 需要结合State使用
            /// </summary>
            public int Result {
              get { return result_; }
              set {
                result_ = value;
                ResultFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool EndTimeFlag_;
            /// <summary>
            /// An int32 varint. Reading or sending it performs no time conversion.
            /// </summary>
            private int endTime_;
            /// <summary>
            /// 会过时间戳, 倒计时使用
            /// </summary>
            public int EndTime {
              get { return endTime_; }
              set {
                endTime_ = value;
                EndTimeFlag_ = true;
              }
            }

            /// <summary>
            /// 协议码-已弃用
            /// </summary>
            public bool CurBidPlayerFlag_;
            /// <summary>
            /// Stays null until it is assigned or tag 74 is read.
            /// </summary>
            private global::ProtoVO.PBSimplePlayerInfo curBidPlayer_;
            /// <summary>
            /// 当前竞拍玩家信息
            /// </summary>
            public PBSimplePlayerInfo CurBidPlayer {
              get { return curBidPlayer_; }
              set {
                curBidPlayer_ = value;
                CurBidPlayerFlag_ = true;
              }
            }

    /// <summary>
    /// Writes fields 1 to 9 in order. Eight are varints and the last is a length-delimited player
    /// sub-message.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
      if (DropIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(DropId);
      }
      if (PoolFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Pool);
      }
      if (CurrBidFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(CurrBid);
      }
      if (MyBidFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(MyBid);
      }
      if (StateFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(State);
      }
      if (ResultFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(Result);
      }
      if (EndTimeFlag_) {
        // Tag 64 is field 8, varint: (8 << 3) | 0.
        output.WriteRawTag(64);
        output.WriteInt32(EndTime);
      }
      if (CurBidPlayerFlag_) {
        // Tag 74 is field 9, length-delimited: (9 << 3) | 2.
        output.WriteRawTag(74);
        output.WriteMessage(CurBidPlayer);
      }
    }

    /// <summary>
    /// For example, with only Index = 2 and CurrBid = 1000 set, the size is (1 + 1) + (1 + 2) = 5
    /// bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IndexFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
      }
      if (DropIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DropId);
      }
      if (PoolFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pool);
      }
      if (CurrBidFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrBid);
      }
      if (MyBidFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MyBid);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (ResultFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Result);
      }
      if (EndTimeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EndTime);
      }
      if (CurBidPlayerFlag_) {
        // Adds the tag byte to the length prefix and body counted by ComputeMessageSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurBidPlayer);
      }
      return size;
    }

    /// <summary>
    /// Overwrites each scalar on its tag. With a reused instance, fields absent from the input keep
    /// their old values and flags.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Index = input.ReadInt32();
            IndexFlag_ = true;
            break;
          }
          case 16: {
            DropId = input.ReadInt32();
            DropIdFlag_ = true;
            break;
          }
          case 24: {
            Pool = input.ReadInt32();
            PoolFlag_ = true;
            break;
          }
          case 32: {
            CurrBid = input.ReadInt32();
            CurrBidFlag_ = true;
            break;
          }
          case 40: {
            MyBid = input.ReadInt32();
            MyBidFlag_ = true;
            break;
          }
          case 48: {
            State = input.ReadInt32();
            StateFlag_ = true;
            break;
          }
          case 56: {
            Result = input.ReadInt32();
            ResultFlag_ = true;
            break;
          }
          case 64: {
            EndTime = input.ReadInt32();
            EndTimeFlag_ = true;
            break;
          }
          case 74: {
            // Creates the bidder object only if none exists. A later tag 74 merges into the same
            // object instead of replacing it.
            if (curBidPlayer_ == null) {
              curBidPlayer_ = new global::ProtoVO.PBSimplePlayerInfo();
            }
            input.ReadMessage(curBidPlayer_);
            CurBidPlayerFlag_ = true;
            break;
          }
        }
      }
    }

    #region Nested types

    #endregion
  }

  /// <summary>
  ///协议-04-63-产生一个新的场景拍卖
  /// 当拍完全部雇员时，系统自动再刷新掉落池。
  /// 若果刷新成功，则开启下一期的拍卖，5分钟倒计时。
  /// 若果刷新失效，系统开始重置领取奖励的状态。
  /// </summary>
  public sealed partial class ReqFamilyEliteMonsterAuctionLaunch : pb::IMessage
      {

    /// <summary>
    /// Parser for the launch request, which, like the enter and exit requests, has no fields.
    /// </summary>
    private static readonly pb::MessageParser<ReqFamilyEliteMonsterAuctionLaunch> _parser = new pb::MessageParser<ReqFamilyEliteMonsterAuctionLaunch>(() => new ReqFamilyEliteMonsterAuctionLaunch());
    public static pb::MessageParser<ReqFamilyEliteMonsterAuctionLaunch> Parser { get { return _parser; } }

    /// <summary>
    /// Writes nothing, because the message has no fields.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Reads to the end of the input and discards every field.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        input.SkipLastField();
      }
    }
  }
}

#endregion
#pragma warning restore 1591, 0612, 3021, 8981
#endregion Designer generated code
