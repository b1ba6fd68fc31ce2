/*
 * Holds one optional bool, Success, as protobuf field 1 and encodes it by hand with the
 * Google.Protobuf streams. The setter raises the public SuccessFlag_. WriteTo and CalculateSize
 * emit the field only while that flag is raised, so an explicit false is still sent and a
 * never-assigned value is not.
 */
using pb = global::Google.Protobuf;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace ProtoVO {

  #region Messages
  public sealed class AckUseVoucher : pb::IMessage
  {
    public static pb::MessageParser<AckUseVoucher> Parser { get { return _parser; } }

    /// <summary>
    /// Public presence flag; clearing it by hand drops the field from output without resetting
    /// success_.
    /// </summary>
    public bool SuccessFlag_;
    private bool success_;
    public bool Success {
      get { return success_; }
      set {
        success_ = value;
        SuccessFlag_ = true;
      }
    }

    #region Constructors
    public AckUseVoucher() {
    }
    #endregion

    private static readonly pb::MessageParser<AckUseVoucher> _parser = new pb::MessageParser<AckUseVoucher>(() => new AckUseVoucher());

    #region Writing/Reading
    public void WriteTo(pb::CodedOutputStream output) {
      if (SuccessFlag_) {
        output.WriteRawTag(8);
        output.WriteBool(Success);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SuccessFlag_) {
        // One tag byte (8 is field 1 as a varint) plus one byte for the bool value, whether true
        // or false.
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
            Success = input.ReadBool();
            break;
          }
        }
      }
    }
    #endregion
  }

}
#endregion Designer generated code
