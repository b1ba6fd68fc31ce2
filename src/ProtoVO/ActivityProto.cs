/*
 * Defines protobuf wire messages for referral, activity-jump, season war order and practice pet
 * exchanges, and each one encodes and decodes itself through Google.Protobuf coded streams. Every
 * field has a public presence flag. Setters and the repeated-field getters raise it, WriteTo and
 * CalculateSize emit only flagged fields, and MergeFrom raises it for each field it reads. Because
 * presence rather than value decides output, a field set to 0, false or an empty string is still
 * written, and a field whose flag is cleared is left out even if it holds data. CalculateSize must
 * check the same flags as WriteTo, or the computed length will not match the bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages
  /// <summary>
  /// Reply with six fields numbered 1 to 6: two int counts, two int lists (fields 3 and 4), a
  /// string (field 5) and an int (field 6).
  /// </summary>
  public sealed class AckReferralUsersInfo : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory creates a fresh instance for each parse, so a parse never
    /// appends to an earlier message's lists or inherits its flags.
    /// </summary>
    private static readonly pb::MessageParser<AckReferralUsersInfo> _parser = new pb::MessageParser<AckReferralUsersInfo>(() => new AckReferralUsersInfo());
    public static pb::MessageParser<AckReferralUsersInfo> Parser { get { return _parser; } }

    /// <summary>
    /// Any code may set or clear this flag directly, and WriteTo trusts the flag over the value.
    /// Clearing it after UserNum = 5 drops field 1 from the output.
    /// </summary>
    public bool UserNumFlag_;
    private int userNum_;
    public int UserNum {
      get { return userNum_; }
      set {
        userNum_ = value;
        // The flag is raised whatever the value, so UserNum = 0 is still written, as the two bytes
        // 08 00.
        UserNumFlag_  = true;
      }
    }

    public bool UserSuccessNumFlag_;
    private int userSuccessNum_;
    public int UserSuccessNum {
      get { return userSuccessNum_; }
      set {
        userSuccessNum_ = value;
        UserSuccessNumFlag_  = true;
      }
    }

    private readonly pbc::RepeatedField<int> newRoleRewards_ = new pbc::RepeatedField<int>();
    public bool NewRoleRewardsFlag_;
    /// <summary>
    /// The getter raises the flag on any access, even a plain read, because callers add items
    /// through the returned list. A list that is never touched stays unflagged and is never
    /// written.
    /// </summary>
    public pbc::RepeatedField<int> NewRoleRewards {
      get {
        NewRoleRewardsFlag_  = true;
        return newRoleRewards_;
      }
    }

    private readonly pbc::RepeatedField<int> rewards_ = new pbc::RepeatedField<int>();
    public bool RewardsFlag_;
    public pbc::RepeatedField<int> Rewards {
      get {
        RewardsFlag_  = true;
        return rewards_;
      }
    }

    public bool ReferralCodeFlag_;
    private string referralCode_ = "";
    public string ReferralCode {
      get { return referralCode_; }
      set {
        // A null value throws ArgumentNullException before the assignment, so a failed set leaves
        // both the old string and the flag unchanged.
        referralCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ReferralCodeFlag_  = true;
      }
    }

    public bool IsNewFlag_;
    private int isNew_;
    public int IsNew {
      get { return isNew_; }
      set {
        isNew_ = value;
        IsNewFlag_  = true;
      }
    }

    /// <summary>
    /// Writes flagged fields in ascending field-number order. Each raw tag is (field number
    /// &lt;&lt; 3) | wire type, so 8 is field 1 as a varint and 42 is field 5 length-delimited (5
    /// &lt;&lt; 3 | 2 = 42).
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserNumFlag_) {
        output.WriteRawTag(8);
        // WriteInt32 sign-extends negative values, so a negative count costs ten value bytes
        // instead of one to five.
        output.WriteInt32(UserNum);
      }
      if (UserSuccessNumFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(UserSuccessNum);
      }
      if (NewRoleRewardsFlag_) {
        // The codec carries tag 26 (field 3, wire type 2), so the list is written packed: one tag,
        // a byte length, then the varints. An empty list writes nothing even when flagged.
        newRoleRewards_.WriteTo(output, _repeated_newRoleRewards_codec);
      }
      if (RewardsFlag_) {
        rewards_.WriteTo(output, _repeated_rewards_codec);
      }
      if (ReferralCodeFlag_) {
        output.WriteRawTag(42);
        output.WriteString(ReferralCode);
      }
      if (IsNewFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(IsNew);
      }
    }

    /// <summary>
    /// Mirrors WriteTo flag for flag. Each scalar costs one tag byte, since field numbers below 16
    /// fit in a single-byte tag, plus its varint; for example UserNum = 300 gives 1 + 2 = 3 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (UserNumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserNum);
      }
      if (UserSuccessNumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserSuccessNum);
      }
      if (NewRoleRewardsFlag_) {
        // The result includes the packed tag and length prefix, so the list [1, 2, 3] costs 1 tag
        // byte + 1 length byte + 3 value bytes = 5.
        size += newRoleRewards_.CalculateSize(_repeated_newRoleRewards_codec);
      }
      if (RewardsFlag_) {
        size += rewards_.CalculateSize(_repeated_rewards_codec);
      }
      if (ReferralCodeFlag_) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix, so ReferralCode =
        // "abc" adds 1 tag + 1 length + 3 bytes = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReferralCode);
      }
      if (IsNewFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IsNew);
      }
      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. Scalars overwrite earlier values, so
    /// the last occurrence of a field wins. List fields append, so merging into a message that
    /// already has items adds to them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped instead of failing, and so are known field numbers with an
            // unexpected wire type. Their data is dropped and will not appear in a later WriteTo.
            input.SkipLastField();
            break;
          case 8: {
            UserNum = input.ReadInt32();
            UserNumFlag_ = true;
            break;
          }
          case 16: {
            UserSuccessNum = input.ReadInt32();
            UserSuccessNumFlag_ = true;
            break;
          }
          // Both 26 (packed, wire type 2) and 24 (a single varint, wire type 0) go to
          // AddEntriesFrom, which reads either form, so a sender may encode field 3 either way.
          case 26:
          case 24: {
            newRoleRewards_.AddEntriesFrom(input, _repeated_newRoleRewards_codec);
            NewRoleRewardsFlag_ = true;
            break;
          }
          case 34:
          // Same as field 3 but for field 4: tag 34 is the packed form and tag 32 is a single
          // unpacked element.
          case 32: {
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            RewardsFlag_ = true;
            break;
          }
          case 42: {
            ReferralCode = input.ReadString();
            ReferralCodeFlag_ = true;
            break;
          }
          case 48: {
            IsNew = input.ReadInt32();
            IsNewFlag_ = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Static codecs shared by all instances. The tag given here fixes the packed form that WriteTo
    /// emits and the size that CalculateSize counts for the list.
    /// </summary>
    static readonly pb::FieldCodec<int> _repeated_newRoleRewards_codec
        = pb::FieldCodec.ForInt32(26);
    static readonly pb::FieldCodec<int> _repeated_rewards_codec
        = pb::FieldCodec.ForInt32(34);
  }

  /// <summary>
  /// Request with no fields: it serializes to zero bytes, and MergeFrom skips any field that
  /// arrives.
  /// </summary>
  public sealed class ReqGetReferralCode : pb::IMessage {
    private static readonly pb::MessageParser<ReqGetReferralCode> _parser = new pb::MessageParser<ReqGetReferralCode>(() => new ReqGetReferralCode());
    public static pb::MessageParser<ReqGetReferralCode> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    /// <summary>
    /// Always 0, matching the empty WriteTo.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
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
  /// Reply carrying a single int as field 1 (tag 8). Once set, Code is written even when it is 0.
  /// </summary>
  public sealed class AckGetReferralCode : pb::IMessage {
    private static readonly pb::MessageParser<AckGetReferralCode> _parser = new pb::MessageParser<AckGetReferralCode>(() => new AckGetReferralCode());
    public static pb::MessageParser<AckGetReferralCode> Parser { get { return _parser; } }

    public bool CodeFlag_;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_  = true;
      }
    }

    /// <summary>
    /// With Code = 0 set this writes 08 00, and with no Code set it writes nothing.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// A repeated tag 8 overwrites Code, so only the last value read is kept.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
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
  /// Request with ConfigId as field 1 (tag 8) and Type as field 2 (tag 16). Either may be sent
  /// alone, since each is guarded only by its own flag.
  /// </summary>
  public sealed class ReqReferralReward : pb::IMessage {
    private static readonly pb::MessageParser<ReqReferralReward> _parser = new pb::MessageParser<ReqReferralReward>(() => new ReqReferralReward());
    public static pb::MessageParser<ReqReferralReward> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_  = true;
      }
    }

    public bool TypeFlag_;
    private int type_;
    public int Type {
      get { return type_; }
      set {
        type_ = value;
        TypeFlag_  = true;
      }
    }

    /// <summary>
    /// Output order follows field number, not the order in which the setters were called.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (TypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Type);
      }
    }

    /// <summary>
    /// With ConfigId = 1 and Type = 2 set, each field costs 1 tag byte + 1 value byte, for 4 bytes
    /// in total.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (TypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }

    /// <summary>
    /// Fields may arrive in any order; a Type read before ConfigId is still accepted by the switch.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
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
          case 16: {
            Type = input.ReadInt32();
            TypeFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Reply with a single int as field 1 (tag 8), encoded exactly like the other Code replies here.
  /// </summary>
  public sealed class AckReferralReward : pb::IMessage {
    private static readonly pb::MessageParser<AckReferralReward> _parser = new pb::MessageParser<AckReferralReward>(() => new AckReferralReward());
    public static pb::MessageParser<AckReferralReward> Parser { get { return _parser; } }

    public bool CodeFlag_;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_  = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    /// <summary>
    /// Returns 0 when Code was never set, and 2 or more bytes once it was set, even to 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message with a single int ConfigId as field 1 (tag 8).
  /// </summary>
  public sealed class AckActivityOpenJump : pb::IMessage {
    private static readonly pb::MessageParser<AckActivityOpenJump> _parser = new pb::MessageParser<AckActivityOpenJump>(() => new AckActivityOpenJump());
    public static pb::MessageParser<AckActivityOpenJump> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_  = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      return size;
    }

    /// <summary>
    /// A message without tag 8 leaves ConfigId at 0 with its flag false, which callers can use to
    /// tell an absent value from an explicit 0.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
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

  /// <summary>
  /// Element type of AckSeasonWarOrderPage.TaskInfo, holding two ints (fields 1 and 2) and two
  /// bools (fields 3 and 4).
  /// </summary>
  public sealed class PBSeasonWarOrderInfo : pb::IMessage {
    private static readonly pb::MessageParser<PBSeasonWarOrderInfo> _parser = new pb::MessageParser<PBSeasonWarOrderInfo>(() => new PBSeasonWarOrderInfo());
    public static pb::MessageParser<PBSeasonWarOrderInfo> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_  = true;
      }
    }

    public bool TimesFlag_;
    private int times_;
    public int Times {
      get { return times_; }
      set {
        times_ = value;
        TimesFlag_  = true;
      }
    }

    public bool IsFinishFlag_;
    private bool isFinish_;
    public bool IsFinish {
      get { return isFinish_; }
      set {
        isFinish_ = value;
        IsFinishFlag_  = true;
      }
    }

    public bool IsNotActivityFlag_;
    private bool isNotActivity_;
    public bool IsNotActivity {
      get { return isNotActivity_; }
      set {
        isNotActivity_ = value;
        IsNotActivityFlag_  = true;
      }
    }

    /// <summary>
    /// Bools are sent as varints: tags 24 and 32 are fields 3 and 4 with wire type 0. A flagged
    /// false is still written, as a 00 byte.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (TimesFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Times);
      }
      if (IsFinishFlag_) {
        output.WriteRawTag(24);
        output.WriteBool(IsFinish);
      }
      if (IsNotActivityFlag_) {
        output.WriteRawTag(32);
        output.WriteBool(IsNotActivity);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (TimesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Times);
      }
      if (IsFinishFlag_) {
        // A bool always encodes as one varint byte, so each flagged bool costs exactly 1 tag byte
        // + 1 value byte, whatever its value.
        size += 1 + 1;
      }
      if (IsNotActivityFlag_) {
        size += 1 + 1;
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
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
          case 16: {
            Times = input.ReadInt32();
            TimesFlag_ = true;
            break;
          }
          case 24: {
            // ReadBool treats any nonzero varint as true, so a sender's 2 is read as true.
            IsFinish = input.ReadBool();
            IsFinishFlag_ = true;
            break;
          }
          case 32: {
            IsNotActivity = input.ReadBool();
            IsNotActivityFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Request with no fields; it serializes to zero bytes and ignores any incoming fields.
  /// </summary>
  public sealed class ReqSeasonWarOrderBuyLevel : pb::IMessage {
    private static readonly pb::MessageParser<ReqSeasonWarOrderBuyLevel> _parser = new pb::MessageParser<ReqSeasonWarOrderBuyLevel>(() => new ReqSeasonWarOrderBuyLevel());
    public static pb::MessageParser<ReqSeasonWarOrderBuyLevel> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Unknown fields are skipped one by one until the end of input, so extra data from a peer
    /// never causes an error here.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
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
  /// Request with no fields; it serializes to zero bytes and ignores any incoming fields.
  /// </summary>
  public sealed class ReqSeasonWarOrderPage : pb::IMessage {
    private static readonly pb::MessageParser<ReqSeasonWarOrderPage> _parser = new pb::MessageParser<ReqSeasonWarOrderPage>(() => new ReqSeasonWarOrderPage());
    public static pb::MessageParser<ReqSeasonWarOrderPage> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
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
  /// Reply with a refresh count as field 1 (tag 8) and a list of PBSeasonWarOrderInfo entries as
  /// field 2 (tag 18).
  /// </summary>
  public sealed class AckSeasonWarOrderPage : pb::IMessage {
    private static readonly pb::MessageParser<AckSeasonWarOrderPage> _parser = new pb::MessageParser<AckSeasonWarOrderPage>(() => new AckSeasonWarOrderPage());
    public static pb::MessageParser<AckSeasonWarOrderPage> Parser { get { return _parser; } }

    public bool RefreshTimesFlag_;
    private int refreshTimes_;
    public int RefreshTimes {
      get { return refreshTimes_; }
      set {
        refreshTimes_ = value;
        RefreshTimesFlag_  = true;
      }
    }

    private readonly pbc::RepeatedField<global::ProtoVO.PBSeasonWarOrderInfo> taskInfo_ = new pbc::RepeatedField<global::ProtoVO.PBSeasonWarOrderInfo>();
    public bool TaskInfoFlag_;
    /// <summary>
    /// Reading TaskInfo raises the flag, as the other list getters do. An empty but flagged list
    /// still adds nothing to the output.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBSeasonWarOrderInfo> TaskInfo {
      get {
        TaskInfoFlag_  = true;
        return taskInfo_;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (RefreshTimesFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(RefreshTimes);
      }
      if (TaskInfoFlag_) {
        // Each element is written as tag 18, its length from its own CalculateSize, then its
        // flagged fields, so each element's flags decide that element's content.
        taskInfo_.WriteTo(output, _repeated_taskInfo_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RefreshTimesFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RefreshTimes);
      }
      if (TaskInfoFlag_) {
        // Each element costs 1 tag byte + a length varint + its own size. An element with no flags
        // set still costs 2 bytes: the tag and a zero length.
        size += taskInfo_.CalculateSize(_repeated_taskInfo_codec);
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
            RefreshTimes = input.ReadInt32();
            RefreshTimesFlag_ = true;
            break;
          }
          // Each tag 18 holds one length-delimited element, which is parsed into a fresh
          // PBSeasonWarOrderInfo and appended. Entries from repeated MergeFrom calls accumulate.
          case 18: {
            taskInfo_.AddEntriesFrom(input, _repeated_taskInfo_codec);
            TaskInfoFlag_ = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Message codec for tag 18 that uses PBSeasonWarOrderInfo.Parser to build elements, so
    /// elements are decoded by that class's MergeFrom.
    /// </summary>
    static readonly pb::FieldCodec<global::ProtoVO.PBSeasonWarOrderInfo> _repeated_taskInfo_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBSeasonWarOrderInfo.Parser);
  }

  /// <summary>
  /// Request with a single int ConfigId as field 1 (tag 8).
  /// </summary>
  public sealed class ReqSeasonWarOrderRefreshTask : pb::IMessage {
    private static readonly pb::MessageParser<ReqSeasonWarOrderRefreshTask> _parser = new pb::MessageParser<ReqSeasonWarOrderRefreshTask>(() => new ReqSeasonWarOrderRefreshTask());
    public static pb::MessageParser<ReqSeasonWarOrderRefreshTask> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_  = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
    }

    /// <summary>
    /// 0 if ConfigId was never set; otherwise 1 tag byte plus 1 to 10 varint bytes, for example 2
    /// for ConfigId = 7.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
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
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Reply with a single int as field 1 (tag 8), encoded like the other Code replies.
  /// </summary>
  public sealed class AckSeasonWarOrderRefreshTask : pb::IMessage {
    private static readonly pb::MessageParser<AckSeasonWarOrderRefreshTask> _parser = new pb::MessageParser<AckSeasonWarOrderRefreshTask>(() => new AckSeasonWarOrderRefreshTask());
    public static pb::MessageParser<AckSeasonWarOrderRefreshTask> Parser { get { return _parser; } }

    public bool CodeFlag_;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_  = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// Any field other than tag 8 is skipped, so Code keeps whatever it held before the merge.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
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
  /// Request with no fields; it serializes to zero bytes and ignores any incoming fields.
  /// </summary>
  public sealed class ReqPracticePetInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqPracticePetInfo> _parser = new pb::MessageParser<ReqPracticePetInfo>(() => new ReqPracticePetInfo());
    public static pb::MessageParser<ReqPracticePetInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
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
  /// Reply with five int fields numbered 1 to 5, using tags 8, 16, 24, 32 and 40, all sent as
  /// varints.
  /// </summary>
  public sealed class AckPracticePetInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckPracticePetInfo> _parser = new pb::MessageParser<AckPracticePetInfo>(() => new AckPracticePetInfo());
    public static pb::MessageParser<AckPracticePetInfo> Parser { get { return _parser; } }

    public bool IdFlag_;
    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_  = true;
      }
    }

    public bool LvFlag_;
    private int lv_;
    public int Lv {
      get { return lv_; }
      set {
        lv_ = value;
        LvFlag_  = true;
      }
    }

    public bool ScoreFlag_;
    private int score_;
    public int Score {
      get { return score_; }
      set {
        score_ = value;
        ScoreFlag_  = true;
      }
    }

    public bool BloodFlag_;
    private int blood_;
    public int Blood {
      get { return blood_; }
      set {
        blood_ = value;
        BloodFlag_  = true;
      }
    }

    public bool BindingFlag_;
    private int binding_;
    public int Binding {
      get { return binding_; }
      set {
        binding_ = value;
        BindingFlag_  = true;
      }
    }

    /// <summary>
    /// Writes only flagged fields, so a reply may carry any subset of the five values. Readers see
    /// missing ones as 0 with their flag false.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (LvFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Lv);
      }
      if (ScoreFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Score);
      }
      if (BloodFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Blood);
      }
      if (BindingFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Binding);
      }
    }

    /// <summary>
    /// With only Id = 1 and Lv = 200 set, size is (1 + 1) + (1 + 2) = 5 bytes, since 200 needs two
    /// varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (LvFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lv);
      }
      if (ScoreFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Score);
      }
      if (BloodFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Blood);
      }
      if (BindingFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Binding);
      }
      return size;
    }

    /// <summary>
    /// Each case assigns through the setter, so every field read is flagged and will be written
    /// again by a later WriteTo on this instance.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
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
            Lv = input.ReadInt32();
            LvFlag_ = true;
            break;
          }
          case 24: {
            Score = input.ReadInt32();
            ScoreFlag_ = true;
            break;
          }
          case 32: {
            Blood = input.ReadInt32();
            BloodFlag_ = true;
            break;
          }
          case 40: {
            Binding = input.ReadInt32();
            BindingFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Request with a single int PetId as field 1 (tag 8).
  /// </summary>
  public sealed class ReqPracticePetUp : pb::IMessage {
    private static readonly pb::MessageParser<ReqPracticePetUp> _parser = new pb::MessageParser<ReqPracticePetUp>(() => new ReqPracticePetUp());
    public static pb::MessageParser<ReqPracticePetUp> Parser { get { return _parser; } }

    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_  = true;
      }
    }

    /// <summary>
    /// Writes nothing unless PetId was set, so a request sent without a PetId has an empty body.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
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
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Reply with a single int as field 1 (tag 8), encoded like the other Code replies.
  /// </summary>
  public sealed class AckPracticePetUp : pb::IMessage {
    private static readonly pb::MessageParser<AckPracticePetUp> _parser = new pb::MessageParser<AckPracticePetUp>(() => new AckPracticePetUp());
    public static pb::MessageParser<AckPracticePetUp> Parser { get { return _parser; } }

    public bool CodeFlag_;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_  = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    /// <summary>
    /// Returns 0 when Code was never set, and 2 or more bytes once it was set, even to 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Request with no fields; it serializes to zero bytes.
  /// </summary>
  public sealed class ReqFullWarInfo : pb::IMessage {
    private static readonly pb::MessageParser<ReqFullWarInfo> _parser = new pb::MessageParser<ReqFullWarInfo>(() => new ReqFullWarInfo());
    public static pb::MessageParser<ReqFullWarInfo> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    /// <summary>
    /// Skips every incoming field until the end of input, leaving nothing to read afterwards.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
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

  #endregion


}

#endregion Designer generated code
