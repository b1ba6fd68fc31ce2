/*
 * Wraps a single repeated field of FighterLagVo entries as field 1, encoded and decoded with
 * Google.Protobuf streams. The list is written and counted only when LagsFlag_ is set, and the
 * Lags getter sets it.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
  public sealed class AckBattleFightLag : IMessage
  {
    private static readonly MessageParser<AckBattleFightLag> _parser = new MessageParser<AckBattleFightLag>(() => new AckBattleFightLag());
    

    private readonly RepeatedField<FighterLagVo> lags_ = new RepeatedField<FighterLagVo>();
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, giving one length-delimited entry per item.
    /// </summary>
    private static readonly FieldCodec<FighterLagVo> _repeated_lags_codec = FieldCodec.ForMessage(10, global::ProtoVO.FighterLagVo.Parser);

      public static MessageParser<AckBattleFightLag> Parser { 
      get {
        return _parser;
      }
    }
    /// <summary>
    /// Any read of Lags raises this flag, but an empty list still writes nothing.
    /// </summary>
    public bool LagsFlag_;

    public RepeatedField<FighterLagVo> Lags {
            get {
              LagsFlag_ = true;
              return lags_;
            }
    }

    public void WriteTo(CodedOutputStream output){
            
      if (LagsFlag_)
            {
                lags_.WriteTo(output, _repeated_lags_codec);
          }
     }    

    public int CalculateSize(){
      int size = 0;

      if (LagsFlag_)
            {
                size += lags_.CalculateSize(_repeated_lags_codec);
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
                    // Appends each decoded entry to the existing list. SkipLastField skips every
                    // other tag.
                    lags_.AddEntriesFrom(input, _repeated_lags_codec);
                    LagsFlag_ = true;
                    break;
                  }
        }
      }
    }

   }
}
