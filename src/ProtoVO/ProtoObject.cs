/*
 * Defines protobuf message classes that encode and decode themselves by hand through
 * Google.Protobuf's CodedOutputStream and CodedInputStream, keeping a public boolean presence flag
 * beside every value. A property setter stores the value and raises its flag, and CalculateSize
 * and WriteTo then test the same flags in the same field order, so only flagged fields reach the
 * wire; a flagged zero or empty string is still written. MergeFrom reads tags until the stream
 * returns 0, switches on the whole decoded tag value, and assigns the matching property. Each
 * class exposes a static MessageParser whose factory creates a blank instance for parsing. Reading
 * a repeated-field property raises its flag even when nothing is added.
 */
using System;

namespace ProtoVO
{
    /// <summary>
    /// Sixteen fields numbered 1 to 11 and 13 to 17 on the wire; number 12 is never written, and
    /// any tag carrying it falls to the default branch of MergeFrom.
    /// </summary>
    public sealed class PBNpcInfo : Google.Protobuf.IMessage {
    /// <summary>
    /// Each Flag_ field records whether the value declared after it is present. The flags are
    /// public, so a caller can set one back to false to leave that field out of CalculateSize and
    /// WriteTo while the stored value stays as it was.
    /// </summary>
    public bool IdFlag_;
    private int id_;
    public bool ConfigIdFlag_;
    private int configId_;
    public bool XFlag_;
    private int x_;
    public bool YFlag_;
    private int y_;
    public bool AniFlag_;
    private int ani_;
    public bool RoleNameFlag_;
    /// <summary>
    /// Starts as an empty string rather than null, so RoleName can be read before any assignment;
    /// the setter keeps it non-null from then on.
    /// </summary>
    private string roleName_ = "";
    public bool ClanNameFlag_;
    private string clanName_ = "";

    public bool RideModelIdFlag_;
    private int rideModelId_;

    public bool SkinIdFlag_;
    private int skinId_;

    public bool MaxHpFlag_;
    private int maxHp_;
    public bool HpFlag_;
    private int hp_;

    public bool ReadyEndTimeFlag_;
    private int readyEndTime_;
    public bool ChallengeEndTimeFlag_;
    private int challengeEndTime_;
    public bool FamilyBossStateFlag_;
    private int familyBossState_;
    public bool WorldTextFlag_;
    private string worldText_ = "";

    public bool WorldBossKillTeamFlag_;
    private int worldBossKillTeam_;
    /// <summary>
    /// One parser shared by all callers; its factory gives each parse a fresh PBNpcInfo, so parsed
    /// flags start false.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<PBNpcInfo> _parser = new Google.Protobuf.MessageParser<PBNpcInfo>(() => new PBNpcInfo());
    public static Google.Protobuf.MessageParser<PBNpcInfo> Parser { get { return _parser;} }


    public int Id
    {
        get
        {
            return id_;
        }
        set
        {
            // Any value, including 0, raises the flag, so setting Id = 0 makes WriteTo emit field
            // 1 with a zero value.
            id_ = value;
            IdFlag_ = true;
        }
    }

    public int ConfigId
    {
        get
        {
            return configId_;
        }
        set
        {
            configId_ = value;
            ConfigIdFlag_ = true;
        }
    }

    public int X
    {
        get
        {
            return x_;
        }
        set
        {
            x_ = value;
            XFlag_ = true;
        }
    }

    public int Y
    {
        get
        {
            return y_;
        }
        set
        {
            y_ = value;
            YFlag_ = true;
        }
    }

    public int Ani
    {
        get
        {
            return ani_;
        }
        set
        {
            ani_ = value;
            AniFlag_ = true;
        }
    }

    public string RoleName
    {
        get
        {
            return roleName_;
        }
        set
        {
            // CheckNotNull throws ArgumentNullException for null before the assignment runs, so
            // both roleName_ and RoleNameFlag_ keep their previous state.
            roleName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            RoleNameFlag_ = true;
        }
    }

