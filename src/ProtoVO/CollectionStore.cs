/*
 * Defines the messages for a collection page exchange in protocol buffer wire format with explicit
 * presence. Each scalar setter raises a public flag, and WriteTo and CalculateSize include a field
 * only when its flag is true, so a field set to zero is still sent while an untouched one is left
 * out. MergeFrom reads tags until ReadTag returns 0, stores known fields through their setters,
 * and skips every other tag. AckCollectionLimitPage carries a list of PBCollectionPropChangeInfo
 * entries, each decoded by that type's Parser; the two request types carry no fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {
  /// <summary>
  /// One entry of the list in AckCollectionLimitPage, with four int32 fields numbered 1 to 4, all
  /// varint-encoded.
  /// </summary>
  public sealed class PBCollectionPropChangeInfo : pb::IMessage {
    /// <summary>
    /// The factory returns a fresh empty instance with every flag false, so a parsed message starts
    /// with no fields present.
    /// </summary>
    private static readonly pb::MessageParser<PBCollectionPropChangeInfo> _parser = new pb::MessageParser<PBCollectionPropChangeInfo>(() => new PBCollectionPropChangeInfo());
    public static pb::MessageParser<PBCollectionPropChangeInfo> Parser { get { return _parser; } }

    /// <summary>
    /// This flag is public, so callers can read or clear presence directly; clearing it drops
    /// ConfigId from the output without changing the stored value.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool IntegralFlag_;
    private int integral_;
    public int Integral {
      get { return integral_; }
      set {
        integral_ = value;
        IntegralFlag_ = true;
      }
    }

    public bool DiscountFlag_;
    private int discount_;
    public int Discount {
      get { return discount_; }
      set {
        discount_ = value;
        DiscountFlag_ = true;
      }
    }

    public bool RecoveryCountFlag_;
    private int recoveryCount_;
    public int RecoveryCount {
      get { return recoveryCount_; }
      set {
        recoveryCount_ = value;
        RecoveryCountFlag_ = true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order. Each tag is the field number times 8 plus wire
    /// type 0, so tags 8, 16, 24 and 32 are fields 1 to 4.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigIdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (IntegralFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Integral);
      }
      if (DiscountFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(Discount);
      }
      if (RecoveryCountFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(RecoveryCount);
      }
    }

    /// <summary>
    /// This must stay in step with WriteTo. Each present field costs one tag byte plus its varint:
    /// ConfigId 300 gives 1 + 2 = 3 bytes, and a negative value takes 1 + 10 = 11 bytes because an
    /// int32 is sign-extended to 64 bits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ConfigIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (IntegralFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Integral);
      }
      if (DiscountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Discount);
      }
      if (RecoveryCountFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecoveryCount);
      }
      return size;
    }

    /// <summary>
    /// This merges into the current state rather than resetting it. A field repeated in the input
    /// keeps the last value read, and fields absent from the input keep what they held before.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are consumed and discarded rather than kept, so re-serializing the
          // message drops them.
          default:
            input.SkipLastField();
            break;
          case 8: {
            ConfigId = input.ReadInt32();
            ConfigIdFlag_ = true;
            break;
          }
          case 16: {
            Integral = input.ReadInt32();
            IntegralFlag_ = true;
            break;
          }
          case 24: {
            Discount = input.ReadInt32();
            DiscountFlag_ = true;
            break;
          }
          case 32: {
            RecoveryCount = input.ReadInt32();
            RecoveryCountFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Carries no fields: WriteTo emits nothing, CalculateSize returns 0, and MergeFrom reads past
  /// any input without storing it.
  /// </summary>
  public sealed class ReqCollectionLimitPage : pb::IMessage {
    private static readonly pb::MessageParser<ReqCollectionLimitPage> _parser = new pb::MessageParser<ReqCollectionLimitPage>(() => new ReqCollectionLimitPage());
    public static pb::MessageParser<ReqCollectionLimitPage> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }

  public sealed class AckCollectionLimitPage : pb::IMessage {
    private static readonly pb::MessageParser<AckCollectionLimitPage> _parser = new pb::MessageParser<AckCollectionLimitPage>(() => new AckCollectionLimitPage());
    public static pb::MessageParser<AckCollectionLimitPage> Parser { get { return _parser; } }

    /// <summary>
    /// Any access to the PropInfo getter sets this flag, even a plain read, and so does parsing; an
    /// empty list still writes no bytes.
    /// </summary>
    public bool PropInfoFlag_;
    private readonly pbc::RepeatedField<global::ProtoVO.PBCollectionPropChangeInfo> propInfo_ = new pbc::RepeatedField<global::ProtoVO.PBCollectionPropChangeInfo>();
    public pbc::RepeatedField<global::ProtoVO.PBCollectionPropChangeInfo> PropInfo {
      get {
        PropInfoFlag_ = true;
        return propInfo_;
      }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (PropInfoFlag_) {
        propInfo_.WriteTo(output, _repeated_propInfo_codec);
      }
    }

    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited). It must match case 10 in MergeFrom,
    /// and each element is parsed by PBCollectionPropChangeInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.PBCollectionPropChangeInfo> _repeated_propInfo_codec
        = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBCollectionPropChangeInfo.Parser);
    public int CalculateSize() {
      int size = 0;
      if (PropInfoFlag_) {
        size += propInfo_.CalculateSize(_repeated_propInfo_codec);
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
            // AddEntriesFrom appends, so merging two inputs concatenates their lists instead of
            // replacing the first.
            propInfo_.AddEntriesFrom(input, _repeated_propInfo_codec);
            PropInfoFlag_ = true;
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Like ReqCollectionLimitPage, this holds no fields and serializes to zero bytes.
  /// </summary>
  public sealed class ReqCollectionIntegralPage : pb::IMessage {
    private static readonly pb::MessageParser<ReqCollectionIntegralPage> _parser = new pb::MessageParser<ReqCollectionIntegralPage>(() => new ReqCollectionIntegralPage());
    public static pb::MessageParser<ReqCollectionIntegralPage> Parser { get { return _parser; } }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }

}

#endregion Designer generated code
