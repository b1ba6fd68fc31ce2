/*
 * A request with the same wire layout as ReqBattleRecordRound: one int32 Round as field 6 (tag
 * 48), sent only while RoundFlag_ is set.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class ReqBattleRoundState : IMessage
  {
    private static readonly MessageParser<ReqBattleRoundState> _parser = new MessageParser<ReqBattleRoundState>(() => new ReqBattleRoundState());
    
    public bool RoundFlag_;
    private int round_;

      public static MessageParser<ReqBattleRoundState> Parser { 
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

    public void WriteTo(CodedOutputStream output){
            
      if (RoundFlag_)
            {
                // Writes the single-byte tag 48, then the varint. A negative Round takes ten
                // varint bytes, so the message grows to 11.
                output.WriteRawTag(48);
                output.WriteInt32(Round);
          }
     }    

    public int CalculateSize(){
      int size = 0;

      if (RoundFlag_)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Round);
          }
      return size;
    }

    public void MergeFrom(CodedInputStream input){
      uint tag;
      // Reads until ReadTag returns 0. A repeated tag 48 overwrites Round, so the last value wins.
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag) {
          default:
          input.SkipLastField();
              break;
            case 48: {
                    Round = input.ReadInt32();
                    RoundFlag_ = true;
                    break;
                  }
        }
      }
    }

   }
}
