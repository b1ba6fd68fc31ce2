/*
 * Defines hand-written protobuf message classes for NPC question-and-answer exchanges, daily NPC
 * battles, run-ring NPC talks and partner data, with Req and Ack pairs. Each class tracks field
 * presence with a public bool flag per field, set by the property setter. WriteTo and
 * CalculateSize emit only flagged fields. A value set to zero or false is therefore still sent,
 * and an unset field is left out. MergeFrom reads tags until the stream returns 0, assigns known
 * fields, and skips unknown ones, so unknown fields are dropped rather than kept for
 * re-serialization.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    #region Messages

    /// <summary>
    /// Carries no fields, so the message body is zero bytes and only its type gives it meaning.
    /// </summary>
    public sealed class ReqNpcQuestions : IMessage
    {
        public void WriteTo(CodedOutputStream output) { }
        public int CalculateSize() { return 0; }
        /// <summary>
        /// Consumes every tag and discards it, so a payload with extra fields still parses into an
        /// empty instance.
        /// </summary>
        public void MergeFrom(CodedInputStream input) { uint s; while ((s = input.ReadTag()) != 0) { input.SkipLastField(); } }
        /// <summary>
        /// Each parse calls this factory for a fresh instance, so parsed messages do not share
        /// state.
        /// </summary>
        private static readonly MessageParser<ReqNpcQuestions> _parser = new MessageParser<ReqNpcQuestions>(() => new ReqNpcQuestions());
        public static MessageParser<ReqNpcQuestions> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Holds a list of int32 values in field 1.
    /// </summary>
    public sealed class AckNpcQuestions : IMessage
    {
        /// <summary>
        /// Tag 10 is field 1 with wire type 2 (length-delimited), so the list is written packed:
        /// one tag, one length, then the varints.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_questionList_codec = FieldCodec.ForInt32(10);
        private readonly RepeatedField<int> questionList_ = new RepeatedField<int>();
        /// <summary>
        /// This flag is public, so a caller can clear it to leave the list out even when it holds
        /// entries.
        /// </summary>
        public bool QuestionListFlag_ = false;
        /// <summary>
        /// Any access marks the list present, including a plain read. Reading the list before
        /// sending an otherwise empty reply still sets the flag.
        /// </summary>
        public RepeatedField<int> QuestionList { get { QuestionListFlag_ = true; return questionList_; } }
        /// <summary>
        /// The list is written only when the flag is set, using the packed codec from the field
        /// above.
        /// </summary>
        public void WriteTo(CodedOutputStream output) { if (QuestionListFlag_) { questionList_.WriteTo(output, _repeated_questionList_codec); } }
        public int CalculateSize() { int size = 0; if (QuestionListFlag_) { size += questionList_.CalculateSize(_repeated_questionList_codec); } return size; }
        /// <summary>
        /// Accepts both tag 8 (field 1, one unpacked varint) and tag 10 (packed block).
        /// AddEntriesFrom appends in either case, so a list sent either way ends up in the same
        /// list. Merging twice appends rather than replaces.
        /// </summary>
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: case 10: questionList_.AddEntriesFrom(input, _repeated_questionList_codec); QuestionListFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<AckNpcQuestions> _parser = new MessageParser<AckNpcQuestions>(() => new AckNpcQuestions());
        public static MessageParser<AckNpcQuestions> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Sends an Id as field 1 and an Index as field 2, both int32.
    /// </summary>
    public sealed class ReqNpcAnswer : IMessage
    {
        private int id_;
        public bool IdFlag_ = false;
        public int Id { get { return id_; } set { id_ = value; IdFlag_ = true; } }
        private int index_;
        public bool IndexFlag_ = false;
        public int Index { get { return index_; } set { index_ = value; IndexFlag_ = true; } }
        /// <summary>
        /// Tag 8 is field 1 as a varint and tag 16 is field 2 as a varint. Both tags fit in one
        /// byte, which CalculateSize relies on.
        /// </summary>
        public void WriteTo(CodedOutputStream output) { if (IdFlag_) { output.WriteRawTag(8); output.WriteInt32(Id); } if (IndexFlag_) { output.WriteRawTag(16); output.WriteInt32(Index); } }
        /// <summary>
        /// Each field costs one tag byte plus its varint length. For example, Id = 300 takes 2
        /// varint bytes, so 3 bytes, and Index = 1 takes 2 bytes, for a total of 5. A negative
        /// int32 takes 10 varint bytes.
        /// </summary>
        public int CalculateSize() { int size = 0; if (IdFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Id); } if (IndexFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Index); } return size; }
        /// <summary>
        /// If a tag repeats, the last value read wins. The setters already raise the flags, so the
        /// explicit assignments change nothing.
        /// </summary>
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: Id = input.ReadInt32(); IdFlag_ = true; break; case 16: Index = input.ReadInt32(); IndexFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<ReqNpcAnswer> _parser = new MessageParser<ReqNpcAnswer>(() => new ReqNpcAnswer());
        public static MessageParser<ReqNpcAnswer> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Replies with an int32 Id in field 1 and a bool Result in field 2.
    /// </summary>
    public sealed class AckNpcAnswer : IMessage
    {
        private int id_;
        public bool IdFlag_ = false;
        public int Id { get { return id_; } set { id_ = value; IdFlag_ = true; } }
        private bool result_;
        public bool ResultFlag_ = false;
        public bool Result { get { return result_; } set { result_ = value; ResultFlag_ = true; } }
        public void WriteTo(CodedOutputStream output) { if (IdFlag_) { output.WriteRawTag(8); output.WriteInt32(Id); } if (ResultFlag_) { output.WriteRawTag(16); output.WriteBool(Result); } }
        /// <summary>
        /// A bool always encodes as one varint byte, so field 2 costs a fixed 2 bytes: the tag plus
        /// the value.
        /// </summary>
        public int CalculateSize() { int size = 0; if (IdFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Id); } if (ResultFlag_) { size += 2; } return size; }
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: Id = input.ReadInt32(); IdFlag_ = true; break; case 16: Result = input.ReadBool(); ResultFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<AckNpcAnswer> _parser = new MessageParser<AckNpcAnswer>(() => new AckNpcAnswer());
        public static MessageParser<AckNpcAnswer> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Field 1 is a 64-bit Id and field 2 is an int32 Type. This is the only message here with an
    /// int64 field.
    /// </summary>
    public sealed class ReqDailyNpcBattle : IMessage
    {
        private long id_;
        public bool IdFlag_ = false;
        public long Id { get { return id_; } set { id_ = value; IdFlag_ = true; } }
        private int type_;
        public bool TypeFlag_ = false;
        public int Type { get { return type_; } set { type_ = value; TypeFlag_ = true; } }
        /// <summary>
        /// The Id uses WriteInt64, and CalculateSize matches it with ComputeInt64Size. The two must
        /// change together, or the precomputed size will not match the bytes written.
        /// </summary>
        public void WriteTo(CodedOutputStream output) { if (IdFlag_) { output.WriteRawTag(8); output.WriteInt64(Id); } if (TypeFlag_) { output.WriteRawTag(16); output.WriteInt32(Type); } }
        /// <summary>
        /// For example, Id = 1 gives 2 bytes and Type = 2 gives 2 bytes, for a total of 4.
        /// </summary>
        public int CalculateSize() { int size = 0; if (IdFlag_) { size += 1 + CodedOutputStream.ComputeInt64Size(Id); } if (TypeFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Type); } return size; }
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: Id = input.ReadInt64(); IdFlag_ = true; break; case 16: Type = input.ReadInt32(); TypeFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<ReqDailyNpcBattle> _parser = new MessageParser<ReqDailyNpcBattle>(() => new ReqDailyNpcBattle());
        public static MessageParser<ReqDailyNpcBattle> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Carries a single int32 Type in field 1.
    /// </summary>
    public sealed class ReqDailyNpcCancel : IMessage
    {
        private int type_;
        public bool TypeFlag_ = false;
        public int Type { get { return type_; } set { type_ = value; TypeFlag_ = true; } }
        public void WriteTo(CodedOutputStream output) { if (TypeFlag_) { output.WriteRawTag(8); output.WriteInt32(Type); } }
        public int CalculateSize() { int size = 0; if (TypeFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Type); } return size; }
        /// <summary>
        /// A merge with no tag 8 leaves Type and its flag as they were, so a reused instance keeps
        /// its earlier value.
        /// </summary>
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: Type = input.ReadInt32(); TypeFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<ReqDailyNpcCancel> _parser = new MessageParser<ReqDailyNpcCancel>(() => new ReqDailyNpcCancel());
        public static MessageParser<ReqDailyNpcCancel> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Sends an NpcId in field 1 and a TaskId in field 2, both int32.
    /// </summary>
    public sealed class ReqRunRingNpcTalkEnd : IMessage
    {
        private int npcId_;
        public bool NpcIdFlag_ = false;
        public int NpcId { get { return npcId_; } set { npcId_ = value; NpcIdFlag_ = true; } }
        private int taskId_;
        public bool TaskIdFlag_ = false;
        public int TaskId { get { return taskId_; } set { taskId_ = value; TaskIdFlag_ = true; } }
        /// <summary>
        /// Fields are written in field-number order, and MergeFrom accepts them in any order.
        /// </summary>
        public void WriteTo(CodedOutputStream output) { if (NpcIdFlag_) { output.WriteRawTag(8); output.WriteInt32(NpcId); } if (TaskIdFlag_) { output.WriteRawTag(16); output.WriteInt32(TaskId); } }
        public int CalculateSize() { int size = 0; if (NpcIdFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(NpcId); } if (TaskIdFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(TaskId); } return size; }
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: NpcId = input.ReadInt32(); NpcIdFlag_ = true; break; case 16: TaskId = input.ReadInt32(); TaskIdFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<ReqRunRingNpcTalkEnd> _parser = new MessageParser<ReqRunRingNpcTalkEnd>(() => new ReqRunRingNpcTalkEnd());
        public static MessageParser<ReqRunRingNpcTalkEnd> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Sends an NpcId in field 1 only.
    /// </summary>
    public sealed class ReqRunRingNpcTalkStart : IMessage
    {
        private int npcId_;
        public bool NpcIdFlag_ = false;
        public int NpcId { get { return npcId_; } set { npcId_ = value; NpcIdFlag_ = true; } }
        public void WriteTo(CodedOutputStream output) { if (NpcIdFlag_) { output.WriteRawTag(8); output.WriteInt32(NpcId); } }
        public int CalculateSize() { int size = 0; if (NpcIdFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(NpcId); } return size; }
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: NpcId = input.ReadInt32(); NpcIdFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<ReqRunRingNpcTalkStart> _parser = new MessageParser<ReqRunRingNpcTalkStart>(() => new ReqRunRingNpcTalkStart());
        public static MessageParser<ReqRunRingNpcTalkStart> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Replies with a bool State in field 1 and an int32 TaskId in field 2.
    /// </summary>
    public sealed class AckRunRingNpcTalkStart : IMessage
    {
        private bool state_;
        public bool StateFlag_ = false;
        public bool State { get { return state_; } set { state_ = value; StateFlag_ = true; } }
        private int taskId_;
        public bool TaskIdFlag_ = false;
        public int TaskId { get { return taskId_; } set { taskId_ = value; TaskIdFlag_ = true; } }
        public void WriteTo(CodedOutputStream output) { if (StateFlag_) { output.WriteRawTag(8); output.WriteBool(State); } if (TaskIdFlag_) { output.WriteRawTag(16); output.WriteInt32(TaskId); } }
        /// <summary>
        /// State adds a fixed 2 bytes. TaskId adds one tag byte plus its varint, so TaskId = 1000
        /// adds 3 bytes, for a total of 5.
        /// </summary>
        public int CalculateSize() { int size = 0; if (StateFlag_) { size += 2; } if (TaskIdFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(TaskId); } return size; }
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: State = input.ReadBool(); StateFlag_ = true; break; case 16: TaskId = input.ReadInt32(); TaskIdFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<AckRunRingNpcTalkStart> _parser = new MessageParser<AckRunRingNpcTalkStart>(() => new AckRunRingNpcTalkStart());
        public static MessageParser<AckRunRingNpcTalkStart> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Describes one partner as 15 int32 fields numbered 1 to 15, holding config id, status, level,
    /// stats, time, exp, place and command.
    /// </summary>
    public sealed class PBPartner : IMessage
    {
        private int configId_;
        public bool ConfigIdFlag_ = false;
        public int ConfigId { get { return configId_; } set { configId_ = value; ConfigIdFlag_ = true; } }
        private int status_;
        public bool StatusFlag_ = false;
        public int Status { get { return status_; } set { status_ = value; StatusFlag_ = true; } }
        private int level_;
        public bool LevelFlag_ = false;
        public int Level { get { return level_; } set { level_ = value; LevelFlag_ = true; } }
        private int hp_;
        public bool HpFlag_ = false;
        public int Hp { get { return hp_; } set { hp_ = value; HpFlag_ = true; } }
        private int maxHp_;
        public bool MaxHpFlag_ = false;
        public int MaxHp { get { return maxHp_; } set { maxHp_ = value; MaxHpFlag_ = true; } }
        private int attack_;
        public bool AttackFlag_ = false;
        public int Attack { get { return attack_; } set { attack_ = value; AttackFlag_ = true; } }
        private int def_;
        public bool DefFlag_ = false;
        public int Def { get { return def_; } set { def_ = value; DefFlag_ = true; } }
        private int quick_;
        public bool QuickFlag_ = false;
        public int Quick { get { return quick_; } set { quick_ = value; QuickFlag_ = true; } }
        private int validTime_;
        public bool ValidTimeFlag_ = false;
        public int ValidTime { get { return validTime_; } set { validTime_ = value; ValidTimeFlag_ = true; } }
        private int exp_;
        public bool ExpFlag_ = false;
        public int Exp { get { return exp_; } set { exp_ = value; ExpFlag_ = true; } }
        private int reLv_;
        public bool ReLvFlag_ = false;
        public int ReLv { get { return reLv_; } set { reLv_ = value; ReLvFlag_ = true; } }
        private int place_;
        public bool PlaceFlag_ = false;
        public int Place { get { return place_; } set { place_ = value; PlaceFlag_ = true; } }
        private int mp_;
        public bool MpFlag_ = false;
        public int Mp { get { return mp_; } set { mp_ = value; MpFlag_ = true; } }
        private int maxMp_;
        public bool MaxMpFlag_ = false;
        public int MaxMp { get { return maxMp_; } set { maxMp_ = value; MaxMpFlag_ = true; } }
        private int command_;
        public bool CommandFlag_ = false;
        public int Command { get { return command_; } set { command_ = value; CommandFlag_ = true; } }
        /// <summary>
        /// Each tag is field number times 8 (varint wire type 0), so 8 through 120. Fields above 15
        /// would need two-byte tags, starting at 128, and the one-byte tag cost assumed in
        /// CalculateSize would no longer hold.
        /// </summary>
        public void WriteTo(CodedOutputStream output) { if (ConfigIdFlag_) { output.WriteRawTag(8); output.WriteInt32(ConfigId); } if (StatusFlag_) { output.WriteRawTag(16); output.WriteInt32(Status); } if (LevelFlag_) { output.WriteRawTag(24); output.WriteInt32(Level); } if (HpFlag_) { output.WriteRawTag(32); output.WriteInt32(Hp); } if (MaxHpFlag_) { output.WriteRawTag(40); output.WriteInt32(MaxHp); } if (AttackFlag_) { output.WriteRawTag(48); output.WriteInt32(Attack); } if (DefFlag_) { output.WriteRawTag(56); output.WriteInt32(Def); } if (QuickFlag_) { output.WriteRawTag(64); output.WriteInt32(Quick); } if (ValidTimeFlag_) { output.WriteRawTag(72); output.WriteInt32(ValidTime); } if (ExpFlag_) { output.WriteRawTag(80); output.WriteInt32(Exp); } if (ReLvFlag_) { output.WriteRawTag(88); output.WriteInt32(ReLv); } if (PlaceFlag_) { output.WriteRawTag(96); output.WriteInt32(Place); } if (MpFlag_) { output.WriteRawTag(104); output.WriteInt32(Mp); } if (MaxMpFlag_) { output.WriteRawTag(112); output.WriteInt32(MaxMp); } if (CommandFlag_) { output.WriteRawTag(120); output.WriteInt32(Command); } }
        /// <summary>
        /// Adds 1 tag byte plus the varint length for each flagged field. A partner with only Level
        /// = 5 and Hp = 200 takes 2 + 3 = 5 bytes.
        /// </summary>
        public int CalculateSize() { int size = 0; if (ConfigIdFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(ConfigId); } if (StatusFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Status); } if (LevelFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Level); } if (HpFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Hp); } if (MaxHpFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(MaxHp); } if (AttackFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Attack); } if (DefFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Def); } if (QuickFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Quick); } if (ValidTimeFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(ValidTime); } if (ExpFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Exp); } if (ReLvFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(ReLv); } if (PlaceFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Place); } if (MpFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Mp); } if (MaxMpFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(MaxMp); } if (CommandFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Command); } return size; }
        /// <summary>
        /// Each case tag must match the tag used in WriteTo, or a field written by one side is
        /// skipped by the other.
        /// </summary>
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: ConfigId = input.ReadInt32(); ConfigIdFlag_ = true; break; case 16: Status = input.ReadInt32(); StatusFlag_ = true; break; case 24: Level = input.ReadInt32(); LevelFlag_ = true; break; case 32: Hp = input.ReadInt32(); HpFlag_ = true; break; case 40: MaxHp = input.ReadInt32(); MaxHpFlag_ = true; break; case 48: Attack = input.ReadInt32(); AttackFlag_ = true; break; case 56: Def = input.ReadInt32(); DefFlag_ = true; break; case 64: Quick = input.ReadInt32(); QuickFlag_ = true; break; case 72: ValidTime = input.ReadInt32(); ValidTimeFlag_ = true; break; case 80: Exp = input.ReadInt32(); ExpFlag_ = true; break; case 88: ReLv = input.ReadInt32(); ReLvFlag_ = true; break; case 96: Place = input.ReadInt32(); PlaceFlag_ = true; break; case 104: Mp = input.ReadInt32(); MpFlag_ = true; break; case 112: MaxMp = input.ReadInt32(); MaxMpFlag_ = true; break; case 120: Command = input.ReadInt32(); CommandFlag_ = true; break; default: input.SkipLastField(); break; } } }
        /// <summary>
        /// This parser is also used by the repeated-partner codec in AckUpdatePartner to build each
        /// list entry.
        /// </summary>
        private static readonly MessageParser<PBPartner> _parser = new MessageParser<PBPartner>(() => new PBPartner());
        public static MessageParser<PBPartner> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Carries no fields, like ReqNpcQuestions. Its meaning comes from the message type alone.
    /// </summary>
    public sealed class ReqPartner : IMessage
    {
        public void WriteTo(CodedOutputStream output) { }
        public int CalculateSize() { return 0; }
        /// <summary>
        /// Every incoming field is skipped, so any payload yields an empty instance.
        /// </summary>
        public void MergeFrom(CodedInputStream input) { uint s; while ((s = input.ReadTag()) != 0) { input.SkipLastField(); } }
        private static readonly MessageParser<ReqPartner> _parser = new MessageParser<ReqPartner>(() => new ReqPartner());
        public static MessageParser<ReqPartner> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Holds a list of PBPartner entries in field 1.
    /// </summary>
    public sealed class AckUpdatePartner : IMessage
    {
        /// <summary>
        /// The list instance is readonly and created with the message, so callers fill it in place
        /// rather than replace it.
        /// </summary>
        private readonly RepeatedField<PBPartner> partners_ = new RepeatedField<PBPartner>();
        public bool PartnersFlag_ = false;
        /// <summary>
        /// Reading this property also marks it present, the same way as QuestionList.
        /// </summary>
        public RepeatedField<PBPartner> Partners { get { PartnersFlag_ = true; return partners_; } }
        /// <summary>
        /// Each entry is written with its own tag 10 and length prefix, not as one packed block.
        /// </summary>
        public void WriteTo(CodedOutputStream output) { if (PartnersFlag_) { partners_.WriteTo(output, _repeated_partners_codec); } }
        public int CalculateSize() { int size = 0; if (PartnersFlag_) { size += partners_.CalculateSize(_repeated_partners_codec); } return size; }
        /// <summary>
        /// Only tag 10 is accepted. Each occurrence parses one more PBPartner and appends it, so
        /// merging adds to existing entries.
        /// </summary>
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 10: partners_.AddEntriesFrom(input, _repeated_partners_codec); PartnersFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<AckUpdatePartner> _parser = new MessageParser<AckUpdatePartner>(() => new AckUpdatePartner());
        /// <summary>
        /// This static codec appears below _parser but is used only inside instance methods, so it
        /// is initialized before any of them run.
        /// </summary>
        private static readonly FieldCodec<PBPartner> _repeated_partners_codec = FieldCodec.ForMessage(10, PBPartner.Parser);
        public static MessageParser<AckUpdatePartner> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Sends an int32 PartnerId in field 1 and an int32 Op in field 2.
    /// </summary>
    public sealed class ReqPartnerOp : IMessage
    {
        private int partnerId_;
        public bool PartnerIdFlag_ = false;
        public int PartnerId { get { return partnerId_; } set { partnerId_ = value; PartnerIdFlag_ = true; } }
        private int op_;
        public bool OpFlag_ = false;
        public int Op { get { return op_; } set { op_ = value; OpFlag_ = true; } }
        public void WriteTo(CodedOutputStream output) { if (PartnerIdFlag_) { output.WriteRawTag(8); output.WriteInt32(PartnerId); } if (OpFlag_) { output.WriteRawTag(16); output.WriteInt32(Op); } }
        /// <summary>
        /// For example, PartnerId = 7 and Op = 1 give 2 + 2 = 4 bytes.
        /// </summary>
        public int CalculateSize() { int size = 0; if (PartnerIdFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(PartnerId); } if (OpFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Op); } return size; }
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: PartnerId = input.ReadInt32(); PartnerIdFlag_ = true; break; case 16: Op = input.ReadInt32(); OpFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<ReqPartnerOp> _parser = new MessageParser<ReqPartnerOp>(() => new ReqPartnerOp());
        public static MessageParser<ReqPartnerOp> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Replies with a single int32 Code in field 1.
    /// </summary>
    public sealed class AckPartnerOp : IMessage
    {
        private int code_;
        public bool CodeFlag_ = false;
        public int Code { get { return code_; } set { code_ = value; CodeFlag_ = true; } }
        public void WriteTo(CodedOutputStream output) { if (CodeFlag_) { output.WriteRawTag(8); output.WriteInt32(Code); } }
        /// <summary>
        /// Code = 0 with the flag set still costs 2 bytes, because presence here depends on the
        /// flag and not on the value.
        /// </summary>
        public int CalculateSize() { int size = 0; if (CodeFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(Code); } return size; }
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: Code = input.ReadInt32(); CodeFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<AckPartnerOp> _parser = new MessageParser<AckPartnerOp>(() => new AckPartnerOp());
        public static MessageParser<AckPartnerOp> Parser { get { return _parser; } }
    }

    /// <summary>
    /// Sends a single int32 PartnerId in field 1.
    /// </summary>
    public sealed class ReqRePartner : IMessage
    {
        private int partnerId_;
        public bool PartnerIdFlag_ = false;
        public int PartnerId { get { return partnerId_; } set { partnerId_ = value; PartnerIdFlag_ = true; } }
        public void WriteTo(CodedOutputStream output) { if (PartnerIdFlag_) { output.WriteRawTag(8); output.WriteInt32(PartnerId); } }
        public int CalculateSize() { int size = 0; if (PartnerIdFlag_) { size += 1 + CodedOutputStream.ComputeInt32Size(PartnerId); } return size; }
        /// <summary>
        /// Any tag other than 8 is skipped, so a payload with other fields still yields just the
        /// PartnerId.
        /// </summary>
        public void MergeFrom(CodedInputStream input) { uint tag; while ((tag = input.ReadTag()) != 0) { switch (tag) { case 8: PartnerId = input.ReadInt32(); PartnerIdFlag_ = true; break; default: input.SkipLastField(); break; } } }
        private static readonly MessageParser<ReqRePartner> _parser = new MessageParser<ReqRePartner>(() => new ReqRePartner());
        public static MessageParser<ReqRePartner> Parser { get { return _parser; } }
    }

    #endregion
}
