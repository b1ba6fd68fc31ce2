/*
 * Hand-written protobuf codec for a flat player record of 34 fields: scalars, strings and two
 * repeated fields. Each field has a backing value plus a public bool flag. Setters and parsing
 * raise the flag, and WriteTo and CalculateSize emit or count a field only while its flag is true,
 * so "set to default" and "absent" stay distinguishable. Field numbers above 15 use two-byte
 * varint tags, which is why CalculateSize adds 2 instead of 1 for them. WriteTo and CalculateSize
 * must stay in step, field for field, for the computed size to match the bytes written.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO {
  public sealed class PBSimplePlayerInfo : pb::IMessage {
    /// <summary>
    /// Every XFlag_ field pairs with the backing field below it. All flags are public, so callers
    /// can clear one to drop that field from output while keeping its value.
    /// </summary>
    public bool RoleIdFlag_;
    private int roleId_;
    public bool RoleNameFlag_;
    private string roleName_ = "";
    public bool RoleIconFlag_;
    private string roleIcon_ = "";
    public bool AniFlag_;
    private int ani_;
    public bool LevelFlag_;
    private int level_;
    public bool SkinIdFlag_;
    private int skinId_;
    public bool AuraIdFlag_;
    private int auraId_;
    public bool AttributesFlag_;
    /// <summary>
    /// Holds field 8 as embedded KeyValueMap messages. The list object is readonly and never
    /// replaced; parsing appends to it, and callers change it through the Attributes getter.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> attributes_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public bool MouthFlag_;
    private string mouth_ = "";
    public bool NoseFlag_;
    private string nose_ = "";
    public bool EyeFlag_;
    private string eye_ = "";
    public bool TransmigrationFlag_;
    private int transmigration_;
    public bool RidePetIdFlag_;
    private int ridePetId_;
    public bool VipLevelFlag_;
    private int vipLevel_;
    public bool ClanIdFlag_;
    private int clanId_;
    public bool ClanNameFlag_;
    private string clanName_ = "";
    public bool ClanJoinTimeFlag_;
    private long clanJoinTime_;
    public bool CareerFlag_;
    private int career_;
    public bool ReputationHistoryFlag_;
    private int reputationHistory_;
    public bool OnlineFlag_;
    private bool online_;
    public bool ServerIdFlag_;
    private int serverId_;
    public bool MarkNameFlag_;
    private string markName_ = "";
    public bool WearTitleIdFlag_;
    private int wearTitleId_;
    public bool UsedNameShowListFlag_;
    /// <summary>
    /// Holds field 24 as a list of strings. Like attributes_, it is only ever mutated in place.
    /// </summary>
    private readonly pbc::RepeatedField<string> usedNameShowList_ = new pbc::RepeatedField<string>();
    public bool FriendInviteCheckFlag_;
    private int friendInviteCheck_;
    public bool ClanAutoFlag_;
    private bool clanAuto_;
    public bool IsBlackFlag_;
    private bool isBlack_;
    public bool LastLoginTimeFlag_;
    private long lastLoginTime_;
    public bool ServerNameFlag_;
    private string serverName_ = "";
    public bool TeamLeaderIdFlag_;
    private int teamLeaderId_;
    public bool TeamLeaderNameFlag_;
    private string teamLeaderName_ = "";
    public bool ChiefIdFlag_;
    private int chiefId_;
    public bool ChiefJobFlag_;
    private int chiefJob_;
    public bool VsFlag_;
    private int vs_;

    /// <summary>
    /// The parser's factory builds a fresh instance for every parse, so no flags or list contents
    /// carry over between parsed messages.
    /// </summary>
    private static readonly pb::MessageParser<PBSimplePlayerInfo> _parser = new pb::MessageParser<PBSimplePlayerInfo>(() => new PBSimplePlayerInfo());
    public static pb::MessageParser<PBSimplePlayerInfo> Parser { get { return _parser; } }

    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true;
      }
    }

    public string RoleName {
      get { return roleName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. Every string property therefore stays
        // non-null, and assigning "" still marks the field present.
        roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        RoleNameFlag_ = true;
      }
    }

    public string RoleIcon {
      get { return roleIcon_; }
      set {
        roleIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        RoleIconFlag_ = true;
      }
    }

    public int Ani {
      get { return ani_; }
      set {
        ani_ = value;
        AniFlag_ = true;
      }
    }

    public int Level {
      get { return level_; }
      set {
        level_ = value;
        LevelFlag_ = true;
      }
    }

    public int SkinId {
      get { return skinId_; }
      set {
        skinId_ = value;
        SkinIdFlag_ = true;
      }
    }

    public int AuraId {
      get { return auraId_; }
      set {
        auraId_ = value;
        AuraIdFlag_ = true;
      }
    }

    /// <summary>
    /// There is no setter, and any read of this getter sets AttributesFlag_, even one that only
    /// inspects the list. Output is still unaffected while the list is empty, because a repeated
    /// field with no entries writes no bytes.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Attributes {
      get {
        AttributesFlag_ = true;
        return attributes_;
      }
    }

    public string Mouth {
      get { return mouth_; }
      set {
        mouth_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        MouthFlag_ = true;
      }
    }

    public string Nose {
      get { return nose_; }
      set {
        nose_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NoseFlag_ = true;
      }
    }

    public string Eye {
      get { return eye_; }
      set {
        eye_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        EyeFlag_ = true;
      }
    }

    public int Transmigration {
      get { return transmigration_; }
      set {
        transmigration_ = value;
        TransmigrationFlag_ = true;
      }
    }

    public int RidePetId {
      get { return ridePetId_; }
      set {
        ridePetId_ = value;
        RidePetIdFlag_ = true;
      }
    }

    public int VipLevel {
      get { return vipLevel_; }
      set {
        vipLevel_ = value;
        VipLevelFlag_ = true;
      }
    }

    public int ClanId {
      get { return clanId_; }
      set {
        clanId_ = value;
        ClanIdFlag_ = true;
      }
    }

    public string ClanName {
      get { return clanName_; }
      set {
        clanName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ClanNameFlag_ = true;
      }
    }

    public long ClanJoinTime {
      get { return clanJoinTime_; }
      set {
        clanJoinTime_ = value;
        ClanJoinTimeFlag_ = true;
      }
    }

    public int Career {
      get { return career_; }
      set {
        career_ = value;
        CareerFlag_ = true;
      }
    }

    public int ReputationHistory {
      get { return reputationHistory_; }
      set {
        reputationHistory_ = value;
        ReputationHistoryFlag_ = true;
      }
    }

    public bool Online {
      get { return online_; }
      set {
        online_ = value;
        OnlineFlag_ = true;
      }
    }

    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }

    public string MarkName {
      get { return markName_; }
      set {
        markName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        MarkNameFlag_ = true;
      }
    }

    public int WearTitleId {
      get { return wearTitleId_; }
      set {
        wearTitleId_ = value;
        WearTitleIdFlag_ = true;
      }
    }

    /// <summary>
    /// Same pattern as Attributes: reading the list marks it present, and an empty list still
    /// contributes nothing to the output.
    /// </summary>
    public pbc::RepeatedField<string> UsedNameShowList {
      get {
        UsedNameShowListFlag_ = true;
        return usedNameShowList_;
      }
    }

    public int FriendInviteCheck {
      get { return friendInviteCheck_; }
      set {
        friendInviteCheck_ = value;
        FriendInviteCheckFlag_ = true;
      }
    }

    public bool ClanAuto {
      get { return clanAuto_; }
      set {
        clanAuto_ = value;
        ClanAutoFlag_ = true;
      }
    }

    public bool IsBlack {
      get { return isBlack_; }
      set {
        isBlack_ = value;
        IsBlackFlag_ = true;
      }
    }

    public long LastLoginTime {
      get { return lastLoginTime_; }
      set {
        lastLoginTime_ = value;
        LastLoginTimeFlag_ = true;
      }
    }

    public string ServerName {
      get { return serverName_; }
      set {
        serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ServerNameFlag_ = true;
      }
    }

    public int TeamLeaderId {
      get { return teamLeaderId_; }
      set {
        teamLeaderId_ = value;
        TeamLeaderIdFlag_ = true;
      }
    }

    public string TeamLeaderName {
      get { return teamLeaderName_; }
      set {
        teamLeaderName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        TeamLeaderNameFlag_ = true;
      }
    }

    public int ChiefId {
      get { return chiefId_; }
      set {
        chiefId_ = value;
        ChiefIdFlag_ = true;
      }
    }

    public int ChiefJob {
      get { return chiefJob_; }
      set {
        chiefJob_ = value;
        ChiefJobFlag_ = true;
      }
    }

    public int Vs {
      get { return vs_; }
      set {
        vs_ = value;
        VsFlag_ = true;
      }
    }

    /// <summary>
    /// 66 is field 8 with wire type 2 (length-delimited): (8 &lt;&lt; 3) | 2. The codec writes this
    /// tag and a length prefix before each KeyValueMap.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_attributes_codec
        = pb::FieldCodec.ForMessage(66, global::ProtoVO.KeyValueMap.Parser);
    /// <summary>
    /// 194 is field 24 with wire type 2: (24 &lt;&lt; 3) | 2. Because it exceeds 127, the codec
    /// writes it as two varint bytes before every string element.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_usedNameShowList_codec
        = pb::FieldCodec.ForString(194);

    /// <summary>
    /// Fields are emitted in ascending field number, matching the case order in MergeFrom. The byte
    /// count produced equals CalculateSize as long as no property or flag changes between the two
    /// calls.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RoleId);
      }
      if (RoleNameFlag_) {
        output.WriteRawTag(18);
        output.WriteString(RoleName);
      }
      if (RoleIconFlag_) {
        output.WriteRawTag(26);
        output.WriteString(RoleIcon);
      }
      if (AniFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Ani);
      }
      if (LevelFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Level);
      }
      if (SkinIdFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(SkinId);
      }
      if (AuraIdFlag_) {
        output.WriteRawTag(56);
        output.WriteInt32(AuraId);
      }
      if (AttributesFlag_) {
        // The codec writes a tag per element, so no WriteRawTag precedes this call. With the flag
        // set but zero entries, nothing is written.
        attributes_.WriteTo(output, _repeated_attributes_codec);
      }
      if (MouthFlag_) {
        output.WriteRawTag(74);
        output.WriteString(Mouth);
      }
      if (NoseFlag_) {
        output.WriteRawTag(82);
        output.WriteString(Nose);
      }
      if (EyeFlag_) {
        output.WriteRawTag(90);
        output.WriteString(Eye);
      }
      if (TransmigrationFlag_) {
        output.WriteRawTag(96);
        output.WriteInt32(Transmigration);
      }
      if (RidePetIdFlag_) {
        output.WriteRawTag(104);
        output.WriteInt32(RidePetId);
      }
      if (VipLevelFlag_) {
        output.WriteRawTag(112);
        output.WriteInt32(VipLevel);
      }
      if (ClanIdFlag_) {
        output.WriteRawTag(120);
        output.WriteInt32(ClanId);
      }
      if (ClanNameFlag_) {
        // These bytes are the varint form of tag 130 = (16 << 3) | 2. The low seven bits (2) plus
        // the continuation bit give 130, and the remaining 130 >> 7 = 1 gives the second byte.
        output.WriteRawTag(130, 1);
        output.WriteString(ClanName);
      }
      if (ClanJoinTimeFlag_) {
        output.WriteRawTag(136, 1);
        output.WriteInt64(ClanJoinTime);
      }
      if (CareerFlag_) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(Career);
      }
      if (ReputationHistoryFlag_) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(ReputationHistory);
      }
      if (OnlineFlag_) {
        output.WriteRawTag(160, 1);
        // A bool goes out as a single varint byte, 0 or 1, so a false value with its flag set
        // still costs three bytes in total.
        output.WriteBool(Online);
      }
      if (ServerIdFlag_) {
        output.WriteRawTag(168, 1);
        output.WriteInt32(ServerId);
      }
      if (MarkNameFlag_) {
        output.WriteRawTag(178, 1);
        output.WriteString(MarkName);
      }
      if (WearTitleIdFlag_) {
        output.WriteRawTag(184, 1);
        output.WriteInt32(WearTitleId);
      }
      if (UsedNameShowListFlag_) {
        // This call sits between fields 23 and 25 so that field 24 keeps its place in ascending
        // order.
        usedNameShowList_.WriteTo(output, _repeated_usedNameShowList_codec);
      }
      if (FriendInviteCheckFlag_) {
        output.WriteRawTag(200, 1);
        output.WriteInt32(FriendInviteCheck);
      }
      if (ClanAutoFlag_) {
        output.WriteRawTag(208, 1);
        output.WriteBool(ClanAuto);
      }
      if (IsBlackFlag_) {
        output.WriteRawTag(216, 1);
        output.WriteBool(IsBlack);
      }
      if (LastLoginTimeFlag_) {
        output.WriteRawTag(224, 1);
        output.WriteInt64(LastLoginTime);
      }
      if (ServerNameFlag_) {
        output.WriteRawTag(234, 1);
        output.WriteString(ServerName);
      }
      if (TeamLeaderIdFlag_) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(TeamLeaderId);
      }
      if (TeamLeaderNameFlag_) {
        output.WriteRawTag(250, 1);
        output.WriteString(TeamLeaderName);
      }
      if (ChiefIdFlag_) {
        // These bytes encode tag 256 = (32 << 3) | 0. The low seven bits are 0, and setting the
        // continuation bit gives 128; then 256 >> 7 = 2.
        output.WriteRawTag(128, 2);
        output.WriteInt32(ChiefId);
      }
      if (ChiefJobFlag_) {
        output.WriteRawTag(136, 2);
        output.WriteInt32(ChiefJob);
      }
      if (VsFlag_) {
        output.WriteRawTag(144, 2);
        output.WriteInt32(Vs);
      }
    }

    /// <summary>
    /// Mirrors WriteTo condition for condition, so a change to one must be made in the other. Tag
    /// widths are hard-coded: 1 byte for tags below 128 (fields 1 to 15) and 2 bytes for tags from
    /// 128 to 16383 (fields 16 to 34 here).
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (RoleIdFlag_) {
        // For example, RoleId = 300 needs two varint bytes, giving 1 + 2 = 3. A negative int32 is
        // sign-extended to 64 bits and always takes 10 value bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleId);
      }
      if (RoleNameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
      }
      if (RoleIconFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleIcon);
      }
      if (AniFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ani);
      }
      if (LevelFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (SkinIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinId);
      }
      if (AuraIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AuraId);
      }
      if (AttributesFlag_) {
        // The codec's size already includes one tag and one length prefix per element, which is
        // why no tag constant is added here.
        size += attributes_.CalculateSize(_repeated_attributes_codec);
      }
      if (MouthFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Mouth);
      }
      if (NoseFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Nose);
      }
      if (EyeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Eye);
      }
      if (TransmigrationFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Transmigration);
      }
      if (RidePetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RidePetId);
      }
      if (VipLevelFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipLevel);
      }
      if (ClanIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClanId);
      }
      if (ClanNameFlag_) {
        // The 2 covers the two-byte tag 130. ComputeStringSize includes the length prefix, so
        // ClanName = "Ann" counts as 2 + 1 + 3 = 6.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ClanName);
      }
      if (ClanJoinTimeFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(ClanJoinTime);
      }
      if (CareerFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Career);
      }
      if (ReputationHistoryFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ReputationHistory);
      }
      if (OnlineFlag_) {
        // A bool's value is always one byte, so no Compute call is needed: 2 tag bytes plus 1.
        size += 2 + 1;
      }
      if (ServerIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ServerId);
      }
      if (MarkNameFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(MarkName);
      }
      if (WearTitleIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(WearTitleId);
      }
      if (UsedNameShowListFlag_) {
        // For example, the entries "a" and "bc" count as (2 + 1 + 1) + (2 + 1 + 2) = 9 bytes,
        // since each element carries its own two-byte tag and length prefix.
        size += usedNameShowList_.CalculateSize(_repeated_usedNameShowList_codec);
      }
      if (FriendInviteCheckFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FriendInviteCheck);
      }
      if (ClanAutoFlag_) {
        size += 2 + 1;
      }
      if (IsBlackFlag_) {
        size += 2 + 1;
      }
      if (LastLoginTimeFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(LastLoginTime);
      }
      if (ServerNameFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ServerName);
      }
      if (TeamLeaderIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TeamLeaderId);
      }
      if (TeamLeaderNameFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(TeamLeaderName);
      }
      if (ChiefIdFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ChiefId);
      }
      if (ChiefJobFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ChiefJob);
      }
      if (VsFlag_) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Vs);
      }

      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at end of input. Scalars and strings overwrite any
    /// earlier value, while repeated fields append. Called on an already filled instance, it merges
    /// into it rather than replacing it. Every assignment goes through a setter or an explicit flag
    /// write, so every field read is marked present.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped, including a known field number arriving with a different
            // wire type. For example, field 1 sent length-delimited has tag 10, which matches no
            // case and is discarded.
            input.SkipLastField();
            break;
          case 8: {
            this.RoleId = input.ReadInt32();
            break;
          }
          case 18: {
            this.RoleName = input.ReadString();
            break;
          }
          case 26: {
            this.RoleIcon = input.ReadString();
            break;
          }
          case 32: {
            this.Ani = input.ReadInt32();
            break;
          }
          case 40: {
            this.Level = input.ReadInt32();
            break;
          }
          case 48: {
            this.SkinId = input.ReadInt32();
            break;
          }
          case 56: {
            this.AuraId = input.ReadInt32();
            break;
          }
          case 66: {
            // AddEntriesFrom appends the decoded entry to the existing list. The flag is set
            // explicitly because writing to the private field bypasses the Attributes getter that
            // would otherwise raise it.
            this.attributes_.AddEntriesFrom(input, _repeated_attributes_codec);
            this.AttributesFlag_ = true;
            break;
          }
          case 74: {
            this.Mouth = input.ReadString();
            break;
          }
          case 82: {
            this.Nose = input.ReadString();
            break;
          }
          case 90: {
            this.Eye = input.ReadString();
            break;
          }
          case 96: {
            this.Transmigration = input.ReadInt32();
            break;
          }
          case 104: {
            this.RidePetId = input.ReadInt32();
            break;
          }
          case 112: {
            this.VipLevel = input.ReadInt32();
            break;
          }
          case 120: {
            this.ClanId = input.ReadInt32();
            break;
          }
          // The case matches the whole decoded tag value, not its first byte; ReadTag has already
          // combined the two bytes 130, 1 into 130.
          case 130: {
            this.ClanName = input.ReadString();
            break;
          }
          case 136: {
            this.ClanJoinTime = input.ReadInt64();
            break;
          }
          case 144: {
            this.Career = input.ReadInt32();
            break;
          }
          case 152: {
            this.ReputationHistory = input.ReadInt32();
            break;
          }
          case 160: {
            this.Online = input.ReadBool();
            break;
          }
          case 168: {
            this.ServerId = input.ReadInt32();
            break;
          }
          case 178: {
            this.MarkName = input.ReadString();
            break;
          }
          case 184: {
            this.WearTitleId = input.ReadInt32();
            break;
          }
          case 194: {
            // Each occurrence of tag 194 appends one more string. Repeated entries accumulate
            // rather than replacing earlier ones.
            this.usedNameShowList_.AddEntriesFrom(input, _repeated_usedNameShowList_codec);
            this.UsedNameShowListFlag_ = true;
            break;
          }
          case 200: {
            this.FriendInviteCheck = input.ReadInt32();
            break;
          }
          case 208: {
            this.ClanAuto = input.ReadBool();
            break;
          }
          case 216: {
            this.IsBlack = input.ReadBool();
            break;
          }
          case 224: {
            this.LastLoginTime = input.ReadInt64();
            break;
          }
          case 234: {
            this.ServerName = input.ReadString();
            break;
          }
          case 240: {
            this.TeamLeaderId = input.ReadInt32();
            break;
          }
          case 250: {
            this.TeamLeaderName = input.ReadString();
            break;
          }
          // 256 is the decoded value of the two bytes 128, 2 written in WriteTo: field 32, varint.
          case 256: {
            this.ChiefId = input.ReadInt32();
            break;
          }
          case 264: {
            this.ChiefJob = input.ReadInt32();
            break;
          }
          case 272: {
            // 272 is (34 << 3) | 0, the highest field number this message reads.
            this.Vs = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
