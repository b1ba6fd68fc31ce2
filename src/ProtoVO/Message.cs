/*
 * Defines protocol buffer message classes that track field presence themselves: each field has a
 * public bool flag, and a scalar's setter or a list's getter turns it on. WriteTo and
 * CalculateSize emit only flagged fields. A value set to zero is therefore still sent, while a
 * field never touched is left out. MergeFrom reads tags until the stream returns 0, fills the
 * matching field, sets its flag and skips any tag it does not know. Each class has a static Parser
 * that builds a fresh instance to decode into. Nested KeyValueMap, BuffInfo and FighterInfo values
 * go through FieldCodec instances built with the same tags the switch statements match.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  #region Messages


  /// <summary>
  /// Holds three lists of nested messages: ExtMap1 as field 1, BuffInfos as field 2 and PetInfo as
  /// field 3, all in the length-delimited wire form.
  /// </summary>
  public sealed class HurtInfo : pb::IMessage {
    public HurtInfo() {
    }

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> extMap1_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    /// <summary>
    /// Public, so callers can also set or clear presence directly; MergeFrom raises it whenever
    /// field 1 appears in the input.
    /// </summary>
    public bool ExtMap1Flag_;
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> ExtMap1 {
      // Even a read-only access through this getter raises ExtMap1Flag_. An empty list still adds
      // no bytes, because the repeated field writes one record per element.
      get { ExtMap1Flag_ = true; return extMap1_; }
    }

    private readonly pbc::RepeatedField<global::ProtoVO.BuffInfo> buffInfos_ = new pbc::RepeatedField<global::ProtoVO.BuffInfo>();
    public bool BuffInfosFlag_;
    public pbc::RepeatedField<global::ProtoVO.BuffInfo> BuffInfos {
      get { BuffInfosFlag_ = true; return buffInfos_; }
    }

    private readonly pbc::RepeatedField<global::ProtoVO.FighterInfo> petInfo_ = new pbc::RepeatedField<global::ProtoVO.FighterInfo>();
    public bool PetInfoFlag_;
    public pbc::RepeatedField<global::ProtoVO.FighterInfo> PetInfo {
      get { PetInfoFlag_ = true; return petInfo_; }
    }

    public static pb::MessageParser<HurtInfo> Parser { get { return _parser; } }

    /// <summary>
    /// The factory lambda creates a new HurtInfo for each parse, so parsed instances do not share
    /// list contents.
    /// </summary>
    private static readonly pb::MessageParser<HurtInfo> _parser = new pb::MessageParser<HurtInfo>(() => new HurtInfo());
    /// <summary>
    /// Tag 10 is (1 &lt;&lt; 3) | 2: field 1 with wire type 2, the length-delimited form for
    /// embedded messages. The codec writes each element with this tag, then a length prefix, then
    /// the element's bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_extMap1_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.KeyValueMap.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.BuffInfo> _repeated_buffInfos_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.BuffInfo.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.FighterInfo> _repeated_petInfo_codec
        = pb::FieldCodec.ForMessage(26, global::ProtoVO.FighterInfo.Parser);

    /// <summary>
    /// Writes the flagged lists in field-number order. This must stay in step with CalculateSize,
    /// because an enclosing message writes that size as this message's length prefix before calling
    /// WriteTo.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ExtMap1Flag_) {
        extMap1_.WriteTo(output, _repeated_extMap1_codec);
      }
      if (BuffInfosFlag_) {
        buffInfos_.WriteTo(output, _repeated_buffInfos_codec);
      }
      if (PetInfoFlag_) {
        petInfo_.WriteTo(output, _repeated_petInfo_codec);
      }
    }

    /// <summary>
    /// Mirrors WriteTo flag for flag. For each element, a list's size counts one tag byte, the
    /// length varint and the element's own CalculateSize.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ExtMap1Flag_) {
        size += extMap1_.CalculateSize(_repeated_extMap1_codec);
      }
      if (BuffInfosFlag_) {
        size += buffInfos_.CalculateSize(_repeated_buffInfos_codec);
      }
      if (PetInfoFlag_) {
        size += petInfo_.CalculateSize(_repeated_petInfo_codec);
      }
      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. List entries are appended to
    /// whatever the list already holds, so merging the same bytes twice doubles the entries instead
    /// of replacing them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unrecognised field is skipped and not stored, so it is not written back out by
            // WriteTo.
            input.SkipLastField();
            break;
          case 10: {
            extMap1_.AddEntriesFrom(input, _repeated_extMap1_codec);
            ExtMap1Flag_ = true;
            break;
          }
          case 18: {
            buffInfos_.AddEntriesFrom(input, _repeated_buffInfos_codec);
            BuffInfosFlag_ = true;
            break;
          }
          case 26: {
            petInfo_.AddEntriesFrom(input, _repeated_petInfo_codec);
            PetInfoFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Mixes int32 and bool scalars at fields 1 to 6, 8 and 9 with two KeyValueMap lists at fields 7
  /// and 10. Members are declared in field-number order, matching the order WriteTo emits them.
  /// </summary>
  public sealed class BuffInfo : pb::IMessage {
    public BuffInfo() {
    }

    public bool BuffIdFlag_;
    private int buffId_;
    public int BuffId {
      get { return buffId_; }
      // Assigning any value, including 0 or the current value, raises the flag, and the field is
      // then written. A field left unassigned stays off the wire.
      set {
        buffId_ = value;
        BuffIdFlag_ = true;
      }
    }

    public bool AddOrRemoveFlag_;
    private bool addOrRemove_;
    public bool AddOrRemove {
      get { return addOrRemove_; }
      set {
        addOrRemove_ = value;
        AddOrRemoveFlag_ = true;
      }
    }

    public bool EndRoundFlag_;
    private int endRound_;
    public int EndRound {
      get { return endRound_; }
      set {
        endRound_ = value;
        EndRoundFlag_ = true;
      }
    }

    public bool FieldAttFlag_;
    private bool fieldAtt_;
    public bool FieldAtt {
      get { return fieldAtt_; }
      set {
        fieldAtt_ = value;
        FieldAttFlag_ = true;
      }
    }

    public bool UidFlag_;
    private int uid_;
    public int Uid {
      get { return uid_; }
      set {
        uid_ = value;
        UidFlag_ = true;
      }
    }

    public bool StartRoundFlag_;
    private int startRound_;
    public int StartRound {
      get { return startRound_; }
      set {
        startRound_ = value;
        StartRoundFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> attrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public bool AttrsFlag_;
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Attrs {
      // As with HurtInfo's lists, merely reading Attrs raises AttrsFlag_.
      get { AttrsFlag_ = true; return attrs_; }
    }

    public bool StackCountFlag_;
    private int stackCount_;
    public int StackCount {
      get { return stackCount_; }
      set {
        stackCount_ = value;
        StackCountFlag_ = true;
      }
    }

    public bool StackCountMaxFlag_;
    private int stackCountMax_;
    public int StackCountMax {
      get { return stackCountMax_; }
      set {
        stackCountMax_ = value;
        StackCountMaxFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> reduceAttrs_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
    public bool ReduceAttrsFlag_;
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> ReduceAttrs {
      get { ReduceAttrsFlag_ = true; return reduceAttrs_; }
    }

    public static pb::MessageParser<BuffInfo> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<BuffInfo> _parser = new pb::MessageParser<BuffInfo>(() => new BuffInfo());
    /// <summary>
    /// Tag 58 is (7 &lt;&lt; 3) | 2 for Attrs, and tag 82 is (10 &lt;&lt; 3) | 2 for ReduceAttrs;
    /// both are length-delimited message records.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_attrs_codec
        = pb::FieldCodec.ForMessage(58, global::ProtoVO.KeyValueMap.Parser);
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_reduceAttrs_codec
        = pb::FieldCodec.ForMessage(82, global::ProtoVO.KeyValueMap.Parser);

    public void WriteTo(pb::CodedOutputStream output) {
      if (BuffIdFlag_) {
        // Tag 8 is field 1 with wire type 0 (varint). The scalar tags 8, 16, 24 and up to 72 step
        // by 8 because each field number is shifted left three bits.
        output.WriteRawTag(8);
        output.WriteInt32(BuffId);
      }
      if (AddOrRemoveFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(AddOrRemove);
      }
      if (EndRoundFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(EndRound);
      }
      if (FieldAttFlag_) {
        output.WriteRawTag(32);
        output.WriteBool(FieldAtt);
      }
      if (UidFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(Uid);
      }
      if (StartRoundFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(StartRound);
      }
      if (AttrsFlag_) {
        attrs_.WriteTo(output, _repeated_attrs_codec);
      }
      if (StackCountFlag_) {
        output.WriteRawTag(64);
        output.WriteInt32(StackCount);
      }
      if (StackCountMaxFlag_) {
        output.WriteRawTag(72);
        output.WriteInt32(StackCountMax);
      }
      if (ReduceAttrsFlag_) {
        reduceAttrs_.WriteTo(output, _repeated_reduceAttrs_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BuffIdFlag_) {
        // Each tag costs one byte because every field number is below 16. ComputeInt32Size gives
        // the varint length: BuffId 300 needs 2 bytes, for 3 in total. A negative value needs 10
        // bytes, because int32 is sign-extended to 64 bits on the wire.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuffId);
      }
      if (AddOrRemoveFlag_) {
        // A bool is encoded as a single varint byte, 0 or 1, so it always costs one tag byte plus
        // one value byte.
        size += 1 + 1;
      }
      if (EndRoundFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EndRound);
      }
      if (FieldAttFlag_) {
        size += 1 + 1;
      }
      if (UidFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Uid);
      }
      if (StartRoundFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartRound);
      }
      if (AttrsFlag_) {
        size += attrs_.CalculateSize(_repeated_attrs_codec);
      }
      if (StackCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StackCount);
      }
      if (StackCountMaxFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StackCountMax);
      }
      if (ReduceAttrsFlag_) {
        size += reduceAttrs_.CalculateSize(_repeated_reduceAttrs_codec);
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
            // The scalar cases overwrite any earlier value, so if a field number repeats in the
            // input, the last occurrence wins.
            BuffId = input.ReadInt32();
            BuffIdFlag_ = true;
            break;
          }
          case 16: {
            AddOrRemove = input.ReadBool();
            AddOrRemoveFlag_ = true;
            break;
          }
          case 24: {
            EndRound = input.ReadInt32();
            EndRoundFlag_ = true;
            break;
          }
          case 32: {
            FieldAtt = input.ReadBool();
            FieldAttFlag_ = true;
            break;
          }
          case 40: {
            Uid = input.ReadInt32();
            UidFlag_ = true;
            break;
          }
          case 48: {
            StartRound = input.ReadInt32();
            StartRoundFlag_ = true;
            break;
          }
          case 58: {
            attrs_.AddEntriesFrom(input, _repeated_attrs_codec);
            AttrsFlag_ = true;
            break;
          }
          case 64: {
            StackCount = input.ReadInt32();
            StackCountFlag_ = true;
            break;
          }
          case 72: {
            StackCountMax = input.ReadInt32();
            StackCountMaxFlag_ = true;
            break;
          }
          case 82: {
            reduceAttrs_.AddEntriesFrom(input, _repeated_reduceAttrs_codec);
            ReduceAttrsFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Four int32 fields, all varint-encoded: MapId at field 1, PX and PY at fields 2 and 3, and Flag
  /// at field 4.
  /// </summary>
  public sealed class DeliveryPlaceInfo : pb::IMessage {
    public DeliveryPlaceInfo() {
    }

    public bool MapIdFlag_;
    private int mapId_;
    public int MapId {
      get { return mapId_; }
      set {
        mapId_ = value;
        MapIdFlag_ = true;
      }
    }

    public bool PXFlag_;
    private int pX_;
    public int PX {
      get { return pX_; }
      set {
        pX_ = value;
        PXFlag_ = true;
      }
    }

    public bool PYFlag_;
    private int pY_;
    public int PY {
      get { return pY_; }
      set {
        pY_ = value;
        PYFlag_ = true;
      }
    }

    /// <summary>
    /// This is the presence marker for the Flag property; it is separate from Flag's own int value.
    /// </summary>
    public bool FlagFlag_;
    private int flag_;
    public int Flag {
      get { return flag_; }
      set {
        flag_ = value;
        FlagFlag_ = true;
      }
    }

    public static pb::MessageParser<DeliveryPlaceInfo> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<DeliveryPlaceInfo> _parser = new pb::MessageParser<DeliveryPlaceInfo>(() => new DeliveryPlaceInfo());
    /// <summary>
    /// Uses the same layout as BuffInfo's scalars: a one-byte tag, then a varint for each flagged
    /// field, in field-number order.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (MapIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(MapId);
      }
      if (PXFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PX);
      }
      if (PYFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(PY);
      }
      if (FlagFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(Flag);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (MapIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapId);
      }
      if (PXFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PX);
      }
      if (PYFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PY);
      }
      if (FlagFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Flag);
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
            MapId = input.ReadInt32();
            MapIdFlag_ = true;
            break;
          }
          case 16: {
            PX = input.ReadInt32();
            PXFlag_ = true;
            break;
          }
          case 24: {
            PY = input.ReadInt32();
            PYFlag_ = true;
            break;
          }
          case 32: {
            Flag = input.ReadInt32();
            FlagFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Four int32 fields at field numbers 1 to 4, encoded and decoded the same way as
  /// DeliveryPlaceInfo.
  /// </summary>
  public sealed class HomeEffectInfo : pb::IMessage {
    public HomeEffectInfo() {
    }

    public bool EventIdFlag_;
    private int eventId_;
    public int EventId {
      get { return eventId_; }
      set {
        eventId_ = value;
        EventIdFlag_ = true;
      }
    }

    public bool EffectIdFlag_;
    private int effectId_;
    public int EffectId {
      get { return effectId_; }
      set {
        effectId_ = value;
        EffectIdFlag_ = true;
      }
    }

    public bool BeginRoundFlag_;
    private int beginRound_;
    public int BeginRound {
      get { return beginRound_; }
      set {
        beginRound_ = value;
        BeginRoundFlag_ = true;
      }
    }

    public bool ContinueRoundFlag_;
    private int continueRound_;
    public int ContinueRound {
      get { return continueRound_; }
      set {
        continueRound_ = value;
        ContinueRoundFlag_ = true;
      }
    }

    public static pb::MessageParser<HomeEffectInfo> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<HomeEffectInfo> _parser = new pb::MessageParser<HomeEffectInfo>(() => new HomeEffectInfo());
    public void WriteTo(pb::CodedOutputStream output) {
      if (EventIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(EventId);
      }
      if (EffectIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(EffectId);
      }
      if (BeginRoundFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(BeginRound);
      }
      if (ContinueRoundFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(ContinueRound);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (EventIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EventId);
      }
      if (EffectIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EffectId);
      }
      if (BeginRoundFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BeginRound);
      }
      if (ContinueRoundFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ContinueRound);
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
            EventId = input.ReadInt32();
            EventIdFlag_ = true;
            break;
          }
          case 16: {
            EffectId = input.ReadInt32();
            EffectIdFlag_ = true;
            break;
          }
          case 24: {
            BeginRound = input.ReadInt32();
            BeginRoundFlag_ = true;
            break;
          }
          case 32: {
            ContinueRound = input.ReadInt32();
            ContinueRoundFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a string at field 1, an int32 at field 2 and a list of int32 values at field 3.
  /// </summary>
  public sealed class FighterAwardInfo : pb::IMessage {
    public FighterAwardInfo() {
    }

    public bool NameFlag_;
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so name_ does not hold null. The
        // empty string it starts with is returned until a value is assigned, and it is not sent
        // unless NameFlag_ is raised.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NameFlag_ = true;
      }
    }

    public bool ExpFlag_;
    private int exp_;
    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
        ExpFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<int> itemInfoList_ = new pbc::RepeatedField<int>();
    public bool ItemInfoListFlag_;
    public pbc::RepeatedField<int> ItemInfoList {
      // Reading the list marks it present. An empty list still writes nothing, since the packed
      // form emits no record for zero items.
      get { ItemInfoListFlag_ = true; return itemInfoList_; }
    }

    public static pb::MessageParser<FighterAwardInfo> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<FighterAwardInfo> _parser = new pb::MessageParser<FighterAwardInfo>(() => new FighterAwardInfo());
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, so the list is written packed: one tag, a varint byte length,
    /// then all the varint values back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_itemInfoList_codec
        = pb::FieldCodec.ForInt32(26);

    public void WriteTo(pb::CodedOutputStream output) {
      if (NameFlag_) {
        output.WriteRawTag(10);
        // WriteString writes the UTF-8 byte count as a varint, then the bytes. ComputeStringSize
        // below counts those same bytes, so the two stay in step.
        output.WriteString(Name);
      }
      if (ExpFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Exp);
      }
      if (ItemInfoListFlag_) {
        itemInfoList_.WriteTo(output, _repeated_itemInfoList_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (NameFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (ExpFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      if (ItemInfoListFlag_) {
        size += itemInfoList_.CalculateSize(_repeated_itemInfoList_codec);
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
            Name = input.ReadString();
            NameFlag_ = true;
            break;
          }
          case 16: {
            Exp = input.ReadInt32();
            ExpFlag_ = true;
            break;
          }
          // Field 3 is accepted both packed (tag 26) and as separate varint records (tag 24, which
          // is (3 << 3) | 0). AddEntriesFrom chooses how to read by the tag just read, so both
          // encodings land in the same list.
          case 26:
          case 24: {
            itemInfoList_.AddEntriesFrom(input, _repeated_itemInfoList_codec);
            ItemInfoListFlag_ = true;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Has no fields: it serializes to zero bytes, and decoding discards whatever fields arrive, so
  /// an instance carries no data on the wire.
  /// </summary>
  public sealed class ReqBattleStart : pb::IMessage {
    public ReqBattleStart() {
    }

    public static pb::MessageParser<ReqBattleStart> Parser { get { return _parser; } }

    private static readonly pb::MessageParser<ReqBattleStart> _parser = new pb::MessageParser<ReqBattleStart>(() => new ReqBattleStart());
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      // Zero matches WriteTo, which writes nothing.
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Every tag falls to the default branch and is skipped, so decoding leaves the instance
          // unchanged.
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
