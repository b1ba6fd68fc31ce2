/*
 * Represents a seven-field protobuf message: three int32 values (Refresh, Lv, Num), two int32
 * lists (Choose, Casual), a bool Take and an int64 Cd. Each field has a public presence flag. A
 * setter raises it for a scalar, and the getter raises it for a list. WriteTo and CalculateSize
 * walk fields 1 to 7 in order and include only flagged ones, so the two must change together.
 * MergeFrom loops over tags until the stream ends, overwriting scalars, appending list entries and
 * skipping unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace ProtoVO {
  public sealed class AckRecallInfo : pb::IMessage {
    private static readonly pb::MessageParser<AckRecallInfo> _parser = new pb::MessageParser<AckRecallInfo>(() => new AckRecallInfo());

    public static pb::MessageParser<AckRecallInfo> Parser { get { return _parser; } }

    public bool RefreshFlag_ = false;
    private int refresh_;

    public int Refresh {
      get { return refresh_; }
      set {
        refresh_ = value;
        RefreshFlag_ = true;
      }
    }

    public bool LvFlag_ = false;
    private int lv_;

    public int Lv {
      get { return lv_; }
      set {
        lv_ = value;
        LvFlag_ = true;
      }
    }

    public bool NumFlag_ = false;
    private int num_;

    public int Num {
      get { return num_; }
      set {
        num_ = value;
        NumFlag_ = true;
      }
    }

    private readonly pbc::RepeatedField<int> choose_ = new pbc::RepeatedField<int>();

    /// <summary>
    /// Getting Choose, even only to inspect it, flags the list for output.
    /// </summary>
    public pbc::RepeatedField<int> Choose {
      get {
        ChooseFlag_ = true;
        return choose_;
      }
    }

    private readonly pbc::RepeatedField<int> casual_ = new pbc::RepeatedField<int>();

    /// <summary>
    /// Same rule as Choose: reading Casual marks it present.
    /// </summary>
    public pbc::RepeatedField<int> Casual {
      get {
        CasualFlag_ = true;
        return casual_;
      }
    }

    public bool TakeFlag_ = false;
    private bool take_;

    public bool Take {
      get { return take_; }
      set {
        take_ = value;
        TakeFlag_ = true;
      }
    }

    public bool CdFlag_ = false;
    private long cd_;

    /// <summary>
    /// Stored as a 64-bit value, unlike the int32 fields, and written with WriteInt64.
    /// </summary>
    public long Cd {
      get { return cd_; }
      set {
        cd_ = value;
        CdFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 34 is field 4, packed: one tag, a byte length, then every value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_choose_codec
        = pb::FieldCodec.ForInt32(34);

    public bool ChooseFlag_ = false;

    /// <summary>
    /// Tag 42 is field 5, packed the same way as Choose.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_casual_codec
        = pb::FieldCodec.ForInt32(42);

    public bool CasualFlag_ = false;

    public void WriteTo(pb::CodedOutputStream output) {
      if (RefreshFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Refresh);
      }
      if (LvFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Lv);
      }
      if (NumFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Num);
      }
      if (ChooseFlag_) {
        // A flagged but empty list writes no bytes.
        choose_.WriteTo(output, _repeated_choose_codec);
      }
      if (CasualFlag_) {
        casual_.WriteTo(output, _repeated_casual_codec);
      }
      if (TakeFlag_) {
        // Tag 48 is field 6, a varint bool.
        output.WriteRawTag(48);
        output.WriteBool(Take);
      }
      if (CdFlag_) {
        output.WriteRawTag(56);
        // Tag 56 is field 7, an int64 varint.
        output.WriteInt64(Cd);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (RefreshFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Refresh);
      }
      if (LvFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lv);
      }
      if (NumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }
      if (ChooseFlag_) {
        size += choose_.CalculateSize(_repeated_choose_codec);
      }
      if (CasualFlag_) {
        size += casual_.CalculateSize(_repeated_casual_codec);
      }
      if (TakeFlag_) {
        // One tag byte plus the one-byte bool.
        size += 2;
      }
      if (CdFlag_) {
        // Int64 varints take 1 to 10 bytes. For example, Cd 1000 needs 2, giving 3 with the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Cd);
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
            Refresh = input.ReadInt32();
            RefreshFlag_ = true;
            break;
          }
          case 16: {
            Lv = input.ReadInt32();
            LvFlag_ = true;
            break;
          }
          case 24: {
            Num = input.ReadInt32();
            NumFlag_ = true;
            break;
          }
          // Tag 32 is field 4 unpacked and tag 34 is packed. Both append to Choose, so either
          // encoding is read.
          case 32:
          case 34: {
            choose_.AddEntriesFrom(input, _repeated_choose_codec);
            ChooseFlag_ = true;
            break;
          }
          // Same for Casual: tag 40 is unpacked and tag 42 is packed.
          case 40:
          case 42: {
            casual_.AddEntriesFrom(input, _repeated_casual_codec);
            CasualFlag_ = true;
            break;
          }
          case 48: {
            Take = input.ReadBool();
            TakeFlag_ = true;
            break;
          }
          // Reads a full 64-bit varint for Cd.
          case 56: {
            Cd = input.ReadInt64();
            CdFlag_ = true;
            break;
          }
        }
      }
    }
  }
}
