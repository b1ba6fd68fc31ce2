/*
 * Carries a result code and a list of integer reward ids in protobuf wire format. Each field has a
 * public flag that marks it present. Assigning Code raises its flag, and so does merely reading
 * RewardIds. WriteTo and CalculateSize include only flagged fields, so a Code explicitly set to 0
 * is still sent. MergeFrom reads tags until the stream ends and fills values and flags as it goes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class AckGemLottery : pb::IMessage {
    private static readonly pb::MessageParser<AckGemLottery> _parser = new pb::MessageParser<AckGemLottery>(() => new AckGemLottery());

    public static pb::MessageParser<AckGemLottery> Parser { get { return _parser; } }

    public bool CodeFlag_ = false;
    private int code_;

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<int> rewardIds_ = new pbc::RepeatedField<int>();

    /// <summary>
    /// Any read of this property, even a Count check, marks the list for output.
    /// </summary>
    public pbc::RepeatedField<int> RewardIds {
      get {
        RewardIdsFlag_ = true;
        return rewardIds_;
      }
    }

    /// <summary>
    /// Tag 18 is field 2 with the length-delimited wire type, so the list is written packed: one
    /// tag, a byte length, then the varints back to back.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_rewardIds_codec
        = pb::FieldCodec.ForInt32(18);

    public bool RewardIdsFlag_ = false;

    public void WriteTo(pb::CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (RewardIdsFlag_) {
        rewardIds_.WriteTo(output, _repeated_rewardIds_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        // One tag byte plus the varint. For example, Code 300 needs 2 varint bytes, giving 3 in
        // all. A negative Code is sign-extended and takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      if (RewardIdsFlag_) {
        size += rewardIds_.CalculateSize(_repeated_rewardIds_codec);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
          // Field 2 is accepted unpacked (tag 16, one varint per tag) and packed (tag 18). Either
          // way, entries are appended to what the list already holds.
          case 16:
          case 18: {
            rewardIds_.AddEntriesFrom(input, _repeated_rewardIds_codec);
            RewardIdsFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
