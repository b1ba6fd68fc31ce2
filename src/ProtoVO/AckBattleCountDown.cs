/*
 * Encodes and decodes a battle countdown message with a round number, a time value, two boolean
 * action markers and a list of HomeEffectInfo entries, using Google.Protobuf streams. Each field
 * has a public presence flag. A setter, the list getter or MergeFrom raises it, and WriteTo and
 * CalculateSize then emit only flagged fields. So a value set to zero or false is still sent,
 * while an untouched one is left out. CalculateSize has to count exactly the bytes WriteTo writes.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckBattleCountDown : IMessage
  {
    private static readonly MessageParser<AckBattleCountDown> _parser = new MessageParser<AckBattleCountDown>(() => new AckBattleCountDown());
    public bool RoundFlag_;
    private int round_;
    public bool TimeFlag_;
    private int time_;
    public bool ActionRoleFlag_;
    private bool actionRole_;
    public bool ActionPetFlag_;
    private bool actionPet_;
    public bool FettersListFlag_;
    private readonly RepeatedField<HomeEffectInfo> fettersList_ = new RepeatedField<HomeEffectInfo>();
    /// <summary>
    /// Tag 42 is field 5 with wire type 2, that is (5 &lt;&lt; 3) | 2. Each list entry goes out as
    /// its own tag, length prefix and message bytes.
    /// </summary>
    private static readonly FieldCodec<HomeEffectInfo> _repeated_fettersList_codec = FieldCodec.ForMessage(42, global::ProtoVO.HomeEffectInfo.Parser);

      public static MessageParser<AckBattleCountDown> Parser { 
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

    public int Time {
      get {
        return time_;
      }
      set {
        time_ = value;
            TimeFlag_ = true;
          }
    }

    public bool ActionRole {
      get {
        return actionRole_;
      }
      set {
        actionRole_ = value;
            ActionRoleFlag_ = true;
          }
    }

    public bool ActionPet {
      get {
        return actionPet_;
      }
      set {
        actionPet_ = value;
            ActionPetFlag_ = true;
          }
    }

    /// <summary>
    /// Just reading this property marks the list present. An empty list still writes and counts
    /// zero bytes, so the flag only has an effect once entries exist.
    /// </summary>
    public RepeatedField<HomeEffectInfo> FettersList {
            get {
              FettersListFlag_ = true;
              return fettersList_;
            }
    }

    public void WriteTo(CodedOutputStream output){
            
      if (RoundFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Round);
          }
      if (TimeFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Time);
          }
      if (ActionRoleFlag_)
            {
                output.WriteRawTag(24);
                output.WriteBool(ActionRole);
          }
      if (ActionPetFlag_)
            {
                output.WriteRawTag(32);
                output.WriteBool(ActionPet);
          }
      if (FettersListFlag_)
            {
                fettersList_.WriteTo(output, _repeated_fettersList_codec);
          }
     }    

    public int CalculateSize(){
      int size = 0;

      if (RoundFlag_)
            {
                // Example: Round = 300 is a two-byte varint, which adds 1 + 2 = 3. A negative
                // Round is sign-extended to ten bytes, which adds 11.
                size += 1 + CodedOutputStream.ComputeInt32Size(Round);
          }
      if (TimeFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Time);
          }
      if (ActionRoleFlag_)
            {
                size += 1 + 1;
          }
      if (ActionPetFlag_)
            {
                size += 1 + 1;
          }
      if (FettersListFlag_)
            {
                size += fettersList_.CalculateSize(_repeated_fettersList_codec);
          }
      return size;
    }

    public void MergeFrom(CodedInputStream input){
      uint tag;
      // ReadTag yields 0 at the end of the input, which ends the loop. SkipLastField skips any tag
      // without a case here as a whole unit, so such fields are dropped rather than kept.
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag) {
          default:
          input.SkipLastField();
              break;
            case 8: {
                    Round = input.ReadInt32();
                    RoundFlag_ = true;
                    break;
                  }
            case 16: {
                    Time = input.ReadInt32();
                    TimeFlag_ = true;
                    break;
                  }
            case 24: {
                    ActionRole = input.ReadBool();
                    ActionRoleFlag_ = true;
                    break;
                  }
            case 32: {
                    ActionPet = input.ReadBool();
                    ActionPetFlag_ = true;
                    break;
                  }
            case 42: {
                    // Each tag-42 occurrence appends one decoded entry and does not clear the
                    // list, so merging into an instance that already has entries adds to them.
                    fettersList_.AddEntriesFrom(input, _repeated_fettersList_codec);
                    FettersListFlag_ = true;
                    break;
                  }
        }
      }
    }

   }
}
