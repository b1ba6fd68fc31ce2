/*
 * Holds one pet ranking entry: an int32 rank in field 1 and a nested PBPet in field 2, each
 * written only when its flag is set. AckPetRank uses this Parser to read the entries of all six of
 * its lists.
 */
namespace ProtoVO
{

  /// <summary>
  /// 伙伴资质排名信息
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBPetRankInfo : Google.Protobuf.IMessage
  {
    private static readonly Google.Protobuf.MessageParser<PBPetRankInfo> _parser = new Google.Protobuf.MessageParser<PBPetRankInfo>(() => new PBPetRankInfo());

    public static Google.Protobuf.MessageParser<PBPetRankInfo> Parser { get { return _parser; } }

    public bool RankFlag_;
    private int rank_;
    public int Rank
    {
      get { return rank_; }
      set
      {
        rank_ = value;
        RankFlag_ = true;
      }
    }

    public bool PetInfoFlag_;
    private global::ProtoVO.PBPet petInfo_;
    public global::ProtoVO.PBPet PetInfo
    {
      get { return petInfo_; }
      set
      {
        petInfo_ = value;
        PetInfoFlag_ = true;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
      if(RankFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(Rank);
      }
      if(PetInfoFlag_)
      {
        output.WriteRawTag(18);
        // WriteMessage writes PetInfo's size and then its bytes, so CalculateSize must use
        // ComputeMessageSize to get the same count.
        output.WriteMessage(PetInfo);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if(RankFlag_)
      {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Rank);
      }
      if(PetInfoFlag_)
      {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PetInfo);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            Rank = input.ReadInt32();
            break;
          }
          case 18:
          {
            // When PetInfo already holds an instance, a parsed field 2 merges into it instead of
            // replacing it; the flag is set only after ReadMessage returns.
            if (petInfo_ == null)
            {
              petInfo_ = new global::ProtoVO.PBPet();
            }
            input.ReadMessage(petInfo_);
            PetInfoFlag_ = true;
            break;
          }
        }
      }
    }
  }

}
