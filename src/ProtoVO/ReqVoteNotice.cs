/*
 * Carries an int ConfigId (field 1), an int list Option (field 2), a string Idea (field 3), an int
 * list SpecificOption (field 4) and an int VoteType (field 5), encoded by hand. Fields 1, 2 and 4
 * use the same numbers and list codecs as PBVoteInfo; fields 3 and 5 differ. Setters and list
 * getters raise public flags, which WriteTo and CalculateSize test in field order. MergeFrom
 * overwrites scalars and appends to lists.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class ReqVoteNotice : pb::IMessage
  {
    public static pb::MessageParser<ReqVoteNotice> Parser { get { return _parser; } }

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
      get { OptionFlag_ = true; return option_; }
    }

    public bool IdeaFlag_;
    /// <summary>
    /// Starts as an empty string and never holds null, because the setter rejects null with the
    /// ArgumentNullException thrown by CheckNotNull.
    /// </summary>
    private string idea_ = "";
    public string Idea {
      get { return idea_; }
      set {
        idea_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        IdeaFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<int> specificOption_ = new pbc::RepeatedField<int>();
    public bool SpecificOptionFlag_;
    public pbc::RepeatedField<int> SpecificOption {
      get { SpecificOptionFlag_ = true; return specificOption_; }
    }

    public bool VoteTypeFlag_;
    private int voteType_;
    public int VoteType {
      get { return voteType_; }
      set {
        voteType_ = value;
        VoteTypeFlag_ = true;
      }
    }

    #region Constructors
    public ReqVoteNotice() {
    }
    #endregion

    private static readonly pb::MessageParser<ReqVoteNotice> _parser = new pb::MessageParser<ReqVoteNotice>(() => new ReqVoteNotice());
    /// <summary>
    /// 18 and 34 are the packed tags of fields 2 and 4.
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
      if (IdeaFlag_) {
        output.WriteRawTag(26);
        // Written as tag 26 (field 3, length-delimited), then the UTF-8 byte length, then the
        // bytes.
        output.WriteString(Idea);
      }
      if (SpecificOptionFlag_) {
        specificOption_.WriteTo(output, _repeated_specificOption_codec);
      }
      if (VoteTypeFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(VoteType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (OptionFlag_) {
        size += option_.CalculateSize(_repeated_option_codec);
      }
      if (IdeaFlag_) {
        // ComputeStringSize counts the length prefix and the UTF-8 bytes, so an Idea of "ok" costs
        // 1+1+2 = 4 bytes. Any non-ASCII character adds more than one byte.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Idea);
      }
      if (SpecificOptionFlag_) {
        size += specificOption_.CalculateSize(_repeated_specificOption_codec);
      }
      if (VoteTypeFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VoteType);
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
            ConfigId = input.ReadInt32();
            break;
          }
          // Accepts field 2 unpacked (16) or packed (18); the values append to whatever option_
          // already holds.
          case 18:
          case 16: {
            option_.AddEntriesFrom(input, _repeated_option_codec);
            OptionFlag_ = true;
            break;
          }
          case 26: {
            // ReadString decodes UTF-8, and assigning through Idea raises IdeaFlag_.
            Idea = input.ReadString();
            break;
          }
          // Field 4 works the same way: 32 is unpacked and 34 is packed.
          case 34:
          case 32: {
            specificOption_.AddEntriesFrom(input, _repeated_specificOption_codec);
            SpecificOptionFlag_ = true;
            break;
          }
          case 40: {
            // A later VoteType overwrites the earlier one.
            VoteType = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
  }

}
#endregion Designer generated code
