/*
 * A request message with two int32 fields, State as field 1 and Round as field 2, written, sized
 * and read through Google.Protobuf streams. Each field goes on the wire only when its public flag
 * is set, which the setters and MergeFrom do.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class ReqBattleCountDown : IMessage
  {
    private static readonly MessageParser<ReqBattleCountDown> _parser = new MessageParser<ReqBattleCountDown>(() => new ReqBattleCountDown());
    
    public bool StateFlag_;
    private int state_;
    public bool RoundFlag_;
    private int round_;

      public static MessageParser<ReqBattleCountDown> Parser { 
      get {
        return _parser;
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

    public int Round {
      get {
        return round_;
      }
      set {
        round_ = value;
            RoundFlag_ = true;
          }
    }

    public void WriteTo(CodedOutputStream output){
            
      if (StateFlag_)
            {
                // Tag 8 is field 1 as a varint. State = 0 still writes two bytes, because the flag
                // decides, not the value.
                output.WriteRawTag(8);
                output.WriteInt32(State);
          }
      if (RoundFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Round);
          }
     }    

    public int CalculateSize(){
      int size = 0;

      if (StateFlag_)
            {
                // Example: State = 1 and Round = 3 give 2 + 2 = 4 bytes in total.
                size += 1 + CodedOutputStream.ComputeInt32Size(State);
          }
      if (RoundFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Round);
          }
      return size;
    }

    public void MergeFrom(CodedInputStream input){
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag) {
          default:
          // Tags other than 8 and 16 are skipped, leaving the fields and flags unchanged.
          input.SkipLastField();
              break;
            case 8: {
                    State = input.ReadInt32();
                    StateFlag_ = true;
                    break;
                  }
            case 16: {
                    Round = input.ReadInt32();
                    RoundFlag_ = true;
                    break;
                  }
        }
      }
    }

   }
}
