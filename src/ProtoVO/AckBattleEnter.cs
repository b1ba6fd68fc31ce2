/*
 * Encodes and decodes the battle-entry message. It carries battle identity and side, status and
 * round counters, the fighter list, a nested DeliveryPlaceInfo, field-attribute buff, skill and
 * end-round values, several boolean switches, and values numbered 17 through 21. Every field
 * carries a public presence flag, raised by its setter, by the Fighters getter or by MergeFrom.
 * WriteTo and CalculateSize visit the flags in the same ascending field-number order. Fields 17 to
 * 21 need two-byte tags, and both methods must account for that.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckBattleEnter : IMessage
  {
    /// <summary>
    /// One parser is shared by all callers. Its factory hands each parse a new empty instance for
    /// MergeFrom to fill.
    /// </summary>
    private static readonly MessageParser<AckBattleEnter> _parser = new MessageParser<AckBattleEnter>(() => new AckBattleEnter());
    /// <summary>
    /// The flags are public fields. Code outside the class can raise one to force a default value
    /// onto the wire, or clear one to leave a field out.
    /// </summary>
    public bool BattleIdFlag_;
    private int battleId_;
    public bool SelfSideFlag_;
    private int selfSide_;
    public bool SurpriseFlag_;
    private bool surprise_;
    public bool BattleStatuFlag_;
    private int battleStatu_;
    public bool RoundFlag_;
    private int round_;
    public bool FightersFlag_;
    private readonly RepeatedField<FighterInfo> fighters_ = new RepeatedField<FighterInfo>();
    /// <summary>
    /// Tag 50 is field 6 with wire type 2, giving one length-delimited entry per fighter.
    /// </summary>
    private static readonly FieldCodec<FighterInfo> _repeated_fighters_codec = FieldCodec.ForMessage(50, global::ProtoVO.FighterInfo.Parser);
    public bool PvpFlag_;
    private bool pvp_;
    public bool WatchStateFlag_;
    private bool watchState_;
    public bool NotLoadingFlag_;
    private bool notLoading_;
    public bool DeliveryPlaceInfoFlag_;
    /// <summary>
    /// This nested message stays null until a setter assigns it or MergeFrom meets tag 82.
    /// </summary>
    private ProtoVO.DeliveryPlaceInfo deliveryPlaceInfo_;
    public bool FieldAttBuffIdFlag_;
    private int fieldAttBuffId_;
    public bool FieldAttSkillIdFlag_;
    private int fieldAttSkillId_;
    public bool FieldAttEndRoundFlag_;
    private int fieldAttEndRound_;
    public bool OpenCommandFlag_;
    private bool openCommand_;
    public bool IsLimitEscapeFlag_;
    private bool isLimitEscape_;
    public bool BattleTypeFlag_;
    private int battleType_;
    public bool TotalRoundFlag_;
    private int totalRound_;
    public bool ChallengeNpcIdFlag_;
    private int challengeNpcId_;
    public bool SpecialBattleIdFlag_;
    private int specialBattleId_;

      public static MessageParser<AckBattleEnter> Parser { 
      get {
        return _parser;
      }
    }

    public int BattleId {
      get {
        return battleId_;
      }
      set {
        // Setting any value, including 0, raises the flag, and nothing in this class lowers it
        // again.
        battleId_ = value;
            BattleIdFlag_ = true;
          }
    }

    public int SelfSide {
      get {
        return selfSide_;
      }
      set {
        selfSide_ = value;
            SelfSideFlag_ = true;
          }
    }

    public bool Surprise {
      get {
        return surprise_;
      }
      set {
        surprise_ = value;
            SurpriseFlag_ = true;
          }
    }

    public int BattleStatu {
      get {
        return battleStatu_;
      }
      set {
        battleStatu_ = value;
            BattleStatuFlag_ = true;
          }
    }

    public int Round {
      get {
        return round_;
      }
      set {
        round_ = value;
            RoundFlag_ = true;
          }
    }

    /// <summary>
    /// The getter raises FightersFlag_ on every access, even a plain read. While the list has no
    /// entries, nothing is written either way.
    /// </summary>
    public RepeatedField<FighterInfo> Fighters {
            get {
              FightersFlag_ = true;
              return fighters_;
            }
    }

    public bool Pvp {
      get {
        return pvp_;
      }
      set {
        pvp_ = value;
            PvpFlag_ = true;
          }
    }

    public bool WatchState {
      get {
        return watchState_;
      }
      set {
        watchState_ = value;
            WatchStateFlag_ = true;
          }
    }

    public bool NotLoading {
      get {
        return notLoading_;
      }
      set {
        notLoading_ = value;
            NotLoadingFlag_ = true;
          }
    }

    public ProtoVO.DeliveryPlaceInfo DeliveryPlaceInfo {
      get {
        return deliveryPlaceInfo_;
      }
      // The assigned reference is kept as it is. A later MergeFrom that meets tag 82 therefore
      // decodes into that same object rather than a new one.
      set {
        deliveryPlaceInfo_ = value;
            DeliveryPlaceInfoFlag_ = true;
          }
    }

    public int FieldAttBuffId {
      get {
        return fieldAttBuffId_;
      }
      set {
        fieldAttBuffId_ = value;
            FieldAttBuffIdFlag_ = true;
          }
    }

    public int FieldAttSkillId {
      get {
        return fieldAttSkillId_;
      }
      set {
        fieldAttSkillId_ = value;
            FieldAttSkillIdFlag_ = true;
          }
    }

    public int FieldAttEndRound {
      get {
        return fieldAttEndRound_;
      }
      set {
        fieldAttEndRound_ = value;
            FieldAttEndRoundFlag_ = true;
          }
    }

    public bool OpenCommand {
      get {
        return openCommand_;
      }
      set {
        openCommand_ = value;
            OpenCommandFlag_ = true;
          }
    }

    public bool IsLimitEscape {
      get {
        return isLimitEscape_;
      }
      set {
        isLimitEscape_ = value;
            IsLimitEscapeFlag_ = true;
          }
    }

    public int BattleType {
      get {
        return battleType_;
      }
      set {
        battleType_ = value;
            BattleTypeFlag_ = true;
          }
    }

    public int TotalRound {
      get {
        return totalRound_;
      }
      set {
        totalRound_ = value;
            TotalRoundFlag_ = true;
          }
    }

    public int ChallengeNpcId {
      get {
        return challengeNpcId_;
      }
      set {
        challengeNpcId_ = value;
            ChallengeNpcIdFlag_ = true;
          }
    }

    public int SpecialBattleId {
      get {
        return specialBattleId_;
      }
      set {
        specialBattleId_ = value;
            SpecialBattleIdFlag_ = true;
          }
    }

    public void WriteTo(CodedOutputStream output){
            
      // Fields go out in ascending field-number order, the same order CalculateSize follows. A
      // flagged field is written even when it holds 0 or false.
      if (BattleIdFlag_)
            {
                // Tag 8 is field 1 with the varint wire type, that is 1 << 3.
                output.WriteRawTag(8);
                output.WriteInt32(BattleId);
          }
      if (SelfSideFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(SelfSide);
          }
      if (SurpriseFlag_)
            {
                output.WriteRawTag(24);
                output.WriteBool(Surprise);
          }
      if (BattleStatuFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(BattleStatu);
          }
      if (RoundFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Round);
          }
      if (FightersFlag_)
            {
                // Writes no bytes when the list is empty, even though the flag is set.
                fighters_.WriteTo(output, _repeated_fighters_codec);
          }
      if (PvpFlag_)
            {
                output.WriteRawTag(56);
                output.WriteBool(Pvp);
          }
      if (WatchStateFlag_)
            {
                output.WriteRawTag(64);
                output.WriteBool(WatchState);
          }
      if (NotLoadingFlag_)
            {
                output.WriteRawTag(72);
                output.WriteBool(NotLoading);
          }
      if (DeliveryPlaceInfoFlag_)
            {
                // Tag 82 is field 10, length-delimited. WriteMessage puts the nested message's
                // byte length before its bytes.
                output.WriteRawTag(82);
                output.WriteMessage(DeliveryPlaceInfo);
          }
      if (FieldAttBuffIdFlag_)
            {
                output.WriteRawTag(88);
                output.WriteInt32(FieldAttBuffId);
          }
      if (FieldAttSkillIdFlag_)
            {
                output.WriteRawTag(96);
                output.WriteInt32(FieldAttSkillId);
          }
      if (FieldAttEndRoundFlag_)
            {
                output.WriteRawTag(104);
                output.WriteInt32(FieldAttEndRound);
          }
      if (OpenCommandFlag_)
            {
                // Tag 120 is field 15 as a varint (15 << 3 = 120).
                output.WriteRawTag(120);
                output.WriteBool(OpenCommand);
          }
      if (IsLimitEscapeFlag_)
            {
                // Field 17 gives tag 17 << 3 = 136. That is over 127, so it takes two varint
                // bytes: 136 (0x88, with the continuation bit set), then 1. Fields 18 to 21 follow
                // the same pattern with 144, 152, 160 and 168.
                output.WriteRawTag(136, 1);
                output.WriteBool(IsLimitEscape);
          }
      if (BattleTypeFlag_)
            {
                output.WriteRawTag(144, 1);
                output.WriteInt32(BattleType);
          }
      if (TotalRoundFlag_)
            {
                output.WriteRawTag(152, 1);
                output.WriteInt32(TotalRound);
          }
      if (ChallengeNpcIdFlag_)
            {
                output.WriteRawTag(160, 1);
                output.WriteInt32(ChallengeNpcId);
          }
      if (SpecialBattleIdFlag_)
            {
                output.WriteRawTag(168, 1);
                output.WriteInt32(SpecialBattleId);
          }
     }    

    public int CalculateSize(){
      int size = 0;

      if (BattleIdFlag_)
            {
                // Example: BattleId = 5 adds 1 + 1 = 2 bytes, and BattleId = 70000 adds 1 + 3 = 4.
                // Any negative value costs a ten-byte varint.
                size += 1 + CodedOutputStream.ComputeInt32Size(BattleId);
          }
      if (SelfSideFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(SelfSide);
          }
      if (SurpriseFlag_)
            {
                // A bool always encodes as one value byte after its one-byte tag.
                size += 1 + 1;
          }
      if (BattleStatuFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(BattleStatu);
          }
      if (RoundFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Round);
          }
      if (FightersFlag_)
            {
                // For each fighter this adds the tag byte, the length varint and the body. An
                // empty list adds 0.
                size += fighters_.CalculateSize(_repeated_fighters_codec);
          }
      if (PvpFlag_)
            {
                size += 1 + 1;
          }
      if (WatchStateFlag_)
            {
                size += 1 + 1;
          }
      if (NotLoadingFlag_)
            {
                size += 1 + 1;
          }
      if (DeliveryPlaceInfoFlag_)
            {
                // ComputeMessageSize includes the length prefix plus the nested message's own
                // CalculateSize. The leading 1 is the tag byte for 82.
                size += 1 + CodedOutputStream.ComputeMessageSize(DeliveryPlaceInfo);
          }
      if (FieldAttBuffIdFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(FieldAttBuffId);
          }
      if (FieldAttSkillIdFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(FieldAttSkillId);
          }
      if (FieldAttEndRoundFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(FieldAttEndRound);
          }
      if (OpenCommandFlag_)
            {
                size += 1 + 1;
          }
      if (IsLimitEscapeFlag_)
            {
                // This is two tag bytes for field 17 plus one bool byte. The int fields below
                // likewise start from 2 instead of 1.
                size += 2 + 1;
          }
      if (BattleTypeFlag_)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(BattleType);
          }
      if (TotalRoundFlag_)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(TotalRound);
          }
      if (ChallengeNpcIdFlag_)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(ChallengeNpcId);
          }
      if (SpecialBattleIdFlag_)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(SpecialBattleId);
          }
      // The total has to equal what WriteTo emits. If a flag were checked in one method but not
      // the other, the count would disagree with the bytes.
      return size;
    }

    public void MergeFrom(CodedInputStream input){
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input. Fields may arrive in any order
      // and may repeat, and a later value of a scalar field overwrites an earlier one.
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag) {
          default:
          // Any other tag is skipped with SkipLastField instead of failing. This includes field 14
          // and a known field number sent with another wire type, since that gives a different
          // tag.
          input.SkipLastField();
              break;
            case 8: {
                    BattleId = input.ReadInt32();
                    BattleIdFlag_ = true;
                    break;
                  }
            case 16: {
                    SelfSide = input.ReadInt32();
                    SelfSideFlag_ = true;
                    break;
                  }
            case 24: {
                    // ReadBool treats any nonzero varint as true.
                    Surprise = input.ReadBool();
                    SurpriseFlag_ = true;
                    break;
                  }
            case 32: {
                    BattleStatu = input.ReadInt32();
                    BattleStatuFlag_ = true;
                    break;
                  }
            case 40: {
                    Round = input.ReadInt32();
                    RoundFlag_ = true;
                    break;
                  }
            case 50: {
                    // Appends the decoded fighter. Existing entries are not cleared, so a second
                    // merge adds to the list.
                    fighters_.AddEntriesFrom(input, _repeated_fighters_codec);
                    FightersFlag_ = true;
                    break;
                  }
            case 56: {
                    Pvp = input.ReadBool();
                    PvpFlag_ = true;
                    break;
                  }
            case 64: {
                    WatchState = input.ReadBool();
                    WatchStateFlag_ = true;
                    break;
                  }
            case 72: {
                    NotLoading = input.ReadBool();
                    NotLoadingFlag_ = true;
                    break;
                  }
            case 82: {
                    // Creates the nested object only when it is absent. Otherwise ReadMessage
                    // merges the new bytes into the existing instance, so repeated tag-82 fields
                    // combine rather than replace each other.
                    if (deliveryPlaceInfo_ == null) {
                            deliveryPlaceInfo_ = new ProtoVO.DeliveryPlaceInfo();
                    }
                    input.ReadMessage(deliveryPlaceInfo_);
                    DeliveryPlaceInfoFlag_ = true;
                    break;
                  }
            case 88: {
                    // Tags 88, 96 and 104 are fields 11, 12 and 13 as varints.
                    FieldAttBuffId = input.ReadInt32();
                    FieldAttBuffIdFlag_ = true;
                    break;
                  }
            case 96: {
                    FieldAttSkillId = input.ReadInt32();
                    FieldAttSkillIdFlag_ = true;
                    break;
                  }
            case 104: {
                    FieldAttEndRound = input.ReadInt32();
                    FieldAttEndRoundFlag_ = true;
                    break;
                  }
            case 120: {
                    OpenCommand = input.ReadBool();
                    OpenCommandFlag_ = true;
                    break;
                  }
            // The switch compares the decoded tag number, so the two bytes 136, 1 written by
            // WriteTo read back here as 136.
            case 136: {
                    IsLimitEscape = input.ReadBool();
                    IsLimitEscapeFlag_ = true;
                    break;
                  }
            case 144: {
                    BattleType = input.ReadInt32();
                    BattleTypeFlag_ = true;
                    break;
                  }
            case 152: {
                    TotalRound = input.ReadInt32();
                    TotalRoundFlag_ = true;
                    break;
                  }
            case 160: {
                    ChallengeNpcId = input.ReadInt32();
                    ChallengeNpcIdFlag_ = true;
                    break;
                  }
            case 168: {
                    SpecialBattleId = input.ReadInt32();
                    SpecialBattleIdFlag_ = true;
                    break;
                  }
        }
      }
    }

   }
}
