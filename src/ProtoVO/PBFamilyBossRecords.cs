/*
 * Holds one bid record: a player nickname as string field 1 and an int amount as field 2. It is
 * the element type of the auction lot's record list. Each setter raises a presence flag that
 * WriteTo and CalculateSize check.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class PBFamilyBossRecords : pb::IMessage {
    private static readonly pb::MessageParser<PBFamilyBossRecords> _parser = new pb::MessageParser<PBFamilyBossRecords>(() => new PBFamilyBossRecords());

    /// <summary>
    /// Field NickNameFlag_
    /// </summary>
    public bool NickNameFlag_;
    private string nickName_ = "";
    /// <summary>
    ///  玩家昵称
    /// </summary>
    public string NickName {
      get { return nickName_; }
      set {
        // Null is rejected by CheckNotNull with ArgumentNullException; the field keeps its
        // empty-string default until a real string arrives.
        nickName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        NickNameFlag_ = true;
      }
    }

    /// <summary>
    /// Field NumFlag_
    /// </summary>
    public bool NumFlag_;
    private int num_;
    /// <summary>
    ///  数量
    /// </summary>
    public int Num {
      get { return num_; }
      set {
        num_ = value;
        NumFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (NickNameFlag_) {
        output.WriteRawTag(10);
        output.WriteString(NickName);
      }
      if (NumFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Num);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (NickNameFlag_) {
        // String size is the UTF-8 byte count plus its length varint, not the character count: a
        // two-character name of 3-byte characters costs 6 + 1, plus 1 for the tag, 8 in all.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NickName);
      }
      if (NumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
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
          case 10: {
            // ReadString decodes UTF-8 and goes through the setter, which also raises the flag.
            NickName = input.ReadString();
            NickNameFlag_ = true;
            break;
          }
          case 16: {
            Num = input.ReadInt32();
            NumFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<PBFamilyBossRecords> Parser {
      get { return _parser; }
    }
  }
}
