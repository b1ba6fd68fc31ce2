/*
 * Holds an int ConfigId (field 1), an int CanEditCount (field 3) and two int lists, Option (field
 * 2) and SpecificOption (field 4), with hand-written protobuf encoding. Setters and list getters
 * raise public per-field flags. WriteTo and CalculateSize include exactly the flagged fields, in
 * field-number order. Both lists are written packed, but MergeFrom reads them in either packed or
 * unpacked form.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class PBVoteInfo : pb::IMessage
  {
    public static pb::MessageParser<PBVoteInfo> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<int> option_ = new pbc::RepeatedField<int>();
    public bool OptionFlag_;
    public pbc::RepeatedField<int> Option {
      // Any read of Option marks it present, so code that only inspects the list still causes it
      // to be written.
      get { OptionFlag_ = true; return option_; }
    }

    public bool CanEditCountFlag_;
    private int canEditCount_;
    public int CanEditCount {
      get { return canEditCount_; }
      set {
        canEditCount_ = value;
        CanEditCountFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<int> specificOption_ = new pbc::RepeatedField<int>();
    public bool SpecificOptionFlag_;
    public pbc::RepeatedField<int> SpecificOption {
      get { SpecificOptionFlag_ = true; return specificOption_; }
    }

    #region Constructors
    public PBVoteInfo() {
    }
    #endregion

    private static readonly pb::MessageParser<PBVoteInfo> _parser = new pb::MessageParser<PBVoteInfo>(() => new PBVoteInfo());
    /// <summary>
    /// 18 and 34 are the packed (wire type 2) tags for fields 2 and 4.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_option_codec
        = pb::FieldCodec.ForInt32(18U);
    private static readonly pb::FieldCodec<int> _repeated_specificOption_codec
        = pb::FieldCodec.ForInt32(34U);

    #region Writing/Reading
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (OptionFlag_) {
        option_.WriteTo(output, _repeated_option_codec);
      }
      if (CanEditCountFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(CanEditCount);
      }
      if (SpecificOptionFlag_) {
        specificOption_.WriteTo(output, _repeated_specificOption_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (OptionFlag_) {
        // For Option = {1, 200}, the packed form is tag 18, a length of 3, then 1 and the two-byte
        // varint of 200, for 5 bytes in total.
        size += option_.CalculateSize(_repeated_option_codec);
      }
      if (CanEditCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CanEditCount);
      }
      if (SpecificOptionFlag_) {
        size += specificOption_.CalculateSize(_repeated_specificOption_codec);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags for fields this class does not define are skipped rather than stored.
            input.SkipLastField();
            break;
          case 8: {
            ConfigId = input.ReadInt32();
            break;
          }
          // 16 is field 2 as a lone varint and 18 is the packed block; both append to option_.
          case 18:
          case 16: {
            option_.AddEntriesFrom(input, _repeated_option_codec);
            OptionFlag_ = true;
            break;
          }
          // Field 3 is overwritten on each occurrence, so the last CanEditCount in the stream
          // wins.
          case 24: {
            CanEditCount = input.ReadInt32();
            break;
          }
          // Field 4 works the same way: 32 is unpacked and 34 is packed.
          case 34:
          case 32: {
            specificOption_.AddEntriesFrom(input, _repeated_specificOption_codec);
            SpecificOptionFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }
}
#endregion Designer generated code
