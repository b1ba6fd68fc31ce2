/*
 * Describes a message with five protobuf fields: int32 Spar (1), a repeated list of
 * PBImpactFortFight messages (2), a packed int32 list Totems (3), and int32 NextId (4) and
 * MonsterId (5). Each field has a public presence flag. Scalar setters raise their flag on
 * assignment, list getters raise theirs on any read, and MergeFrom sets the same flags as it
 * reads. WriteTo and CalculateSize include only flagged fields, in field-number order.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  /// <summary>
  ///陷阵之志层信息
  /// </summary>
    public sealed class AckImpactFortLayer : pb::IMessage {
    private static readonly pb::MessageParser<AckImpactFortLayer> _parser = new pb::MessageParser<AckImpactFortLayer>(() => new AckImpactFortLayer());
    public static pb::MessageParser<AckImpactFortLayer> Parser { get { return _parser; } }

    public AckImpactFortLayer() {
    }

    /// <summary>
    /// Tag 18 is field 2, length-delimited. Each PBImpactFortFight is written as its own tagged,
    /// length-prefixed entry rather than packed, and is parsed back through that type's Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBImpactFortFight> _repeated_output_codec
        = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBImpactFortFight.Parser);
    /// <summary>
    /// Tag 26 is field 3, length-delimited, so Totems goes out as one packed block.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_totems_codec
        = pb::FieldCodec.ForInt32(26);

    public int Spar {
      get { return spar_; }
      set {
        spar_ = value;
        SparFlag_ = true;
      }
    }

    /// <summary>
    /// Reading Output marks it for writing even when the list stays empty; the same holds for
    /// Totems.
    /// </summary>
    public pbc::RepeatedField<global::ProtoVO.PBImpactFortFight> Output {
      get {
        OutputFlag_ = true;
        return output_;
      }
    }

    public pbc::RepeatedField<int> Totems {
      get {
        TotemsFlag_ = true;
        return totems_;
      }
    }

    public int NextId {
      get { return nextId_; }
      set {
        nextId_ = value;
        NextIdFlag_ = true;
      }
    }

    public int MonsterId {
      get { return monsterId_; }
      set {
        monsterId_ = value;
        MonsterIdFlag_ = true;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (SparFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Spar);
      }
      if (OutputFlag_) {
        output_.WriteTo(output, _repeated_output_codec);
      }
      if (TotemsFlag_) {
        totems_.WriteTo(output, _repeated_totems_codec);
      }
      if (NextIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(NextId);
      }
      if (MonsterIdFlag_) {
        output.WriteRawTag(40);
        output.WriteInt32(MonsterId);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (SparFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Spar);
      }
      if (OutputFlag_) {
        // For each element, the codec adds one tag byte, a length varint and the nested message's
        // own size.
        size += output_.CalculateSize(_repeated_output_codec);
      }
      if (TotemsFlag_) {
        size += totems_.CalculateSize(_repeated_totems_codec);
      }
      if (NextIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NextId);
      }
      if (MonsterIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MonsterId);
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
            Spar = input.ReadInt32();
            break;
          }
          // Output accepts only the length-delimited form; the parsed elements are appended to the
          // list.
          case 18: {
            output_.AddEntriesFrom(input, _repeated_output_codec);
            OutputFlag_ = true;
            break;
          }
          case 26:
          // Totems accepts either the packed block (tag 26) or single varints (tag 24).
          case 24: {
            totems_.AddEntriesFrom(input, _repeated_totems_codec);
            TotemsFlag_ = true;
            break;
          }
          case 32: {
            NextId = input.ReadInt32();
            break;
          }
          case 40: {
            MonsterId = input.ReadInt32();
            break;
          }
        }
      }
    }

    public bool SparFlag_;
    private int spar_;

    private readonly pbc::RepeatedField<global::ProtoVO.PBImpactFortFight> output_ = new pbc::RepeatedField<global::ProtoVO.PBImpactFortFight>();
    public bool OutputFlag_;
    private readonly pbc::RepeatedField<int> totems_ = new pbc::RepeatedField<int>();
    public bool TotemsFlag_;

    public bool NextIdFlag_;
    private int nextId_;

    public bool MonsterIdFlag_;
    private int monsterId_;
  }
}
