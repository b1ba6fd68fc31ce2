/*
 * Protocol Buffers message classes for ranking data. Each field is written only when its public
 * presence flag is set, and setters and MergeFrom set that flag. PBRankInfo embeds one
 * PBRankPlayerInfo as a length-delimited sub-message, so its size and bytes depend on that inner
 * message's own CalculateSize and WriteTo. ReqRank holds two scalar fields, one of them a bool.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace ProtoVO {
  /// <summary>
  /// Alternates three int32 fields with three string fields, numbered 1 to 6. The ints use varint
  /// tags 8, 24 and 40, and the strings use length-delimited tags 18, 34 and 50.
  /// </summary>
  public sealed class PBRankPlayerInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBRankPlayerInfo> _parser = new pb::MessageParser<PBRankPlayerInfo>(() => new PBRankPlayerInfo());

    public static pb::MessageParser<PBRankPlayerInfo> Parser { get { return _parser; } }
    private int playerId_;
    public int PlayerId {
      get { return playerId_; }
      set { playerId_ = value; PlayerIdFlag_ = true; }
    }
    public bool PlayerIdFlag_;

    private string nickName_ = "";
    public string NickName {
      get { return nickName_; }
      // CheckNotNull throws ArgumentNullException before the assignment or the flag change, so a
      // rejected null leaves both the value and the flag unchanged.
      set { nickName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); NickNameFlag_ = true; }
    }
    public bool NickNameFlag_;

    private int familyId_;
    public int FamilyId {
      get { return familyId_; }
      set { familyId_ = value; FamilyIdFlag_ = true; }
    }
    public bool FamilyIdFlag_;

    private string familyName_ = "";
    public string FamilyName {
      get { return familyName_; }
      set { familyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); FamilyNameFlag_ = true; }
    }
    public bool FamilyNameFlag_;

    private int serverId_;
    public int ServerId {
      get { return serverId_; }
      set { serverId_ = value; ServerIdFlag_ = true; }
    }
    public bool ServerIdFlag_;

    private string serverName_ = "";
    public string ServerName {
      get { return serverName_; }
      set { serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); ServerNameFlag_ = true; }
    }
    public bool ServerNameFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PlayerId);
      }
      if (NickNameFlag_) {
        output.WriteRawTag(18);
        output.WriteString(NickName);
      }
      if (FamilyIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(FamilyId);
      }
      if (FamilyNameFlag_) {
        output.WriteRawTag(34);
        output.WriteString(FamilyName);
      }
      if (ServerIdFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(ServerId);
      }
      if (ServerNameFlag_) {
        output.WriteRawTag(50);
        output.WriteString(ServerName);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PlayerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerId);
      }
      if (NickNameFlag_) {
        // String fields cost one tag byte, a varint length and the UTF-8 bytes. A 10-byte name
        // adds 1 + 1 + 10 = 12.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NickName);
      }
      if (FamilyIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FamilyId);
      }
      if (FamilyNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FamilyName);
      }
      if (ServerIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerId);
      }
      if (ServerNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerName);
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
            PlayerId = input.ReadInt32();
            break;
          }
          case 18: {
            NickName = input.ReadString();
            break;
          }
          case 24: {
            FamilyId = input.ReadInt32();
            break;
          }
          case 34: {
            FamilyName = input.ReadString();
            break;
          }
          case 40: {
            ServerId = input.ReadInt32();
            break;
          }
          case 50: {
            ServerName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a rank, the nested player record as field 2, and four generic int32 values, Param1 to
  /// Param4, as fields 3 to 6.
  /// </summary>
  public sealed class PBRankInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBRankInfo> _parser = new pb::MessageParser<PBRankInfo>(() => new PBRankInfo());

    public static pb::MessageParser<PBRankInfo> Parser { get { return _parser; } }
    private int rank_;
    public int Rank {
      get { return rank_; }
      set { rank_ = value; RankFlag_ = true; }
    }
    public bool RankFlag_;

    private global::ProtoVO.PBRankPlayerInfo player_;
    public global::ProtoVO.PBRankPlayerInfo Player {
      get { return player_; }
      // The setter stores the given instance itself, so later changes to that object show up when
      // this message is written.
      set { player_ = value; PlayerFlag_ = true; }
    }
    public bool PlayerFlag_;

    private int param1_;
    public int Param1 {
      get { return param1_; }
      set { param1_ = value; Param1Flag_ = true; }
    }
    public bool Param1Flag_;

    private int param2_;
    public int Param2 {
      get { return param2_; }
      set { param2_ = value; Param2Flag_ = true; }
    }
    public bool Param2Flag_;

    private int param3_;
    public int Param3 {
      get { return param3_; }
      set { param3_ = value; Param3Flag_ = true; }
    }
    public bool Param3Flag_;

    private int param4_;
    public int Param4 {
      get { return param4_; }
      set { param4_ = value; Param4Flag_ = true; }
    }
    public bool Param4Flag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (RankFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Rank);
      }
      if (PlayerFlag_) {
        output.WriteRawTag(18);
        // WriteMessage writes a length prefix taken from the player's CalculateSize, then the
        // player's own fields.
        output.WriteMessage(Player);
      }
      if (Param1Flag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Param1);
      }
      if (Param2Flag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Param2);
      }
      if (Param3Flag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Param3);
      }
      if (Param4Flag_) {
        output.WriteRawTag(48);
        output.WriteInt32(Param4);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RankFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (PlayerFlag_) {
        // ComputeMessageSize includes the length prefix. A player whose fields take 20 bytes costs
        // 1 tag byte + 1 length byte + 20 = 22.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Player);
      }
      if (Param1Flag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Param1);
      }
      if (Param2Flag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Param2);
      }
      if (Param3Flag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Param3);
      }
      if (Param4Flag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Param4);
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
            Rank = input.ReadInt32();
            break;
          }
          case 18: {
            // An existing player_ is kept and merged into, so a second occurrence of field 2
            // updates the first one's fields instead of replacing them. A new instance is created
            // only when none exists yet.
            if (player_ == null) {
              player_ = new global::ProtoVO.PBRankPlayerInfo();
            }
            input.ReadMessage(player_);
            // The flag is set directly because the private field was filled, not the flag-setting
            // Player property.
            PlayerFlag_ = true;
            break;
          }
          case 24: {
            Param1 = input.ReadInt32();
            break;
          }
          case 32: {
            Param2 = input.ReadInt32();
            break;
          }
          case 40: {
            Param3 = input.ReadInt32();
            break;
          }
          case 48: {
            Param4 = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A request with an int32 Type as field 1 and a bool IsCross as field 2.
  /// </summary>
  public sealed class ReqRank : pb::IMessage {
    private static readonly pb::MessageParser<ReqRank> _parser = new pb::MessageParser<ReqRank>(() => new ReqRank());

    public static pb::MessageParser<ReqRank> Parser { get { return _parser; } }
    private int type_;
    public int Type {
      get { return type_; }
      set { type_ = value; TypeFlag_ = true; }
    }
    public bool TypeFlag_;

    private bool isCross_;
    public bool IsCross {
      get { return isCross_; }
      set { isCross_ = value; IsCrossFlag_ = true; }
    }
    public bool IsCrossFlag_;

    public void WriteTo(pb::CodedOutputStream output) {
      if (TypeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (IsCrossFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(IsCross);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (IsCrossFlag_) {
        // A bool always encodes as one byte, so the size is a constant 2 once the flag is set,
        // whether the value is true or false.
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Unknown tags are skipped, and a repeated Type or IsCross overwrites the earlier value.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Type = input.ReadInt32();
            break;
          }
          case 16: {
            IsCross = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}
#endregion Messages

#endregion Designer generated code
