/*
 * Holds one family's ranking entry: rank, family name, four int parameters, server id and server
 * name, in fields 1 to 8. Each setter records presence in a public flag, and only flagged fields
 * are written or counted, in field order. AckFamilyRank reads and writes lists of these through
 * Parser.
 */
namespace ProtoVO
{

  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PBFamilyRankInfo : Google.Protobuf.IMessage
  {
    private static readonly Google.Protobuf.MessageParser<PBFamilyRankInfo> _parser = new Google.Protobuf.MessageParser<PBFamilyRankInfo>(() => new PBFamilyRankInfo());

    public static Google.Protobuf.MessageParser<PBFamilyRankInfo> Parser { get { return _parser; } }

    public bool RankFlag_;
    private int rank_;
    public int Rank
    {
      get { return rank_; }
      set
      {
        rank_ = value;
        RankFlag_ = true;
      }
    }

    /// <summary>
    /// Starts as an empty string rather than null, so FamilyName can be read before it is set; it
    /// is still not written unless its flag is set.
    /// </summary>
    private string familyName_ = "";

    public bool FamilyNameFlag_;

    public string FamilyName
    {
      get { return familyName_; }
      set
      {
        // CheckNotNull throws ArgumentNullException for null, so this field never holds null and
        // WriteString always gets a value.
        familyName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        FamilyNameFlag_ = true;
      }
    }

    public bool Param1Flag_;
    private int param1_;
    public int Param1
    {
      get { return param1_; }
      set
      {
        param1_ = value;
        Param1Flag_ = true;
      }
    }

    public bool Param2Flag_;
    private int param2_;
    public int Param2
    {
      get { return param2_; }
      set
      {
        param2_ = value;
        Param2Flag_ = true;
      }
    }

    public bool Param3Flag_;
    private int param3_;
    public int Param3
    {
      get { return param3_; }
      set
      {
        param3_ = value;
        Param3Flag_ = true;
      }
    }

    public bool Param4Flag_;
    private int param4_;
    public int Param4
    {
      get { return param4_; }
      set
      {
        param4_ = value;
        Param4Flag_ = true;
      }
    }

    public bool ServerIdFlag_;
    private int serverId_;
    public int ServerId
    {
      get { return serverId_; }
      set
      {
        serverId_ = value;
        ServerIdFlag_ = true;
      }
    }

    private string serverName_ = "";

    public bool ServerNameFlag_;

    public string ServerName
    {
      get { return serverName_; }
      set
      {
        serverName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
        ServerNameFlag_ = true;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
      if(RankFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(Rank);
      }
      if(FamilyNameFlag_)
      {
        // Tag 18 marks field 2 as length-delimited; WriteString writes the UTF-8 byte length and
        // then the bytes.
        output.WriteRawTag(18);
        output.WriteString(FamilyName);
      }
      if(Param1Flag_)
      {
        // Fields 3 to 7 use the varint tags 24, 32, 40, 48 and 56, that is, the field number times
        // 8.
        output.WriteRawTag(24);
        output.WriteInt32(Param1);
      }
      if(Param2Flag_)
      {
        output.WriteRawTag(32);
        output.WriteInt32(Param2);
      }
      if(Param3Flag_)
      {
        output.WriteRawTag(40);
        output.WriteInt32(Param3);
      }
      if(Param4Flag_)
      {
        output.WriteRawTag(48);
        output.WriteInt32(Param4);
      }
      if(ServerIdFlag_)
      {
        output.WriteRawTag(56);
        output.WriteInt32(ServerId);
      }
      if(ServerNameFlag_)
      {
        // Tag 66 is field 8 ((8 << 3) | 2).
        output.WriteRawTag(66);
        output.WriteString(ServerName);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      // The size is summed field by field under the same flags as WriteTo, so the two stay in
      // step.
      if(RankFlag_)
      {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Rank);
      }
      if(FamilyNameFlag_)
      {
        // For FamilyName "abc": 1 tag byte + 1 length byte + 3 UTF-8 bytes = 5.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(FamilyName);
      }
      if(Param1Flag_)
      {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Param1);
      }
      if(Param2Flag_)
      {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Param2);
      }
      if(Param3Flag_)
      {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Param3);
      }
      if(Param4Flag_)
      {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Param4);
      }
      if(ServerIdFlag_)
      {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerId);
      }
      if(ServerNameFlag_)
      {
        // Non-ASCII names take more than one byte per character, because the length is counted in
        // UTF-8 bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(ServerName);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        // Fields can arrive in any order; each case uses the setter, so a field that arrives sets
        // its flag, and a field that appears more than once keeps its last value.
        switch(tag)
        {
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            Rank = input.ReadInt32();
            break;
          }
          case 18:
          {
            // ReadString returns a decoded string, possibly empty, so the CheckNotNull in the
            // setter passes.
            FamilyName = input.ReadString();
            break;
          }
          case 24:
          {
            Param1 = input.ReadInt32();
            break;
          }
          case 32:
          {
            Param2 = input.ReadInt32();
            break;
          }
          case 40:
          {
            Param3 = input.ReadInt32();
            break;
          }
          case 48:
          {
            Param4 = input.ReadInt32();
            break;
          }
          case 56:
          {
            ServerId = input.ReadInt32();
            break;
          }
          case 66:
          {
            ServerName = input.ReadString();
            break;
          }
        }
      }
    }
  }

}
