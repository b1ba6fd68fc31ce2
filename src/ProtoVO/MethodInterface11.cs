/*
 * Defines the request and acknowledgement messages for player info, buffers, other players and
 * player attributes, each encoded by hand with Google.Protobuf coded streams. Every field has a
 * public presence flag. A setter, a collection getter or MergeFrom turns it on. WriteTo and
 * CalculateSize emit a field only while its flag is set, so a zero or empty value that was
 * assigned is still sent. MergeFrom reads tags until the stream ends, fills the fields it knows
 * and skips the rest. Each type exposes a static Parser that builds fresh instances for merging.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {

  // ========================================================================
  // Messages
  public sealed class AckInitPlayerInfo : pb::IMessage {
    /// <summary>
    /// Presence flag for Playinfo; being a public field, callers can also set or clear it without
    /// touching the value.
    /// </summary>
    public bool PlayinfoFlag_;
    private PBPlayerInfo playinfo_;
    public PBPlayerInfo Playinfo {
      get { return playinfo_; }
      // Assigning any value, null included, marks the field present.
      set {
        playinfo_ = value;
        PlayinfoFlag_ = true;
      }
    }
  
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayinfoFlag_) {
        // Tag 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteMessage(Playinfo);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (PlayinfoFlag_) {
        // One byte for tag 10 plus the nested message size with its length prefix; WriteTo and
        // this method must agree field for field on what is included.
        __ret += 1 + pb::CodedOutputStream.ComputeMessageSize(Playinfo);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, ending the loop; tags not matched by a case
      // fall to default and are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          case 10: {
            // Reuses an existing instance, so a second occurrence of field 1 merges into the first
            // rather than replacing it.
            if (playinfo_ == null) {
              playinfo_ = new PBPlayerInfo();
            }
            input.ReadMessage(playinfo_);
            PlayinfoFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Shared parser whose factory gives each parse a new instance with every flag false.
    /// </summary>
    public static pb::MessageParser<AckInitPlayerInfo> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<AckInitPlayerInfo> _parser = new pb::MessageParser<AckInitPlayerInfo>(() => new AckInitPlayerInfo());
  }
  /// <summary>
  /// Same layout as AckInitPlayerInfo: a single PBPlayerInfo at field 1, tag 10.
  /// </summary>
  public sealed class AckUpdatePlayerInfo : pb::IMessage {
    public bool PlayinfoFlag_;
    private PBPlayerInfo playinfo_;
    public PBPlayerInfo Playinfo {
      get { return playinfo_; }
      set {
        playinfo_ = value;
        PlayinfoFlag_ = true;
      }
    }
  
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayinfoFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(Playinfo);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (PlayinfoFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeMessageSize(Playinfo);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          case 10: {
            if (playinfo_ == null) {
              playinfo_ = new PBPlayerInfo();
            }
            input.ReadMessage(playinfo_);
            PlayinfoFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<AckUpdatePlayerInfo> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<AckUpdatePlayerInfo> _parser = new pb::MessageParser<AckUpdatePlayerInfo>(() => new AckUpdatePlayerInfo());
  }
  /// <summary>
  /// Carries no fields: it writes nothing, measures 0 bytes and skips every tag it reads.
  /// </summary>
  public sealed class ReqUpdateBuffers : pb::IMessage {
  
    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int __ret = 0;
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
        }
      }
    }
    public static pb::MessageParser<ReqUpdateBuffers> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqUpdateBuffers> _parser = new pb::MessageParser<ReqUpdateBuffers>(() => new ReqUpdateBuffers());
  }
  public sealed class AckUpdateBuffers : pb::IMessage {
    public bool BuffersFlag_;
    /// <summary>
    /// Readonly list: callers fill it through the Buffers getter rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<PBBufferInfo> buffers_ = new pbc::RepeatedField<PBBufferInfo>();
    public pbc::RepeatedField<PBBufferInfo> Buffers {
      get {
        // Merely reading Buffers marks the field present, even if nothing is added.
        BuffersFlag_ = true;
        return buffers_;
      }
    }
  
    public void WriteTo(pb::CodedOutputStream output) {
      if (BuffersFlag_) {
        // The codec writes tag 10 before each element, so every buffer becomes its own
        // length-delimited field 1 entry.
        buffers_.WriteTo(output, _repeated_buffers_codec);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (BuffersFlag_) {
        __ret += buffers_.CalculateSize(_repeated_buffers_codec);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          case 10: {
            // AddEntriesFrom appends, so entries from repeated occurrences accumulate in arrival
            // order.
            buffers_.AddEntriesFrom(input, _repeated_buffers_codec);
            BuffersFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Field 1 messages under tag 10, each parsed with PBBufferInfo.Parser; the 10 must match case
    /// 10 in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<PBBufferInfo> _repeated_buffers_codec
        = pb::FieldCodec.ForMessage(10, PBBufferInfo.Parser);
    public static pb::MessageParser<AckUpdateBuffers> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<AckUpdateBuffers> _parser = new pb::MessageParser<AckUpdateBuffers>(() => new AckUpdateBuffers());
  }
  public sealed class ReqOtherPlayerInfo : pb::IMessage {
    public bool ServerIdFlag_;
    private int serverId_;
    public int ServerId {
      get { return serverId_; }
      set {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }

    public bool KeyFlag_;
    private string key_ = "";
    public string Key {
      get { return key_; }
      set {
        // A null value throws from CheckNotNull before either field changes; an empty string is
        // accepted and flagged.
        key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        KeyFlag_ = true;
      }
    }
  
    public void WriteTo(pb::CodedOutputStream output) {
      if (ServerIdFlag_) {
        // Tag 8 is field 1 as a varint; tag 18 below is field 2, length-delimited.
        output.WriteRawTag(8);
        output.WriteInt32(ServerId);
      }
      if (KeyFlag_) {
        output.WriteRawTag(18);
        output.WriteString(Key);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (ServerIdFlag_) {
        // Example: ServerId 5 costs 1 + 1 = 2 bytes; any negative int32 is sign-extended to a
        // 10-byte varint, giving 11.
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerId);
      }
      if (KeyFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            ServerId = input.ReadInt32();
            ServerIdFlag_ = true;
            break;
          }
          case 18: {
            Key = input.ReadString();
            KeyFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<ReqOtherPlayerInfo> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqOtherPlayerInfo> _parser = new pb::MessageParser<ReqOtherPlayerInfo>(() => new ReqOtherPlayerInfo());
  }
  /// <summary>
  /// Single PBSimplePlayerInfo at field 1, tag 10.
  /// </summary>
  public sealed class AckOtherPlayerInfo : pb::IMessage {
    public bool PlayerFlag_;
    private PBSimplePlayerInfo player_;
    public PBSimplePlayerInfo Player {
      get { return player_; }
      set {
        player_ = value;
        PlayerFlag_ = true;
      }
    }
  
    public void WriteTo(pb::CodedOutputStream output) {
      if (PlayerFlag_) {
        output.WriteRawTag(10);
        output.WriteMessage(Player);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (PlayerFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeMessageSize(Player);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          case 10: {
            // Created lazily so repeated occurrences merge into one instance.
            if (player_ == null) {
              player_ = new PBSimplePlayerInfo();
            }
            input.ReadMessage(player_);
            PlayerFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<AckOtherPlayerInfo> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<AckOtherPlayerInfo> _parser = new pb::MessageParser<AckOtherPlayerInfo>(() => new AckOtherPlayerInfo());
  }
  public sealed class ReqPlayerAttr : pb::IMessage {
    public bool OptionsFlag_;
    private readonly pbc::RepeatedField<int> options_ = new pbc::RepeatedField<int>();
    public pbc::RepeatedField<int> Options {
      get {
        // As with Buffers, reading Options alone sets the flag.
        OptionsFlag_ = true;
        return options_;
      }
    }
  
    public void WriteTo(pb::CodedOutputStream output) {
      if (OptionsFlag_) {
        options_.WriteTo(output, _repeated_options_codec);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (OptionsFlag_) {
        __ret += options_.CalculateSize(_repeated_options_codec);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          // Accepts both the packed form (tag 10, wire type 2) and the unpacked form (tag 8,
          // varint) of field 1; AddEntriesFrom reads either and appends.
          case 10:
          case 8: {
            options_.AddEntriesFrom(input, _repeated_options_codec);
            OptionsFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Tag 10 makes the codec write all ints packed into one length-delimited field 1.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_options_codec
        = pb::FieldCodec.ForInt32(10);
    public static pb::MessageParser<ReqPlayerAttr> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<ReqPlayerAttr> _parser = new pb::MessageParser<ReqPlayerAttr>(() => new ReqPlayerAttr());
  }
  public sealed class AckPlayerAttr : pb::IMessage {
    public bool CodeFlag_;
    private int code_;
    public int Code {
      get { return code_; }
      set {
        code_ = value;
        CodeFlag_ = true;
      }
    }

    public bool AttrsFlag_;
    private readonly pbc::RepeatedField<KeyValueMap> attrs_ = new pbc::RepeatedField<KeyValueMap>();
    public pbc::RepeatedField<KeyValueMap> Attrs {
      get {
        AttrsFlag_ = true;
        return attrs_;
      }
    }
  
    public void WriteTo(pb::CodedOutputStream output) {
      // Code goes first as field 1 varint, then each KeyValueMap as field 2 under tag 18.
      if (CodeFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Code);
      }
      if (AttrsFlag_) {
        attrs_.WriteTo(output, _repeated_attrs_codec);
      }
    }

    public int CalculateSize() {
      int __ret = 0;
      if (CodeFlag_) {
        __ret += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }
      if (AttrsFlag_) {
        __ret += attrs_.CalculateSize(_repeated_attrs_codec);
      }
      return __ret;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default: {
            input.SkipLastField();
            break;
          }
          case 8: {
            Code = input.ReadInt32();
            CodeFlag_ = true;
            break;
          }
          case 18: {
            attrs_.AddEntriesFrom(input, _repeated_attrs_codec);
            AttrsFlag_ = true;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Field 2 messages parsed with KeyValueMap.Parser; the 18 must match case 18 in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<KeyValueMap> _repeated_attrs_codec
        = pb::FieldCodec.ForMessage(18, KeyValueMap.Parser);
    public static pb::MessageParser<AckPlayerAttr> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<AckPlayerAttr> _parser = new pb::MessageParser<AckPlayerAttr>(() => new AckPlayerAttr());
  }

  #endregion
  
}

#pragma warning restore 1591, 0612
