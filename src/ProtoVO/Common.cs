/*
 * Defines seven small message types, each with zero to three int32 fields, serialized by hand
 * against the Google.Protobuf IMessage contract. Every property setter stores the value and raises
 * a public presence flag. WriteTo and CalculateSize emit or count a field only when its flag is
 * set, so a field explicitly set to zero is still sent, while one that was never touched is left
 * out. MergeFrom reads tags until the stream returns 0, sends known tags through the setters so
 * that parsed fields become flagged, and skips everything else. Each type exposes a static
 * MessageParser that builds a fresh instance for each parse.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
  public sealed class ReqArenaGetReward : pb::IMessage
  {
    /// <summary>
    /// Presence flag, and it is public. A caller can set it to send the field at its default value,
    /// or clear it to suppress the field. WriteTo and CalculateSize look only at this flag, never
    /// at the value.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;

    /// <summary>
    /// Shared parser whose factory creates a new ReqArenaGetReward for each parse, which parsing
    /// then fills through MergeFrom.
    /// </summary>
    public static pb::MessageParser<ReqArenaGetReward> Parser { get { return _parser; } }

    public int ConfigId
    {
      get { return configId_; }
      // Assigning any value, including 0, marks the field present, so it will be serialized.
      set
      {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    public bool TypeFlag_;
    private int type_;

    public int Type
    {
      get { return type_; }
      set
      {
        type_ = value;
        TypeFlag_ = true;
      }
    }

    public bool ArenaTypeFlag_;
    private int arenaType_;

    public int ArenaType
    {
      get { return arenaType_; }
      set
      {
        arenaType_ = value;
        ArenaTypeFlag_ = true;
      }
    }

    /// <summary>
    /// Writes fields 1, 2 and 3 in order. Each tag byte is (field number &lt;&lt; 3) | wire type 0
    /// (varint), which gives 8, 16 and 24.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (ConfigIdFlag_)
      {
        output.WriteRawTag((byte)8);
        output.WriteInt32(ConfigId);
      }
      if (TypeFlag_)
      {
        output.WriteRawTag((byte)16);
        output.WriteInt32(Type);
      }
      if (ArenaTypeFlag_)
      {
        output.WriteRawTag((byte)24);
        output.WriteInt32(ArenaType);
      }
    }

    /// <summary>
    /// Must mirror WriteTo exactly, because the library sizes its output buffer from this value.
    /// Each field costs one tag byte plus its varint: ConfigId 300 takes 1 + 2 = 3 bytes. A
    /// negative int32 is sign-extended to 10 varint bytes, so -1 costs 11.
    /// </summary>
    public int CalculateSize()
    {
      int size = 0;
      if (ConfigIdFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (TypeFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (ArenaTypeFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ArenaType);
      }

      return size;
    }

    /// <summary>
    /// Merges into the current instance rather than resetting it, so fields absent from the input
    /// keep their values and flags.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0)
      {
        switch (tag)
        {
          case 8:
            {
              ConfigId = input.ReadInt32();
              break;
            }
          case 16:
            {
              Type = input.ReadInt32();
              break;
            }
          case 24:
            {
              ArenaType = input.ReadInt32();
              break;
            }
          // Unknown field numbers, and known ones arriving with another wire type (and so another
          // tag value), are skipped instead of failing the parse.
          default:
            {
              input.SkipLastField();
              break;
            }
        }
      }
    }

    private static readonly pb::MessageParser<ReqArenaGetReward> _parser = new pb::MessageParser<ReqArenaGetReward>(() => new ReqArenaGetReward());
  }

  public sealed class AckArenaGetReward : pb::IMessage
  {
    public bool CodeFlag_;
    private int code_;
    public static pb::MessageParser<AckArenaGetReward> Parser { get { return _parser; } }

    public int Code
    {
      get { return code_; }
      set
      {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    /// <summary>
    /// Emits nothing when Code was never set, so an unset acknowledgement serializes to zero bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (CodeFlag_)
      {
        output.WriteRawTag((byte)8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (CodeFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }

      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch (tag)
        {
          case 8:
            {
              Code = input.ReadInt32();
              break;
            }
          default:
            {
              input.SkipLastField();
              break;
            }
        }
      }
    }

    private static readonly pb::MessageParser<AckArenaGetReward> _parser = new pb::MessageParser<AckArenaGetReward>(() => new AckArenaGetReward());
  }


  public sealed class ReqArenaMatch : pb::IMessage
  {
    public static pb::MessageParser<ReqArenaMatch> Parser { get { return _parser; } }

    /// <summary>
    /// Has no fields: it serializes to zero bytes, and CalculateSize returns 0 to match.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
    }

    public int CalculateSize()
    {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      // Every tag in the input is skipped, so any payload parses into an empty instance.
      while ((tag = input.ReadTag()) != 0)
      {
        input.SkipLastField();
      }
    }

    private static readonly pb::MessageParser<ReqArenaMatch> _parser = new pb::MessageParser<ReqArenaMatch>(() => new ReqArenaMatch());
  }

  public sealed class AckArenaMatch : pb::IMessage
  {
    public bool CodeFlag_;
    private int code_;
    public static pb::MessageParser<AckArenaMatch> Parser { get { return _parser; } }

    public int Code
    {
      get { return code_; }
      set
      {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (CodeFlag_)
      {
        output.WriteRawTag((byte)8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (CodeFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }

      return size;
    }

    
    /// <summary>
    /// Only tag 8 (field 1, varint) is read. Repeated occurrences overwrite each other through the
    /// setter, so the last Code in the input wins.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch (tag)
        {
          case 8:
            {
              Code = input.ReadInt32();
              break;
            }
          default:
            {
              input.SkipLastField();
              break;
            }
        }
      }
    }

    private static readonly pb::MessageParser<AckArenaMatch> _parser = new pb::MessageParser<AckArenaMatch>(() => new AckArenaMatch());
  }


  public sealed class AckArenaMatchState : pb::IMessage
  {
    public bool StateFlag_;
    private int state_;
    public static pb::MessageParser<AckArenaMatchState> Parser { get { return _parser; } }

    public int State
    {
      get { return state_; }
      set
      {
        state_ = value;
        StateFlag_ = true;
      }
    }
    /// <summary>
    /// Same single-field layout as the Code acknowledgements, with State on field 1.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (StateFlag_)
      {
        output.WriteRawTag((byte)8);
        output.WriteInt32(State);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (StateFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }

      return size;
    }


    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch (tag)
        {
          case 8:
            {
              State = input.ReadInt32();
              break;
            }
          default:
            {
              input.SkipLastField();
              break;
            }
        }
      }
    }

    private static readonly pb::MessageParser<AckArenaMatchState> _parser = new pb::MessageParser<AckArenaMatchState>(() => new AckArenaMatchState());
  }

  public sealed class ReqArenaCancelMatch : pb::IMessage
  {
    public static pb::MessageParser<ReqArenaCancelMatch> Parser { get { return _parser; } }

    /// <summary>
    /// Like ReqArenaMatch, it has no fields and writes nothing.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output)
    {
    }

    public int CalculateSize()
    {
      int size = 0;
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        input.SkipLastField();
      }
    }

    private static readonly pb::MessageParser<ReqArenaCancelMatch> _parser = new pb::MessageParser<ReqArenaCancelMatch>(() => new ReqArenaCancelMatch());
  }

  public sealed class AckArenaCancelMatch : pb::IMessage
  {
    public bool CodeFlag_;
    private int code_;
    public static pb::MessageParser<AckArenaCancelMatch> Parser { get { return _parser; } }

    public int Code
    {
      get { return code_; }
      set
      {
        code_ = value;
        CodeFlag_ = true;
      }
    }
    public void WriteTo(pb::CodedOutputStream output)
    {
      if (CodeFlag_)
      {
        output.WriteRawTag((byte)8);
        output.WriteInt32(Code);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if (CodeFlag_)
      {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
      }

      return size;
    }

    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch (tag)
        {
          case 8:
            {
              Code = input.ReadInt32();
              break;
            }
          default:
            {
              input.SkipLastField();
              break;
            }
        }
      }
    }

    private static readonly pb::MessageParser<AckArenaCancelMatch> _parser = new pb::MessageParser<AckArenaCancelMatch>(() => new AckArenaCancelMatch());
  }
}
