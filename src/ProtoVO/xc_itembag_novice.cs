/*
 * Defines request and acknowledgement messages for item-bag operations, plus two bag-update
 * messages, each encoding itself in protobuf wire format by hand through CodedOutputStream and
 * CodedInputStream. Every field has a public bool flag that is raised when the field is assigned
 * or parsed, and WriteTo and CalculateSize emit only flagged fields, so a value of 0 is still sent
 * once assigned and an untouched field is omitted. A sender calls CalculateSize to size the buffer
 * and then WriteTo, whose bytes must match that size exactly. A receiver uses the static Parser,
 * which creates an empty instance and runs MergeFrom until the input ends, skipping any tag the
 * class does not know.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
  #region Messages
  /// <summary>
  /// Request carrying a single int32, ItemId, sent as field 3 rather than field 1, so the peer's
  /// schema must number it 3.
  /// </summary>
  public sealed class ReqComposeItemAKey : Google.Protobuf.IMessage {

    #region Flags
    /// <summary>
    /// Raised by the ItemId setter and by MergeFrom and never lowered here; being public, a caller
    /// can clear it to omit ItemId even after assigning it.
    /// </summary>
    public bool ItemIdFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<ReqComposeItemAKey> Parser { get { return _parser; } }
    /// <summary>
    /// ParseFrom builds a new instance through this lambda and then fills it with MergeFrom, so
    /// every parse starts with all flags false.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<ReqComposeItemAKey> _parser = new Google.Protobuf.MessageParser<ReqComposeItemAKey>(() => new ReqComposeItemAKey());

    /// <summary>
    /// Any assignment, 0 included, marks the field present, unlike proto3 default omission where a
    /// zero is left off the wire.
    /// </summary>
    public int ItemId {
      get { return itemId_; }
      set {
        itemId_ = value;
        ItemIdFlag_ = true;
      }
    }
    int itemId_;

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// Tag 24 is (3 &lt;&lt; 3) | 0, meaning field 3 with varint wire type, followed by the int32
    /// as a varint.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (ItemIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(ItemId);
      }
    }

    /// <summary>
    /// Must agree with WriteTo byte for byte. Example: ItemId = 300 needs a 2-byte varint plus the
    /// 1-byte tag, giving 3; ItemId = -5 is sign-extended to a 10-byte varint, giving 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ItemIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ItemId);
      }
      return size;
    }

    /// <summary>
    /// ReadTag returns 0 at the end of input, which ends the loop; a repeated tag overwrites the
    /// earlier value, and fields set before the call stay as they were if the input does not carry
    /// them.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            // Unknown tags, including field 3 arriving with a non-varint wire type, are skipped
            // and discarded, so they are not carried into a later WriteTo.
            input.SkipLastField();
            break;
          case 24: {
            ItemId = input.ReadInt32();
            ItemIdFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Reply holding one int32, Code, as field 1 (tag 8 = (1 &lt;&lt; 3) | 0); the meaning of its
  /// values is not defined in this file.
  /// </summary>
  public sealed class AckComposeItemAKey : Google.Protobuf.IMessage {

    #region Flags
    /// <summary>
    /// When false, Code reads 0 even though nothing was sent, so check this flag to tell an absent
    /// code from an explicit 0.
    /// </summary>
    public bool CodeFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<AckComposeItemAKey> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<AckComposeItemAKey> _parser = new Google.Protobuf.MessageParser<AckComposeItemAKey>(() => new AckComposeItemAKey());

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    int code_;

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// With the flag unset nothing is written, so an unassigned reply serializes to zero bytes.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    /// <summary>
    /// Code = 0 with its flag set costs 2 bytes: the tag and a single zero varint byte.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// Only tag 8 is recognised; everything else falls through to SkipLastField.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Request with Index as field 1 (tag 8) and Count as field 2 (tag 16); either may be absent on
  /// its own.
  /// </summary>
  public sealed class ReqResolveItem : Google.Protobuf.IMessage {

    #region Flags
    public bool IndexFlag_;
    public bool CountFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<ReqResolveItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<ReqResolveItem> _parser = new Google.Protobuf.MessageParser<ReqResolveItem>(() => new ReqResolveItem());

    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }
    int index_;

    public int Count {
      get { return count_; }
      set {
        count_ = value;
        CountFlag_ = true;
      }
    }
    int count_;

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// Writes fields in ascending field-number order; with only Index set the output is the byte 8
    /// followed by the Index varint.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (IndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
      if (CountFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
    }

    /// <summary>
    /// Example: Index = 2 and Count = 150 give (1 + 1) + (1 + 2) = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IndexFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Index);
      }
      if (CountFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Count);
      }
      return size;
    }

    /// <summary>
    /// Fields may arrive in any order; the switch matches the whole tag, so a known field number
    /// with an unexpected wire type is skipped rather than read.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Index = input.ReadInt32();
            IndexFlag_ = true;
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            CountFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Reply for ReqResolveItem, with the same one-field layout as the other Code replies: Code at
  /// field 1.
  /// </summary>
  public sealed class AckResolveItem : Google.Protobuf.IMessage {

    #region Flags
    public bool CodeFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<AckResolveItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<AckResolveItem> _parser = new Google.Protobuf.MessageParser<AckResolveItem>(() => new AckResolveItem());

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    int code_;

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// Empty output when Code was never assigned or parsed.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// A later tag 8 in the same input replaces an earlier Code.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Request with three int32 fields: Id at field 1 (tag 8), Index at field 2 (tag 16), PlayType at
  /// field 3 (tag 24).
  /// </summary>
  public sealed class ReqPutOnItem : Google.Protobuf.IMessage {

    #region Flags
    public bool IdFlag_;
    public bool IndexFlag_;
    public bool PlayTypeFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<ReqPutOnItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<ReqPutOnItem> _parser = new Google.Protobuf.MessageParser<ReqPutOnItem>(() => new ReqPutOnItem());

    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }
    int id_;

    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }
    int index_;

    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        PlayTypeFlag_ = true;
      }
    }
    int playType_;

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// Each flag is checked on its own, so any subset of the three fields can be sent, always in
    /// the order Id, Index, PlayType.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (IndexFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Index);
      }
      if (PlayTypeFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(PlayType);
      }
    }

    /// <summary>
    /// Example: all three set to values from 0 to 127 gives 3 × (1 tag byte + 1 value byte) = 6
    /// bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
      }
      if (IndexFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Index);
      }
      if (PlayTypeFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return size;
    }

    /// <summary>
    /// Parsing into an instance that already has Id set keeps that Id unless the input carries tag
    /// 8 again.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 16: {
            Index = input.ReadInt32();
            IndexFlag_ = true;
            break;
          }
          case 24: {
            PlayType = input.ReadInt32();
            PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Reply for ReqPutOnItem; Code is field 1.
  /// </summary>
  public sealed class AckPutOnItem : Google.Protobuf.IMessage {

    #region Flags
    public bool CodeFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<AckPutOnItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<AckPutOnItem> _parser = new Google.Protobuf.MessageParser<AckPutOnItem>(() => new AckPutOnItem());

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    int code_;

    #region Merge, Serialize, Deserialize, Size
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Request with Pos at field 1 (tag 8) and PlayType at field 2 (tag 16); PlayType here uses a
  /// different field number than in ReqPutOnItem, since numbers are scoped to each message.
  /// </summary>
  public sealed class ReqPutDownItem : Google.Protobuf.IMessage {

    #region Flags
    public bool PosFlag_;
    public bool PlayTypeFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<ReqPutDownItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<ReqPutDownItem> _parser = new Google.Protobuf.MessageParser<ReqPutDownItem>(() => new ReqPutDownItem());

    public int Pos {
      get { return pos_; }
      set {
        pos_ = value;
        PosFlag_ = true;
      }
    }
    int pos_;

    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        PlayTypeFlag_ = true;
      }
    }
    int playType_;

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// Pos is written before PlayType; a negative Pos takes 10 varint bytes.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PosFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Pos);
      }
      if (PlayTypeFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PlayType);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (PosFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Pos);
      }
      if (PlayTypeFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return size;
    }

    /// <summary>
    /// Tag 16 sets PlayType here, while in ReqPutOnItem the same tag sets Index.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Pos = input.ReadInt32();
            PosFlag_ = true;
            break;
          }
          case 16: {
            PlayType = input.ReadInt32();
            PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Reply for ReqPutDownItem; Code is field 1.
  /// </summary>
  public sealed class AckPutDownItem : Google.Protobuf.IMessage {

    #region Flags
    public bool CodeFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<AckPutDownItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<AckPutDownItem> _parser = new Google.Protobuf.MessageParser<AckPutDownItem>(() => new AckPutDownItem());

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    int code_;

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// Nothing is emitted unless Code was assigned or parsed.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Request with a single int32 Index at field 1 (tag 8).
  /// </summary>
  public sealed class ReqUnBindItem : Google.Protobuf.IMessage {

    #region Flags
    public bool IndexFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<ReqUnBindItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<ReqUnBindItem> _parser = new Google.Protobuf.MessageParser<ReqUnBindItem>(() => new ReqUnBindItem());

    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }
    int index_;

    #region Merge, Serialize, Deserialize, Size
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (IndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
    }

    /// <summary>
    /// Example: Index = 0 once assigned still costs 2 bytes; never assigned, it costs 0.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IndexFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Index);
      }
      return size;
    }

    /// <summary>
    /// Unknown tags are dropped; an input with no tag 8 leaves Index at 0 and IndexFlag_ false.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Index = input.ReadInt32();
            IndexFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Reply for ReqUnBindItem; Code is field 1.
  /// </summary>
  public sealed class AckUnBindItem : Google.Protobuf.IMessage {

    #region Flags
    public bool CodeFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<AckUnBindItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<AckUnBindItem> _parser = new Google.Protobuf.MessageParser<AckUnBindItem>(() => new AckUnBindItem());

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    int code_;

    #region Merge, Serialize, Deserialize, Size
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// Only the last Code in the input is kept.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Request with four int32 fields: Index (tag 8), PetId (tag 16), RoleId (tag 24) and PlayType
  /// (tag 32 = (4 &lt;&lt; 3) | 0).
  /// </summary>
  public sealed class ReqUseMagicItem : Google.Protobuf.IMessage {

    #region Flags
    /// <summary>
    /// Each flag tracks its own field, so a receiver can tell which of the four were supplied.
    /// </summary>
    public bool IndexFlag_;
    public bool PetIdFlag_;
    public bool RoleIdFlag_;
    public bool PlayTypeFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<ReqUseMagicItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<ReqUseMagicItem> _parser = new Google.Protobuf.MessageParser<ReqUseMagicItem>(() => new ReqUseMagicItem());

    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }
    int index_;

    public int PetId {
      get { return petId_; }
      set {
        petId_ = value;
        PetIdFlag_ = true;
      }
    }
    int petId_;

    public int RoleId {
      get { return roleId_; }
      set {
        roleId_ = value;
        RoleIdFlag_ = true;
      }
    }
    int roleId_;

    public int PlayType {
      get { return playType_; }
      set {
        playType_ = value;
        PlayTypeFlag_ = true;
      }
    }
    int playType_;

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// Output follows field numbers 1 to 4 regardless of the order in which the properties were
    /// assigned.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (IndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
      if (PetIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(PetId);
      }
      if (RoleIdFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(RoleId);
      }
      if (PlayTypeFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(PlayType);
      }
    }

    /// <summary>
    /// Example: Index = 1, PetId = 1000, and RoleId and PlayType unset give (1 + 1) + (1 + 2) = 5
    /// bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IndexFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Index);
      }
      if (PetIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PetId);
      }
      if (RoleIdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RoleId);
      }
      if (PlayTypeFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(PlayType);
      }
      return size;
    }

    /// <summary>
    /// Tag 32 is the only 4th-field tag recognised in this file; other tags are skipped.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Index = input.ReadInt32();
            IndexFlag_ = true;
            break;
          }
          case 16: {
            PetId = input.ReadInt32();
            PetIdFlag_ = true;
            break;
          }
          case 24: {
            RoleId = input.ReadInt32();
            RoleIdFlag_ = true;
            break;
          }
          case 32: {
            PlayType = input.ReadInt32();
            PlayTypeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Reply for ReqUseMagicItem; Code is field 1.
  /// </summary>
  public sealed class AckUseMagicItem : Google.Protobuf.IMessage {

    #region Flags
    public bool CodeFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<AckUseMagicItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<AckUseMagicItem> _parser = new Google.Protobuf.MessageParser<AckUseMagicItem>(() => new AckUseMagicItem());

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    int code_;

    #region Merge, Serialize, Deserialize, Size
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// The flag is raised by the Code setter as each value is read.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Request with Index at field 1 (tag 8) and Num at field 2 (tag 16), matching the wire shape of
  /// ReqResolveItem.
  /// </summary>
  public sealed class ReqUnBindItem2 : Google.Protobuf.IMessage {

    #region Flags
    public bool IndexFlag_;
    public bool NumFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<ReqUnBindItem2> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<ReqUnBindItem2> _parser = new Google.Protobuf.MessageParser<ReqUnBindItem2>(() => new ReqUnBindItem2());

    public int Index {
      get { return index_; }
      set {
        index_ = value;
        IndexFlag_ = true;
      }
    }
    int index_;

    public int Num {
      get { return num_; }
      set {
        num_ = value;
        NumFlag_ = true;
      }
    }
    int num_;

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// Num is written after Index when both are flagged.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (IndexFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Index);
      }
      if (NumFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(Num);
      }
    }

    /// <summary>
    /// Example: Index = 3 and Num = 200 give 2 + 3 = 5 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IndexFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Index);
      }
      if (NumFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Num);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Index = input.ReadInt32();
            IndexFlag_ = true;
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
    #endregion
  }

  /// <summary>
  /// Reply for ReqUnBindItem2; Code is field 1.
  /// </summary>
  public sealed class AckUnBindItem2 : Google.Protobuf.IMessage {

    #region Flags
    public bool CodeFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<AckUnBindItem2> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<AckUnBindItem2> _parser = new Google.Protobuf.MessageParser<AckUnBindItem2>(() => new AckUnBindItem2());

    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    int code_;

    #region Merge, Serialize, Deserialize, Size
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (CodeFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
      }
      return size;
    }

    /// <summary>
    /// An empty input leaves Code at 0 with CodeFlag_ false.
    /// </summary>
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Request with a single int32 Id at field 1 (tag 8).
  /// </summary>
  public sealed class ReqRemoveExpiredItem : Google.Protobuf.IMessage {

    #region Flags
    public bool IdFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<ReqRemoveExpiredItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<ReqRemoveExpiredItem> _parser = new Google.Protobuf.MessageParser<ReqRemoveExpiredItem>(() => new ReqRemoveExpiredItem());

    public int Id {
      get { return id_; }
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }
    int id_;

    #region Merge, Serialize, Deserialize, Size
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
    }

    /// <summary>
    /// Example: Id = 127 fits one varint byte, giving 2 bytes; Id = 128 needs two, giving 3.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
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
    #endregion
  }

  /// <summary>
  /// Message holding a repeated int32 list, ItemIds, at field 1.
  /// </summary>
  public sealed class AckDelNoviceBagItem : Google.Protobuf.IMessage {

    #region Flags
    /// <summary>
    /// Raised whenever the ItemIds getter is read, even only to inspect it; an empty list still
    /// serializes to zero bytes, so reading alone adds nothing to the output.
    /// </summary>
    public bool ItemIdsFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<AckDelNoviceBagItem> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<AckDelNoviceBagItem> _parser = new Google.Protobuf.MessageParser<AckDelNoviceBagItem>(() => new AckDelNoviceBagItem());

    /// <summary>
    /// The list belongs to the message and has no setter, so callers add to or clear it in place.
    /// </summary>
    readonly Google.Protobuf.Collections.RepeatedField<int> itemIds_ = new Google.Protobuf.Collections.RepeatedField<int>();
    public Google.Protobuf.Collections.RepeatedField<int> ItemIds {
      get { ItemIdsFlag_ = true; return itemIds_; }
    }

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// Tag 10 is field 1 with length-delimited wire type, so WriteTo emits the ids packed: one tag,
    /// one length, then the varints back to back.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<int> _repeated_itemIds_codec = Google.Protobuf.FieldCodec.ForInt32(10);
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (ItemIdsFlag_) {
        itemIds_.WriteTo(output, _repeated_itemIds_codec);
      }
    }

    /// <summary>
    /// Example: ids {1, 2, 300} packed give 1 tag byte, 1 length byte and 1 + 1 + 2 payload bytes,
    /// 6 in all.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ItemIdsFlag_) {
        size += itemIds_.CalculateSize(_repeated_itemIds_codec);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          // Accepts both unpacked entries (tag 8, one value each) and a packed run (tag 10);
          // AddEntriesFrom tells them apart by the tag and appends, so merging twice concatenates
          // the lists.
          case 8:
          case 10: {
            itemIds_.AddEntriesFrom(input, _repeated_itemIds_codec);
            ItemIdsFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }

  /// <summary>
  /// Message with a list of PropItemInfo at field 1, a list of EquipItemInfo at field 2, and a bool
  /// AllRefresh at field 3.
  /// </summary>
  public sealed class AckUpdateNoviceBag : Google.Protobuf.IMessage {

    #region Flags
    /// <summary>
    /// Set by the setter or parser; a flagged false is still written, so a receiver can tell an
    /// explicit false from an absent one.
    /// </summary>
    public bool AllRefreshFlag_;
    public bool PropsFlag_;
    public bool EquipsFlag_;
    #endregion

    public static Google.Protobuf.MessageParser<AckUpdateNoviceBag> Parser { get { return _parser; } }
    private static readonly Google.Protobuf.MessageParser<AckUpdateNoviceBag> _parser = new Google.Protobuf.MessageParser<AckUpdateNoviceBag>(() => new AckUpdateNoviceBag());

    public bool AllRefresh {
      get { return allRefresh_; }
      set {
        allRefresh_ = value;
        AllRefreshFlag_ = true;
      }
    }
    bool allRefresh_;

    /// <summary>
    /// Elements are whole PropItemInfo messages, each parsed with that type's own Parser.
    /// </summary>
    readonly Google.Protobuf.Collections.RepeatedField<PropItemInfo> props_ = new Google.Protobuf.Collections.RepeatedField<PropItemInfo>();
    public Google.Protobuf.Collections.RepeatedField<PropItemInfo> Props {
      get { PropsFlag_ = true; return props_; }
    }

    readonly Google.Protobuf.Collections.RepeatedField<EquipItemInfo> equips_ = new Google.Protobuf.Collections.RepeatedField<EquipItemInfo>();
    public Google.Protobuf.Collections.RepeatedField<EquipItemInfo> Equips {
      get { EquipsFlag_ = true; return equips_; }
    }

    #region Merge, Serialize, Deserialize, Size
    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2 with length-delimited wire type; message lists are not
    /// packed, so each element gets its own tag, length and body.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<PropItemInfo> _repeated_props_codec = Google.Protobuf.FieldCodec.ForMessage(10, PropItemInfo.Parser);
    private static readonly Google.Protobuf.FieldCodec<EquipItemInfo> _repeated_equips_codec = Google.Protobuf.FieldCodec.ForMessage(18, EquipItemInfo.Parser);
    /// <summary>
    /// Writes in field order 1, 2, 3 even though AllRefresh is declared first; CalculateSize adds
    /// the same parts in another order, and the total is unchanged.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (PropsFlag_) {
        props_.WriteTo(output, _repeated_props_codec);
      }
      // Reading the Equips getter anywhere raises EquipsFlag_, but an empty list adds no bytes
      // here.
      if (EquipsFlag_) {
        equips_.WriteTo(output, _repeated_equips_codec);
      }
      if (AllRefreshFlag_) {
        output.WriteRawTag(24);
        output.WriteBool(AllRefresh);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (AllRefreshFlag_) {
        // One tag byte plus one byte for the bool varint, whether it is true or false.
        size += 1 + 1;
      }
      if (PropsFlag_) {
        size += props_.CalculateSize(_repeated_props_codec);
      }
      if (EquipsFlag_) {
        size += equips_.CalculateSize(_repeated_equips_codec);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          // Each tag 10 carries one PropItemInfo, which is appended, so entries already in the
          // list are kept.
          case 10: {
            props_.AddEntriesFrom(input, _repeated_props_codec);
            PropsFlag_ = true;
            break;
          }
          // Each tag 18 carries one EquipItemInfo, appended in the order received.
          case 18: {
            equips_.AddEntriesFrom(input, _repeated_equips_codec);
            EquipsFlag_ = true;
            break;
          }
          // Tag 24 is field 3 as a varint, read as a bool.
          case 24: {
            AllRefresh = input.ReadBool();
            AllRefreshFlag_ = true;
            break;
          }
        }
      }
    }
    #endregion
  }
  #endregion
}
