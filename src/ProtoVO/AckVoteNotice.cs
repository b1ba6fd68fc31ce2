/*
 * Carries an int ConfigId (field 1) and a bool Succeed (field 2) with hand-written protobuf
 * encoding. Each setter raises its own public flag, and WriteTo and CalculateSize key on those
 * flags. A field is therefore sent once it is assigned, even to 0 or false, and skipped otherwise.
 * MergeFrom assigns through the same setters, so the fields it parses are flagged for output
 * again.
 */
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class AckVoteNotice : pb::IMessage
  {
    public static pb::MessageParser<AckVoteNotice> Parser { get { return _parser; } }

    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool SucceedFlag_;
    private bool succeed_;
    public bool Succeed {
      get { return succeed_; }
      set {
        succeed_ = value;
        SucceedFlag_ = true;
      }
    }

    #region Constructors
    public AckVoteNotice() {
    }
    #endregion

    private static readonly pb::MessageParser<AckVoteNotice> _parser = new pb::MessageParser<AckVoteNotice>(() => new AckVoteNotice());

    #region Writing/Reading
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (SucceedFlag_) {
        output.WriteRawTag(16);
        output.WriteBool(Succeed);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        // Tag byte plus varint length: ConfigId 5 gives 1+1 = 2 bytes and 300 gives 1+2 = 3. Any
        // negative value takes 1+10, because int32 varints are sign-extended.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (SucceedFlag_) {
        size += 1 + 1;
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
          case 16: {
            Succeed = input.ReadBool();
            break;
          }
        }
      }
    }
    #endregion
  }

}
#endregion Designer generated code
