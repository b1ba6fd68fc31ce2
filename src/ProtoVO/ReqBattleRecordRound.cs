/*
 * A request carrying a single int32 Round under field 6. It is serialized only when RoundFlag_ is
 * set, whether by the setter, by MergeFrom or by direct assignment.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class ReqBattleRecordRound : IMessage
  {
    private static readonly MessageParser<ReqBattleRecordRound> _parser = new MessageParser<ReqBattleRecordRound>(() => new ReqBattleRecordRound());
    
    public bool RoundFlag_;
    private int round_;

      public static MessageParser<ReqBattleRecordRound> Parser { 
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
                // Tag 48 is field 6 with the varint wire type (6 << 3 = 48).
                output.WriteRawTag(48);
                output.WriteInt32(Round);
          }
     }    

    public int CalculateSize(){
      int size = 0;

      if (RoundFlag_)
            {
                // Example: Round = 10 gives 1 + 1 = 2 bytes. An unset Round gives 0, and WriteTo
                // then writes nothing.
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
          // Any tag but 48 is skipped.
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
