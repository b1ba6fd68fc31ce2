/*
 * Carries a single int32 id as field 1. The id is written only after it has been assigned or
 * decoded, so an unset request encodes to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

  /// <summary>
  /// 请求打开红点/请求关闭红点
  /// </summary>
  public sealed class ReqOpReddot : pb::IMessage  {
    private static readonly pb::MessageParser<ReqOpReddot> _parser = new pb::MessageParser<ReqOpReddot>(() => new ReqOpReddot());

    public static pb::MessageParser<ReqOpReddot> Parser { get { return _parser; } }

    /// <summary>
    /// id
    /// </summary>
    public bool IdFlag_;
    private int id_;
    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if(IdFlag_) {
        output.WriteRawTag(8);
        // An id of 0 is still written as 08 00 once assigned, since output depends on the flag,
        // not the value.
        output.WriteInt32(Id);
      }
    }
    public int CalculateSize() {
      int ret = 0;
      if(IdFlag_) {
        ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      return ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than 8 is skipped and dropped.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
        }
      }
    }
  }

}

#endregion
