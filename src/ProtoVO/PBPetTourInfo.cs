/*
 * Holds a pet id, a current tour id, a tour state and a tour X/Y position as a protobuf message of
 * five int32 fields. Each setter marks its field as present. WriteTo writes the present fields in
 * field-number order, and CalculateSize sums the same fields, so the two must keep checking the
 * same flags. MergeFrom fills an instance from a stream, and every value read there also becomes
 * present.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>宠物游历任务信息</summary>
  public sealed class PBPetTourInfo : pb::IMessage {
    /// <summary>
    /// The parser builds a fresh instance with this factory and merges the stream data into it.
    /// </summary>
    private static readonly pb::MessageParser<PBPetTourInfo> _parser = new pb::MessageParser<PBPetTourInfo>(() => new PBPetTourInfo());
    public static pb::MessageParser<PBPetTourInfo> Parser { get { return _parser; } }

    public bool PetIdFlag_;
    private int petId_;
    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }

    public bool CurrentTourIdFlag_;
    private int currentTourId_;
    public int CurrentTourId {
      get { return currentTourId_; }
      set {
        currentTourId_ = value;
        CurrentTourIdFlag_ = true;
      }
    }

    public bool TourStateFlag_;
    private int tourState_;
    public int TourState {
      get { return tourState_; }
      set {
        tourState_ = value;
        TourStateFlag_ = true;
      }
    }

    public bool TourXFlag_;
    private int tourX_;
    public int TourX {
      get { return tourX_; }
      set {
        tourX_ = value;
        TourXFlag_ = true;
      }
    }

    public bool TourYFlag_;
    private int tourY_;
    public int TourY {
      get { return tourY_; }
      set {
        tourY_ = value;
        TourYFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PetIdFlag_) {
        // Tag 8 is field 1 with the varint wire type, (1 << 3) | 0. The other tags follow as 16,
        // 24, 32 and 40 for fields 2 to 5.
        output.WriteRawTag(8);
        output.WriteInt32(PetId);
      }
      if (CurrentTourIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(CurrentTourId);
      }
      if (TourStateFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(TourState);
      }
      if (TourXFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(TourX);
      }
      if (TourYFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(TourY);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PetIdFlag_) {
        // The 1 counts the single tag byte, and ComputeInt32Size gives the varint length. For
        // example, a PetId of 300 takes 2 bytes, for 3 in all, while any negative value takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (CurrentTourIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrentTourId);
      }
      if (TourStateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TourState);
      }
      if (TourXFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TourX);
      }
      if (TourYFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TourY);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. A field repeated in the stream
      // keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are read past and dropped, so they are not kept for writing
            // back.
            input.SkipLastField();
            break;
          case 8: {
            PetId = input.ReadInt32();
            break;
          }
          case 16: {
            CurrentTourId = input.ReadInt32();
            break;
          }
          case 24: {
            TourState = input.ReadInt32();
            break;
          }
          case 32: {
            TourX = input.ReadInt32();
            break;
          }
          case 40: {
            TourY = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
