/*
 * Carries a pet ranking response: an int32 config id in field 1 and six lists of PBPetRankInfo in
 * fields 2 to 7. Each field has a public flag that marks it present; the ConfigId setter, any read
 * of a list property, or MergeFrom sets it. WriteTo and CalculateSize walk the flags in the same
 * field order. MergeFrom appends parsed entries to the lists rather than replacing them, so
 * parsing into an instance that was already used adds to its entries.
 */
namespace ProtoVO
{

  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AckPetRank : Google.Protobuf.IMessage
  {
    private static readonly Google.Protobuf.MessageParser<AckPetRank> _parser = new Google.Protobuf.MessageParser<AckPetRank>(() => new AckPetRank());

    public static Google.Protobuf.MessageParser<AckPetRank> Parser { get { return _parser; } }

    /// <summary>
    /// Public, so callers can clear it to leave ConfigId out of the output; once the flag is set,
    /// even the default value 0 is written.
    /// </summary>
    public bool ConfigIdFlag_;
    private int configId_;
    public int ConfigId
    {
      get { return configId_; }
      set
      {
        configId_ = value;
        ConfigIdFlag_ = true;
      }
    }

    /// <summary>
    /// Tag 18 is field 2 with the length-delimited wire type ((2 &lt;&lt; 3) | 2); each element is
    /// written with its own tag and length prefix.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBPetRankInfo> _repeated_figthRanks_codec
        = Google.Protobuf.FieldCodec.ForMessage(18, global::ProtoVO.PBPetRankInfo.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> figthRanks_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo>();

    public bool FigthRanksFlag_;

    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> FigthRanks
    {
      get
      {
        // Any access through this getter sets the flag, including reads that only inspect the
        // list.
        FigthRanksFlag_ = true;
        return figthRanks_;
      }
    }

    /// <summary>
    /// Tag 26 is field 3 ((3 &lt;&lt; 3) | 2); the other list codecs follow the same rule, up to 58
    /// for field 7.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBPetRankInfo> _repeated_hpRanks_codec
        = Google.Protobuf.FieldCodec.ForMessage(26, global::ProtoVO.PBPetRankInfo.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> hpRanks_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo>();

    public bool HpRanksFlag_;

    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> HpRanks
    {
      get
      {
        HpRanksFlag_ = true;
        return hpRanks_;
      }
    }

    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBPetRankInfo> _repeated_attackRanks_codec
        = Google.Protobuf.FieldCodec.ForMessage(34, global::ProtoVO.PBPetRankInfo.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> attackRanks_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo>();

    public bool AttackRanksFlag_;

    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> AttackRanks
    {
      get
      {
        AttackRanksFlag_ = true;
        return attackRanks_;
      }
    }

    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBPetRankInfo> _repeated_defRanks_codec
        = Google.Protobuf.FieldCodec.ForMessage(42, global::ProtoVO.PBPetRankInfo.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> defRanks_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo>();

    public bool DefRanksFlag_;

    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> DefRanks
    {
      get
      {
        DefRanksFlag_ = true;
        return defRanks_;
      }
    }

    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBPetRankInfo> _repeated_quickRanks_codec
        = Google.Protobuf.FieldCodec.ForMessage(50, global::ProtoVO.PBPetRankInfo.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> quickRanks_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo>();

    public bool QuickRanksFlag_;

    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> QuickRanks
    {
      get
      {
        QuickRanksFlag_ = true;
        return quickRanks_;
      }
    }

    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBPetRankInfo> _repeated_skillRanks_codec
        = Google.Protobuf.FieldCodec.ForMessage(58, global::ProtoVO.PBPetRankInfo.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> skillRanks_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo>();

    public bool SkillRanksFlag_;

    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBPetRankInfo> SkillRanks
    {
      get
      {
        SkillRanksFlag_ = true;
        return skillRanks_;
      }
    }

    /// <summary>
    /// Fields go out in ascending field-number order; a list that is flagged but empty contributes
    /// nothing.
    /// </summary>
    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
      if(ConfigIdFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if(FigthRanksFlag_)
      {
        figthRanks_.WriteTo(output, _repeated_figthRanks_codec);
      }
      if(HpRanksFlag_)
      {
        hpRanks_.WriteTo(output, _repeated_hpRanks_codec);
      }
      if(AttackRanksFlag_)
      {
        attackRanks_.WriteTo(output, _repeated_attackRanks_codec);
      }
      if(DefRanksFlag_)
      {
        defRanks_.WriteTo(output, _repeated_defRanks_codec);
      }
      if(QuickRanksFlag_)
      {
        quickRanks_.WriteTo(output, _repeated_quickRanks_codec);
      }
      if(SkillRanksFlag_)
      {
        skillRanks_.WriteTo(output, _repeated_skillRanks_codec);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if(ConfigIdFlag_)
      {
        // Tag 8 fits in one byte, so one is added to the varint length; a negative ConfigId takes
        // 10 varint bytes, 11 in total.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if(FigthRanksFlag_)
      {
        // The repeated size includes each element's tag byte and length prefix, matching what
        // figthRanks_.WriteTo emits.
        size += figthRanks_.CalculateSize(_repeated_figthRanks_codec);
      }
      if(HpRanksFlag_)
      {
        size += hpRanks_.CalculateSize(_repeated_hpRanks_codec);
      }
      if(AttackRanksFlag_)
      {
        size += attackRanks_.CalculateSize(_repeated_attackRanks_codec);
      }
      if(DefRanksFlag_)
      {
        size += defRanks_.CalculateSize(_repeated_defRanks_codec);
      }
      if(QuickRanksFlag_)
      {
        size += quickRanks_.CalculateSize(_repeated_quickRanks_codec);
      }
      if(SkillRanksFlag_)
      {
        size += skillRanks_.CalculateSize(_repeated_skillRanks_codec);
      }
      // Must stay in step with WriteTo: every flag checked there is checked here, with the same
      // codec.
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a field that appears several
      // times is applied each time it appears.
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          // Although listed first, default only catches tags that have no case of their own;
          // SkipLastField passes over such a field instead of stopping the parse.
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            // Goes through the setter so ConfigIdFlag_ is set; if field 1 appears more than once,
            // the last value is kept.
            ConfigId = input.ReadInt32();
            break;
          }
          case 18:
          {
            // AddEntriesFrom reads this one occurrence and appends it, so entries split across the
            // stream end up in one list in arrival order.
            FigthRanksFlag_ = true;
            figthRanks_.AddEntriesFrom(input, _repeated_figthRanks_codec);
            break;
          }
          case 26:
          {
            HpRanksFlag_ = true;
            hpRanks_.AddEntriesFrom(input, _repeated_hpRanks_codec);
            break;
          }
          case 34:
          {
            AttackRanksFlag_ = true;
            attackRanks_.AddEntriesFrom(input, _repeated_attackRanks_codec);
            break;
          }
          case 42:
          {
            DefRanksFlag_ = true;
            defRanks_.AddEntriesFrom(input, _repeated_defRanks_codec);
            break;
          }
          case 50:
          {
            QuickRanksFlag_ = true;
            quickRanks_.AddEntriesFrom(input, _repeated_quickRanks_codec);
            break;
          }
          case 58:
          {
            SkillRanksFlag_ = true;
            skillRanks_.AddEntriesFrom(input, _repeated_skillRanks_codec);
            break;
          }
        }
      }
    }
  }

}
