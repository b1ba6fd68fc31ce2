/*
 * Carries a reply holding a remaining count, a list of PBFamilyPet entries, one PBPet, a level and
 * a second remaining count, encoded with Google.Protobuf. Each scalar setter and the list getter
 * raise a public flag. WriteTo and CalculateSize emit only flagged fields, in field-number order 1
 * to 5, so a field set to zero on purpose is still sent while an untouched one is left out.
 * MergeFrom reads tags until the stream ends and routes each known tag through the same setters or
 * flags, so decoded fields count as present when the message is encoded again.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class AckFamilyPetList : Google.Protobuf.IMessage{
    
    private static readonly MessageParser<AckFamilyPetList> _parser =
      new MessageParser<AckFamilyPetList>(()=> new AckFamilyPetList());
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, that is (2 &lt;&lt; 3) | 2. The codec writes that tag
    /// and a length prefix before each PBFamilyPet.
    /// </summary>
    private static readonly FieldCodec<PBFamilyPet> _repeated_memberMap_codec
        = Google.Protobuf.FieldCodec.ForMessage(18, PBFamilyPet.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<PBFamilyPet> memberMap_ = new Google.Protobuf.Collections.RepeatedField<PBFamilyPet>();
    public static MessageParser<AckFamilyPetList> Parser { get { return _parser; } }
    
    public bool RestCountFlag_;
    private int restCount_;
    public int RestCount {
      get { return restCount_; }
      set { restCount_ = value; RestCountFlag_ = true; }
    }
    
    /// <summary>
    /// The getter raises this flag itself, so just reading MemberMap marks the list as present. An
    /// empty list still adds no bytes when it is written.
    /// </summary>
    public bool MemberMapFlag_;
    public Google.Protobuf.Collections.RepeatedField<PBFamilyPet> MemberMap {
      get { MemberMapFlag_ = true; return memberMap_; }
    }
    
    public bool PetInfoFlag_;
    private PBPet petInfo_;
    public PBPet PetInfo {
      get { return petInfo_; }
      set { petInfo_ = value; PetInfoFlag_ = true; }
    }
    
    public bool FamilyPetLevelFlag_;
    private int familyPetLevel_;
    public int FamilyPetLevel {
      get { return familyPetLevel_; }
      set { familyPetLevel_ = value; FamilyPetLevelFlag_ = true; }
    }
    
    public bool RestBeFeedCountFlag_;
    private int restBeFeedCount_;
    public int RestBeFeedCount {
      get { return restBeFeedCount_; }
      set { restBeFeedCount_ = value; RestBeFeedCountFlag_ = true; }
    }
    
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (RestCountFlag_) {
        // Each raw tag is (field number << 3) | wire type: 8 is field 1 as a varint, 26 is field 3
        // length-delimited, and 32 and 40 are fields 4 and 5 as varints.
        output.WriteRawTag(8);
        output.WriteInt32(RestCount);
      }
      if (MemberMapFlag_) {
        memberMap_.WriteTo(output, _repeated_memberMap_codec);
      }
      if (PetInfoFlag_) {
        output.WriteRawTag(26);
        output.WriteMessage(PetInfo);
      }
      if (FamilyPetLevelFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(FamilyPetLevel);
      }
      if (RestBeFeedCountFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(RestBeFeedCount);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (RestCountFlag_) {
        // Every tag here is below 128, so it takes one varint byte. ComputeInt32Size adds the
        // value's bytes: 300 needs 2, giving 3 in total, while any negative value takes 10.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RestCount);
      }
      if (MemberMapFlag_) {
        size += memberMap_.CalculateSize(_repeated_memberMap_codec);
      }
      if (PetInfoFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PetInfo);
      }
      if (FamilyPetLevelFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FamilyPetLevel);
      }
      if (RestBeFeedCountFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RestBeFeedCount);
      }
      return size;
    }
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            RestCount = input.ReadInt32();
            break;
          }
          case 18: {
            // Appends to whatever the list already holds rather than replacing it. The flag is set
            // by hand because memberMap_ is used directly, which bypasses the flagging getter.
            memberMap_.AddEntriesFrom(input, _repeated_memberMap_codec);
            MemberMapFlag_ = true;
            break;
          }
          case 26: {
            // A PetInfo that already exists is merged into rather than replaced, following
            // protobuf merge rules for message fields. A new one is created only when none is held
            // yet.
            if (petInfo_ == null) {
              petInfo_ = new PBPet();
            }
            input.ReadMessage(petInfo_);
            PetInfoFlag_ = true;
            break;
          }
          case 32: {
            FamilyPetLevel = input.ReadInt32();
            break;
          }
          case 40: {
            RestBeFeedCount = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