    public string ClanName
    {
        get
        {
            return clanName_;
        }
        set
        {
            clanName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            ClanNameFlag_ = true;
        }
    }

    /// <summary>
    //骑乘
    /// </summary>
    public int RideModelId
    {
        get
        {
            return rideModelId_;
        }
        set
        {
            rideModelId_ = value;
            RideModelIdFlag_ = true;
        }
    }

    public int SkinId
    {
        get
        {
            return skinId_;
        }
        set
        {
            skinId_ = value;
            SkinIdFlag_ = true;
        }
    }

    public int MaxHp {
        get {
            return maxHp_;
        }
        set {
            maxHp_ = value;
            MaxHpFlag_ = true;
        }
    }
    public int Hp {
        get {
            return hp_;
        }
        set {
            hp_ = value;
            HpFlag_ = true;
        }
    }

    public int ReadyEndTime {
        get {
            return readyEndTime_;
        }
        set {
            readyEndTime_ = value;
            ReadyEndTimeFlag_ = true;
        }
    }
    public int ChallengeEndTime {
        get {
            return challengeEndTime_;
        }
        set {
            challengeEndTime_ = value;
            ChallengeEndTimeFlag_ = true;
        }
    }
    public int FamilyBossState {
        get {
            return familyBossState_;
        }
        set {
            familyBossState_ = value;
            FamilyBossStateFlag_ = true;
        }
    }
    public string WorldText {
        get {
            return worldText_;
        }
        set {
            // Null is rejected here as in the other string setters; an empty string is accepted
            // and still marks the field present.
            worldText_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            WorldTextFlag_ = true;
        }
    }

    public int WorldBossKillTeam
    {
        get
        {
            return worldBossKillTeam_;
        }
        set
        {
            worldBossKillTeam_ = value;
            WorldBossKillTeamFlag_ = true;
        }
    }

    /// <summary>
    /// Emits each flagged field as a fixed tag followed by its value, in rising field-number order.
    /// The tag widths written here must equal the byte counts CalculateSize adds, because callers
    /// that size a buffer from CalculateSize rely on the two agreeing.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
        if (IdFlag_) {
            // Tag 8 is field 1 shifted left three bits with wire type 0, meaning a varint follows.
            output.WriteRawTag(8);
            output.WriteInt32(Id);
        }
        if (ConfigIdFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(ConfigId);
        }
        if (XFlag_) {
            output.WriteRawTag(24);
            output.WriteInt32(X);
        }
        if (YFlag_) {
            output.WriteRawTag(32);
            output.WriteInt32(Y);
        }
        if (AniFlag_) {
            output.WriteRawTag(40);
            output.WriteInt32(Ani);
        }
        if (RoleNameFlag_) {
            // Tag 50 is (6 << 3) | 2: wire type 2 is length-delimited, so WriteString emits a
            // length varint followed by the UTF-8 bytes.
            output.WriteRawTag(50);
            output.WriteString(RoleName);
        }
        if (ClanNameFlag_) {
            output.WriteRawTag(58);
            output.WriteString(ClanName);
        }
        if (RideModelIdFlag_) {
            output.WriteRawTag(64);
            output.WriteInt32(RideModelId);
        }
        if (SkinIdFlag_) {
            output.WriteRawTag(72);
            output.WriteInt32(SkinId);
        }
        if (MaxHpFlag_) {
            output.WriteRawTag(80);
            output.WriteInt32(MaxHp);
        }
        if (HpFlag_) {
            output.WriteRawTag(88);
            output.WriteInt32(Hp);
        }
        if (ReadyEndTimeFlag_) {
            // Tag 104 is 13 << 3 with wire type 0; the jump from 88 (field 11) passes over field
            // 12.
            output.WriteRawTag(104);
            output.WriteInt32(ReadyEndTime);
        }
        if (ChallengeEndTimeFlag_) {
            output.WriteRawTag(112);
            output.WriteInt32(ChallengeEndTime);
        }
        if (FamilyBossStateFlag_) {
            output.WriteRawTag(120);
            output.WriteInt32(FamilyBossState);
        }
        if (WorldTextFlag_) {
            // Field 16 with wire type 2 gives tag value 130, above 127, so its varint takes two
            // bytes: the low seven bits (2) with the continuation bit set give 130, then the
            // remaining 1.
            output.WriteRawTag(130, 1);
            output.WriteString(WorldText);
        }
        if (WorldBossKillTeamFlag_) {
            // Field 17 with wire type 0 gives tag value 136, encoded as 136 with the continuation
            // bit already set, then 1.
            output.WriteRawTag(136, 1);
            output.WriteInt32(WorldBossKillTeam);
        }
    }

