/*
 * Wraps a single repeated list of chronicle records, encoded as protobuf field 1 with tag 10.
 * Reading Infos raises InfosFlag_, which WriteTo and CalculateSize check before handing off to the
 * list with the shared static codec. MergeFrom appends every tag-10 record it meets and skips all
 * other tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO {
  public sealed class AckChronicleInfos : pb::IMessage {
    private static readonly pb::MessageParser<AckChronicleInfos> _parser = new pb::MessageParser<AckChronicleInfos>(() => new AckChronicleInfos());
    public static pb::MessageParser<AckChronicleInfos> Parser { get { return _parser; } }
    public bool InfosFlag_;
    private readonly pbc::RepeatedField<PbChronicleInfo> infos_ = new pbc::RepeatedField<PbChronicleInfo>();
    public pbc::RepeatedField<PbChronicleInfo> Infos {
      get { InfosFlag_ = true; return infos_; }
    }
    public void WriteTo(pb::CodedOutputStream output) {
      if (InfosFlag_) {
        infos_.WriteTo(output, _repeated_infos_codec);
      }
    }

    /// <summary>
    /// This is field 1, length-delimited. Each element is written as its own tagged,
    /// length-prefixed record.
    /// </summary>
    private readonly static pb::FieldCodec<PbChronicleInfo> _repeated_infos_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PbChronicleInfo.Parser);
    public int CalculateSize() {
      int size = 0;
      if (InfosFlag_) {
        size += infos_.CalculateSize(_repeated_infos_codec);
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
            // Existing entries stay, so merging into a reused instance grows the list.
            infos_.AddEntriesFrom(input, _repeated_infos_codec);
            InfosFlag_ = true;
            break;
          }
        }
      }
    }

  }

}
