/*
 * Encodes and decodes a per-round battle state: the round number, the fighter list, and the
 * field-attribute buff, skill and end-round values. Its field numbers match the same-named fields
 * in AckBattleEnter (round 5, fighters 6, then 11 to 13), so the two share tags 40, 50, 88, 96 and
 * 104. Public flags, raised by setters, the Fighters getter or MergeFrom, decide which fields
 * WriteTo emits and CalculateSize counts.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckBattleRoundState : IMessage
  {
    private static readonly MessageParser<AckBattleRoundState> _parser = new MessageParser<AckBattleRoundState>(() => new AckBattleRoundState());
    public bool RoundFlag_;
    private int round_;
    public bool FightersFlag_;
    private readonly RepeatedField<FighterInfo> fighters_ = new RepeatedField<FighterInfo>();
    /// <summary>
    /// Tag 50 is field 6, length-delimited, with one tag, length and body per fighter.
    /// </summary>
    private static readonly FieldCodec<FighterInfo> _repeated_fighters_codec = FieldCodec.ForMessage(50, global::ProtoVO.FighterInfo.Parser);
    public bool FieldAttBuffIdFlag_;
    private int fieldAttBuffId_;
    public bool FieldAttSkillIdFlag_;
    private int fieldAttSkillId_;
    public bool FieldAttEndRoundFlag_;
    private int fieldAttEndRound_;

      public static MessageParser<AckBattleRoundState> Parser { 
      get {
        return _parser;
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
    /// Every access raises FightersFlag_, even a read. No bytes result while the list is empty.
    /// </summary>
    public RepeatedField<FighterInfo> Fighters {
            get {
              FightersFlag_ = true;
              return fighters_;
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

    public void WriteTo(CodedOutputStream output){
            
      if (RoundFlag_)
            {
                // Tag 40 is field 5 as a varint (5 << 3 = 40). Fields 1 to 4 are never written by
                // this message.
                output.WriteRawTag(40);
                output.WriteInt32(Round);
          }
      if (FightersFlag_)
            {
                fighters_.WriteTo(output, _repeated_fighters_codec);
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
     }    

    public int CalculateSize(){
      int size = 0;

      if (RoundFlag_)
            {
                // Example: Round = 12 adds 1 + 1 = 2 bytes. Round = 200 needs two varint bytes and
                // adds 3.
                size += 1 + CodedOutputStream.ComputeInt32Size(Round);
          }
      if (FightersFlag_)
            {
                size += fighters_.CalculateSize(_repeated_fighters_codec);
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
      return size;
    }

    public void MergeFrom(CodedInputStream input){
      uint tag;
      // Loops until ReadTag returns 0. SkipLastField skips any tag other than the five below.
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag) {
          default:
          input.SkipLastField();
              break;
            case 40: {
                    Round = input.ReadInt32();
                    RoundFlag_ = true;
                    break;
                  }
            case 50: {
                    // Appends without clearing, so merging twice keeps the earlier fighters.
                    fighters_.AddEntriesFrom(input, _repeated_fighters_codec);
                    FightersFlag_ = true;
                    break;
                  }
            case 88: {
                    // Tag 88 is field 11 (11 << 3 = 88), and 96 and 104 follow as fields 12 and
                    // 13.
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
        }
      }
    }

   }
}
