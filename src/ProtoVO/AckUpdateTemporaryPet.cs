/*
 * A protobuf message with a list of PBPet sub-messages in field 1 (tag 10) and an int32 PlayType
 * in field 2 (tag 16). Each field is tracked by a public flag that the PetList getter or the
 * PlayType setter raises. Serialization emits only flagged fields, and a touched but empty list
 * contributes nothing. MergeFrom parses each incoming pet through PBPet.Parser, appends it, and
 * skips unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {
  public sealed class AckUpdateTemporaryPet : pb::IMessage {
    private static readonly pb::MessageParser<AckUpdateTemporaryPet> _parser = new pb::MessageParser<AckUpdateTemporaryPet>(() => new AckUpdateTemporaryPet());
    public static pb::MessageParser<AckUpdateTemporaryPet> Parser { get { return _parser; } }

    private readonly pbc::RepeatedField<global::ProtoVO.PBPet> petList_ = new pbc::RepeatedField<global::ProtoVO.PBPet>();
    private static readonly pb::FieldCodec<global::ProtoVO.PBPet> _repeated_petList_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBPet.Parser);
    public bool PetListFlag_;
    public bool PlayTypeFlag_;
    private int playType_;

    public pbc::RepeatedField<global::ProtoVO.PBPet> PetList {
      // Callers add pets through this getter, which is what marks the list for writing.
      get { PetListFlag_ = true; return petList_; }
    }

    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        PlayTypeFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PetListFlag_) {
        // The codec writes one tag 10, a length prefix and the pet's bytes for every element, in
        // list order.
        petList_.WriteTo(output, _repeated_petList_codec);
      }
      if (PlayTypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PlayType);
      }
    }

    public int CalculateSize() {
      int num = 0;
      if (PetListFlag_) {
        num += petList_.CalculateSize(_repeated_petList_codec);
      }
      if (PlayTypeFlag_) {
        // PlayType always takes 1 tag byte plus its varint size, for example 2 bytes for values 0
        // to 127.
        num += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return num;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each length-delimited block becomes one new PBPet appended to the list.
            petList_.AddEntriesFrom(input, _repeated_petList_codec);
            PetListFlag_ = true;
            break;
          }
          case 16: {
            PlayType = input.ReadInt32();
            PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
