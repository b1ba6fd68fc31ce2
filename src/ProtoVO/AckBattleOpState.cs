/*
 * Carries one repeated field, a list of KeyValueMap entries under field 1, through Google.Protobuf
 * streams. Reading ActionTeammate raises its flag, after which WriteTo and CalculateSize include
 * the list. MergeFrom appends decoded entries and raises the flag too.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckBattleOpState : IMessage
  {
    private static readonly MessageParser<AckBattleOpState> _parser = new MessageParser<AckBattleOpState>(() => new AckBattleOpState());
    

    private readonly RepeatedField<KeyValueMap> actionTeammate_ = new RepeatedField<KeyValueMap>();
    /// <summary>
    /// Tag 10 is field 1, length-delimited. Each entry carries its own tag and length prefix.
    /// </summary>
    private static readonly FieldCodec<KeyValueMap> _repeated_actionTeammate_codec = FieldCodec.ForMessage(10, global::ProtoVO.KeyValueMap.Parser);

      public static MessageParser<AckBattleOpState> Parser { 
      get {
        return _parser;
      }
    }
    public bool ActionTeammateFlag_;

    public RepeatedField<KeyValueMap> ActionTeammate {
            get {
              ActionTeammateFlag_ = true;
              return actionTeammate_;
            }
    }

    public void WriteTo(CodedOutputStream output){
            
      if (ActionTeammateFlag_)
            {
                actionTeammate_.WriteTo(output, _repeated_actionTeammate_codec);
          }
     }    

    public int CalculateSize(){
      int size = 0;

      if (ActionTeammateFlag_)
            {
                // This is zero for an empty list. Otherwise it counts, for each entry, one tag
                // byte, the length varint and the body.
                size += actionTeammate_.CalculateSize(_repeated_actionTeammate_codec);
          }
      return size;
    }

    public void MergeFrom(CodedInputStream input){
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag) {
          default:
          input.SkipLastField();
              break;
            case 10: {
                    // Entries accumulate across merges, because the list is never cleared here.
                    actionTeammate_.AddEntriesFrom(input, _repeated_actionTeammate_codec);
                    ActionTeammateFlag_ = true;
                    break;
                  }
        }
      }
    }

   }
}