    /// <summary>
    /// Adds one tag byte plus the value's encoded size for each flagged field. For Id = 300 the
    /// varint needs two bytes, so 3 is added; for Id = -1 the int32 is sign-extended to ten bytes,
    /// so 11 is added.
    /// </summary>
    public int CalculateSize() {
        int size = 0;
        if (IdFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
        }
        if (ConfigIdFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
        }
        if (XFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(X);
        }
        if (YFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Y);
        }
        if (AniFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Ani);
        }
        if (RoleNameFlag_) {
            // ComputeStringSize counts the length prefix plus the UTF-8 bytes; RoleName = "abc"
            // gives 1 + 3, so 5 is added with the tag byte.
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(RoleName);
        }
        if (ClanNameFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ClanName);
        }
        if (RideModelIdFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RideModelId);
        }
        if (SkinIdFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SkinId);
        }

        if (MaxHpFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MaxHp);
        }
        if (HpFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Hp);
        }
        if (ReadyEndTimeFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ReadyEndTime);
        }
        if (ChallengeEndTimeFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ChallengeEndTime);
        }
        if (FamilyBossStateFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FamilyBossState);
        }
        if (WorldTextFlag_) {
            // 2 here, not 1, because tag 130 is written as two bytes in WriteTo.
            size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(WorldText);
        }
        if (WorldBossKillTeamFlag_) {
            size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(WorldBossKillTeam);
        }

        return size;
    }

    /// <summary>
    /// Merges into the current state rather than replacing it: a field in the input overwrites the
    /// stored value, and a field absent from the input keeps both its value and its flag. The loop
    /// ends when ReadTag returns 0 at the end of the input.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    // Unknown tags, including a known field number arriving with another wire
                    // type, are read past and dropped, so a later WriteTo does not reproduce them.
                    input.SkipLastField();
                    break;
                case 8: {
                    // Assignment goes through the property setter, which already stores the value
                    // and raises IdFlag_.
                    Id = input.ReadInt32();
                    IdFlag_ = true;
                    break;
                }
                case 16: {
                    ConfigId = input.ReadInt32();
                    ConfigIdFlag_ = true;
                    break;
                }
                case 24: {
                    X = input.ReadInt32();
                    XFlag_ = true;
                    break;
                }
                case 32: {
                    Y = input.ReadInt32();
                    YFlag_ = true;
                    break;
                }
                case 40: {
                    Ani = input.ReadInt32();
                    AniFlag_ = true;
                    break;
                }
                case 50: {
                    // Assigned through the setter, so the same null check as a direct RoleName
                    // assignment applies.
                    RoleName = input.ReadString();
                    RoleNameFlag_ = true;
                    break;
                }
                case 58: {
                    ClanName = input.ReadString();
                    ClanNameFlag_ = true;
                    break;
                }
                case 64: {
                    RideModelId = input.ReadInt32();
                    RideModelIdFlag_ = true;
                    break;
                }
                case 72: {
                    SkinId = input.ReadInt32();
                    SkinIdFlag_ = true;
                    break;
                }
                case 80: {
                    MaxHp = input.ReadInt32();
                    MaxHpFlag_ = true;
                    break;
                }
                case 88: {
                    Hp = input.ReadInt32();
                    HpFlag_ = true;
                    break;
                }
                case 104: {
                    ReadyEndTime = input.ReadInt32();
                    ReadyEndTimeFlag_ = true;
                    break;
                }
                case 112: {
                    ChallengeEndTime = input.ReadInt32();
                    ChallengeEndTimeFlag_ = true;
                    break;
                }
                case 120: {
                    FamilyBossState = input.ReadInt32();
                    FamilyBossStateFlag_ = true;
                    break;
                }
                // ReadTag decodes the two bytes 130, 1 into the single value 130, so this case
                // matches field 16 as a length-delimited string.
                case 130: {
                    WorldText = input.ReadString();
                    WorldTextFlag_ = true;
                    break;
                }
                case 136: {
                    WorldBossKillTeam = input.ReadInt32();
                    WorldBossKillTeamFlag_ = true;
                    break;
                }
            }
        }
    }
}
    /// <summary>
    /// Seven fields numbered 1 to 7, all with tags under 128, so every tag takes one byte.
    /// </summary>
    public sealed class PBStallInfo : Google.Protobuf.IMessage {
    public bool IdFlag_;
    private int id_;
    public bool RoleIdFlag_;
    private int roleId_;
    public bool XFlag_;
    private int x_;
    public bool YFlag_;
    private int y_;
    public bool StallNameFlag_;
    /// <summary>
    /// Empty-string default keeps StallName readable before any assignment.
    /// </summary>
    private string stallName_ = "";
    public bool StateFlag_;
    private int state_;
    public bool TypeFlag_;
    private int type_;
    private static readonly Google.Protobuf.MessageParser<PBStallInfo> _parser = new Google.Protobuf.MessageParser<PBStallInfo>(() => new PBStallInfo());
    public static Google.Protobuf.MessageParser<PBStallInfo> Parser { get { return _parser;} }


    public int Id {
        get {
            return id_;
        }
        set {
            id_ = value;
            IdFlag_ = true;
        }
    }
    public int RoleId {
        get {
            return roleId_;
        }
        set {
            roleId_ = value;
            RoleIdFlag_ = true;
        }
    }
    public int X {
        get {
            return x_;
        }
        set {
            x_ = value;
            XFlag_ = true;
        }
    }
    public int Y {
        get {
            return y_;
        }
        set {
            y_ = value;
            YFlag_ = true;
        }
    }
    public string StallName {
        get {
            return stallName_;
        }
        set {
            stallName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            StallNameFlag_ = true;
        }
    }
    public int State {
        get {
            return state_;
        }
        set {
            state_ = value;
            StateFlag_ = true;
        }
    }
    public int Type {
        get {
            return type_;
        }
        set {
            type_ = value;
            TypeFlag_ = true;
        }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
        if (IdFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(Id);
        }
        if (RoleIdFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(RoleId);
        }
        if (XFlag_) {
            output.WriteRawTag(24);
            output.WriteInt32(X);
        }
        if (YFlag_) {
            output.WriteRawTag(32);
            output.WriteInt32(Y);
        }
        if (StallNameFlag_) {
            // Tag 42 is (5 << 3) | 2, marking StallName as length-delimited.
            output.WriteRawTag(42);
            output.WriteString(StallName);
        }
        if (StateFlag_) {
            output.WriteRawTag(48);
            output.WriteInt32(State);
        }
        if (TypeFlag_) {
            output.WriteRawTag(56);
            output.WriteInt32(Type);
        }
    }

    /// <summary>
    /// Every tag in this class is at most 56, so each field costs one tag byte plus its value.
    /// </summary>
    public int CalculateSize() {
        int size = 0;
        if (IdFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
        }
        if (RoleIdFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RoleId);
        }
        if (XFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(X);
        }
        if (YFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Y);
        }
        if (StallNameFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(StallName);
        }
        if (StateFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
        }
        if (TypeFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
        }
        return size;
    }

    /// <summary>
    /// Scalars overwrite and absent fields keep their state; tags other than the seven listed are
    /// skipped and lost.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    input.SkipLastField();
                    break;
                case 8: {
                    Id = input.ReadInt32();
                    IdFlag_ = true;
                    break;
                }
                case 16: {
                    RoleId = input.ReadInt32();
                    RoleIdFlag_ = true;
                    break;
                }
                case 24: {
                    X = input.ReadInt32();
                    XFlag_ = true;
                    break;
                }
                case 32: {
                    Y = input.ReadInt32();
                    YFlag_ = true;
                    break;
                }
                case 42: {
                    StallName = input.ReadString();
                    StallNameFlag_ = true;
                    break;
                }
                case 48: {
                    State = input.ReadInt32();
                    StateFlag_ = true;
                    break;
                }
                case 56: {
                    Type = input.ReadInt32();
                    TypeFlag_ = true;
                    break;
                }
            }
        }
    }
}
    /// <summary>
    /// Four varint fields numbered 1 to 4, carried in the same flag-guarded way.
    /// </summary>
    public sealed class ReqBirthPos : Google.Protobuf.IMessage {
    public bool MapIdFlag_;
    private int mapId_;
    public bool XFlag_;
    private int x_;
    public bool YFlag_;
    private int y_;
    public bool PetFlag_;
    private int pet_;
    private static readonly Google.Protobuf.MessageParser<ReqBirthPos> _parser = new Google.Protobuf.MessageParser<ReqBirthPos>(() => new ReqBirthPos());
    public static Google.Protobuf.MessageParser<ReqBirthPos> Parser { get { return _parser;} }


    public int MapId {
        get {
            return mapId_;
        }
        set {
            mapId_ = value;
            MapIdFlag_ = true;
        }
    }
    public int X {
        get {
            return x_;
        }
        set {
            x_ = value;
            XFlag_ = true;
        }
    }
    public int Y {
        get {
            return y_;
        }
        set {
            y_ = value;
            YFlag_ = true;
        }
    }
    public int Pet {
        get {
            return pet_;
        }
        set {
            pet_ = value;
            PetFlag_ = true;
        }
    }

    /// <summary>
    /// An unflagged field adds no bytes; an instance with no flags set writes nothing and reports
    /// size 0.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
        if (MapIdFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(MapId);
        }
        if (XFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(X);
        }
        if (YFlag_) {
            output.WriteRawTag(24);
            output.WriteInt32(Y);
        }
        if (PetFlag_) {
            output.WriteRawTag(32);
            output.WriteInt32(Pet);
        }
    }

    public int CalculateSize() {
        int size = 0;
        if (MapIdFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MapId);
        }
        if (XFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(X);
        }
        if (YFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Y);
        }
        if (PetFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Pet);
        }
        return size;
    }

    /// <summary>
    /// Tags 8, 16, 24 and 32 map to fields 1 to 4; each is read as a varint int32.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    input.SkipLastField();
                    break;
                case 8: {
                    MapId = input.ReadInt32();
                    MapIdFlag_ = true;
                    break;
                }
                case 16: {
                    X = input.ReadInt32();
                    XFlag_ = true;
                    break;
                }
                case 24: {
                    Y = input.ReadInt32();
                    YFlag_ = true;
                    break;
                }
                case 32: {
                    Pet = input.ReadInt32();
                    PetFlag_ = true;
                    break;
                }
            }
        }
    }
}
    /// <summary>
    /// A single varint field numbered 1. If Code is never set, WriteTo emits nothing, and parsing
    /// such a message leaves Code at 0 with CodeFlag_ false.
    /// </summary>
    public sealed class AckBirthPos : Google.Protobuf.IMessage {
    public bool CodeFlag_;
    private int code_;
    private static readonly Google.Protobuf.MessageParser<AckBirthPos> _parser = new Google.Protobuf.MessageParser<AckBirthPos>(() => new AckBirthPos());
    public static Google.Protobuf.MessageParser<AckBirthPos> Parser { get { return _parser;} }

    public int Code {
        get {
            return code_;
        }
        set {
            code_ = value;
            CodeFlag_ = true;
        }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
        if (CodeFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(Code);
        }
    }

    /// <summary>
    /// For Code = 0 with the flag set the size is 2: one tag byte and one varint byte.
    /// </summary>
    public int CalculateSize() {
        int size = 0;
        if (CodeFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
        }
        return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    input.SkipLastField();
                    break;
                case 8: {
                    Code = input.ReadInt32();
                    CodeFlag_ = true;
                    break;
                }
            }
        }
    }
}
   /// <summary>
   /// A single varint field numbered 1, encoded like AckBirthPos.
   /// </summary>
   public sealed class ReqPickup : Google.Protobuf.IMessage {

    public bool IdFlag_;
    private int id_;
    private static readonly Google.Protobuf.MessageParser<ReqPickup> _parser = new Google.Protobuf.MessageParser<ReqPickup>(() => new ReqPickup());
    public static Google.Protobuf.MessageParser<ReqPickup> Parser { get { return _parser;} }

    public int Id
    {
        get
        {
            return id_;
        }
        set
        {
            id_ = value;
            IdFlag_ = true;
        }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
        if (IdFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(Id);
        }
    }

    public int CalculateSize() {
        int size = 0;
        if (IdFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
        }
        return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    input.SkipLastField();
                    break;
                case 8: {
                    Id = input.ReadInt32();
                    IdFlag_ = true;
                    break;
                }
            }
        }
    }
}
    /// <summary>
    /// Carries no fields: WriteTo writes nothing, CalculateSize returns 0, and MergeFrom reads past
    /// and discards every field it meets.
    /// </summary>
    public sealed class ReqMechanicalBonusInfo : Google.Protobuf.IMessage {

    private static readonly Google.Protobuf.MessageParser<ReqMechanicalBonusInfo> _parser = new Google.Protobuf.MessageParser<ReqMechanicalBonusInfo>(() => new ReqMechanicalBonusInfo());
    public static Google.Protobuf.MessageParser<ReqMechanicalBonusInfo> Parser { get { return _parser;} }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
    }

    public int CalculateSize() {
        int size = 0;
        return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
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
    /// <summary>
    /// Holds two scalar fields (numbers 1 and 4) and two repeated int32 fields (numbers 2 and 3)
    /// written in packed form.
    /// </summary>
    public sealed class PBMechanicalBonusInfo : Google.Protobuf.IMessage {
    public bool TypeFlag_;
    private int type_;

    public bool ConfigIdsFlag_;
    /// <summary>
    /// Readonly, so the list object is never replaced; MergeFrom appends to it, and parsing twice
    /// into one instance accumulates entries.
    /// </summary>
    private readonly Google.Protobuf.Collections.RepeatedField<int> configIds_ = new Google.Protobuf.Collections.RepeatedField<int>();
    public bool CIdsFlag_;
    private readonly Google.Protobuf.Collections.RepeatedField<int> cIds_ = new Google.Protobuf.Collections.RepeatedField<int>();
    public bool DaysFlag_;
    private int days_;
    private static readonly Google.Protobuf.MessageParser<PBMechanicalBonusInfo> _parser = new Google.Protobuf.MessageParser<PBMechanicalBonusInfo>(() => new PBMechanicalBonusInfo());
    /// <summary>
    /// 18 is (2 &lt;&lt; 3) | 2, the packed form: the codec writes one tag, one total length, then
    /// all values as back-to-back varints.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_configIds_codec
        = Google.Protobuf.FieldCodec.ForInt32(18);
    /// <summary>
    /// 26 is (3 &lt;&lt; 3) | 2, the packed tag for field 3.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_cIds_codec
        = Google.Protobuf.FieldCodec.ForInt32(26);
    public static Google.Protobuf.MessageParser<PBMechanicalBonusInfo> Parser { get { return _parser;} }

    public int Type {
        get {
            return type_;
        }
        set {
            type_ = value;
            TypeFlag_ = true;
        }
    }

    /// <summary>
    /// The getter raises ConfigIdsFlag_ on any read, even one that only inspects the list; an empty
    /// list still adds no bytes, since RepeatedField writes nothing when it has zero entries.
    /// </summary>
    public Google.Protobuf.Collections.RepeatedField<int> ConfigIds {
        get {
            ConfigIdsFlag_ = true;
            return configIds_;
        }
    }

    public Google.Protobuf.Collections.RepeatedField<int> CIds {
        get {
            CIdsFlag_ = true;
            return cIds_;
        }
    }

    public int Days {
        get {
            return days_;
        }
        set {
            days_ = value;
            DaysFlag_ = true;
        }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
        if (TypeFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(Type);
        }

        // Example: ConfigIds {1, 300} gives tag 18, length 3, then 1 (one byte) and 300 (two
        // bytes), 5 bytes in all, matching what CalculateSize adds for this field.
        if (ConfigIdsFlag_) {
            configIds_.WriteTo(output, _repeated_configIds_codec);
        }
        if (CIdsFlag_) {
            cIds_.WriteTo(output, _repeated_cIds_codec);
        }
        if (DaysFlag_) {
            // Tag 32 is field 4 with wire type 0.
            output.WriteRawTag(32);
            output.WriteInt32(Days);
        }
    }

    public int CalculateSize() {
        int size = 0;
        if (TypeFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
        }
        if (ConfigIdsFlag_) {
            // The codec's size already includes the tag and length prefix, so no separate tag byte
            // is added as it is for the scalars.
            size += configIds_.CalculateSize(_repeated_configIds_codec);
        }
        if (CIdsFlag_) {
            size += cIds_.CalculateSize(_repeated_cIds_codec);
        }
        if (DaysFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Days);
        }
        return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    input.SkipLastField();
                    break;
                case 8: {
                    Type = input.ReadInt32();
                    TypeFlag_ = true;
                    break;
                }
                // Accepts both 16, a single unpacked varint entry, and 18, a packed run;
                // AddEntriesFrom reads one value or the whole run and appends it.
                case 16:
                case 18: {
                    configIds_.AddEntriesFrom(input, _repeated_configIds_codec);
                    ConfigIdsFlag_ = true;
                    break;
                }
                // Same dual handling for field 3: 24 unpacked, 26 packed.
                case 24:
                case 26: {
                    cIds_.AddEntriesFrom(input, _repeated_cIds_codec);
                    CIdsFlag_ = true;
                    break;
                }
                case 32: {
                    Days = input.ReadInt32();
                    DaysFlag_ = true;
                    break;
                }
            }
        }
    }
}
    /// <summary>
    /// Carries a repeated nested PBMechanicalBonusInfo list as field 1 and three scalar fields
    /// numbered 2 to 4, one of them a bool.
    /// </summary>
    public sealed class AckMechanicalBonusInfo : Google.Protobuf.IMessage {

    public bool BonusInfosFlag_;
    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBMechanicalBonusInfo> bonusInfos_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBMechanicalBonusInfo>();
    public bool TypeFlag_;
    private int type_;
    public bool RechargeFlag_;
    private bool recharge_;
    public bool RechargeAmountFlag_;
    private int rechargeAmount_;
    private static readonly Google.Protobuf.MessageParser<AckMechanicalBonusInfo> _parser = new Google.Protobuf.MessageParser<AckMechanicalBonusInfo>(() => new AckMechanicalBonusInfo());
    /// <summary>
    /// 10 is (1 &lt;&lt; 3) | 2; each list element gets its own tag 10 and length prefix, and is
    /// parsed with PBMechanicalBonusInfo.Parser, so every element decodes into a fresh instance.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBMechanicalBonusInfo> _repeated_bonusInfos_codec
        = Google.Protobuf.FieldCodec.ForMessage(10, global::ProtoVO.PBMechanicalBonusInfo.Parser);
    public static Google.Protobuf.MessageParser<AckMechanicalBonusInfo> Parser { get { return _parser;} }

    /// <summary>
    /// As with ConfigIds, reading this property marks the list present whether or not anything is
    /// added.
    /// </summary>
    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBMechanicalBonusInfo> BonusInfos {
        get {
            BonusInfosFlag_ = true;
            return bonusInfos_;
        }
    }

    public int Type {
        get {
            return type_;
        }
        set {
            type_ = value;
            TypeFlag_ = true;
        }
    }

    public bool Recharge {
        get {
            return recharge_;
        }
        set {
            recharge_ = value;
            RechargeFlag_ = true;
        }
    }

    public int RechargeAmount {
        get {
            return rechargeAmount_;
        }
        set {
            rechargeAmount_ = value;
            RechargeAmountFlag_ = true;
        }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
        if (BonusInfosFlag_) {
            bonusInfos_.WriteTo(output, _repeated_bonusInfos_codec);
        }
        // Type follows the list in field order, so it is written after every nested element.
        if (TypeFlag_) {
            output.WriteRawTag(16);
            output.WriteInt32(Type);
        }
        if (RechargeFlag_) {
            output.WriteRawTag(24);
            // A flagged false is still written, as the single varint byte 0.
            output.WriteBool(Recharge);
        }
        if (RechargeAmountFlag_) {
            output.WriteRawTag(32);
            output.WriteInt32(RechargeAmount);
        }
    }

    public int CalculateSize() {
        int size = 0;
        if (BonusInfosFlag_) {
            size += bonusInfos_.CalculateSize(_repeated_bonusInfos_codec);
        }
        if (TypeFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
        }
        if (RechargeFlag_) {
            // One tag byte plus one value byte, since a bool encodes as the varint 0 or 1.
            size += 1 + 1;
        }
        if (RechargeAmountFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RechargeAmount);
        }
        return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    input.SkipLastField();
                    break;
                case 10: {
                    // Each occurrence of tag 10 appends one nested message, so repeated elements
                    // arrive one per tag.
                    bonusInfos_.AddEntriesFrom(input, _repeated_bonusInfos_codec);
                    BonusInfosFlag_ = true;
                    break;
                }
                case 16: {
                    Type = input.ReadInt32();
                    TypeFlag_ = true;
                    break;
                }
                case 24: {
                    // ReadBool treats any nonzero varint as true.
                    Recharge = input.ReadBool();
                    RechargeFlag_ = true;
                    break;
                }
                case 32: {
                    RechargeAmount = input.ReadInt32();
                    RechargeAmountFlag_ = true;
                    break;
                }
            }
        }
    }
}
    /// <summary>
    /// A single varint field numbered 1, encoded like ReqPickup.
    /// </summary>
    public sealed class ReqMechanicalBonusClaimDay : Google.Protobuf.IMessage {
    public bool ConfigIdFlag_;
    private int configId_;
    private static readonly Google.Protobuf.MessageParser<ReqMechanicalBonusClaimDay> _parser = new Google.Protobuf.MessageParser<ReqMechanicalBonusClaimDay>(() => new ReqMechanicalBonusClaimDay());
    public static Google.Protobuf.MessageParser<ReqMechanicalBonusClaimDay> Parser { get { return _parser;} }

    public int ConfigId
    {
        get
        {
            return configId_;
        }
        set
        {
            configId_ = value;
            ConfigIdFlag_ = true;
        }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
        if (ConfigIdFlag_) {
            output.WriteRawTag(8);
            output.WriteInt32(ConfigId);
        }
    }

    public int CalculateSize() {
        int size = 0;
        // With ConfigId = 200 the varint needs two bytes, so the total is 3.
        if (ConfigIdFlag_) {
            size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
        }
        return size;
    }

    /// <summary>
    /// Only tag 8 is kept; any other tag is skipped and lost.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    input.SkipLastField();
                    break;
                case 8: {
                    ConfigId = input.ReadInt32();
                    ConfigIdFlag_ = true;
                    break;
                }
            }
        }
    }
}

}
