/*
 * Protocol Buffers message classes for two features: allocating, bidding on and auctioning
 * elite-monster drops, and a guardian panel built from nested component, mystery and stage
 * records. Every field has a public presence flag. Property setters and MergeFrom set the flag,
 * and WriteTo and CalculateSize include a field only when its flag is true. This means an
 * explicitly set zero is still sent, which differs from the usual proto3 rule of skipping default
 * values. Lists are marked present as soon as their getter is read, and MergeFrom appends to them,
 * while scalar fields keep the last value read.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO
{
    /// <summary>
    /// Request with no fields: it serializes to zero bytes, and its meaning comes only from which
    /// message type the receiver expects.
    /// </summary>
    public sealed class ReqFamilyEliteMonsterAuctionDropAllocatePanel : pb::IMessage
    {
      public static pb::MessageParser<ReqFamilyEliteMonsterAuctionDropAllocatePanel> Parser { get { return _parser; } }
      /// <summary>
      /// WriteTo writes nothing and CalculateSize returns 0, so the two stay consistent; if a field
      /// is ever added, both must change together.
      /// </summary>
      public void WriteTo(pb::CodedOutputStream output) { }

      public int CalculateSize() { int size = 0; return size; }

      public void MergeFrom(pb::CodedInputStream input)
        {
          uint tag;
          // ReadTag returns 0 at end of input. Every field is skipped here, so bytes from a sender
          // that knows more fields are consumed without error and ignored.
          while ((tag = input.ReadTag()) != 0) {
            input.SkipLastField();
          }
        }

      #region Static
      private static readonly pb::MessageParser<ReqFamilyEliteMonsterAuctionDropAllocatePanel> _parser = new pb::MessageParser<ReqFamilyEliteMonsterAuctionDropAllocatePanel>(() => new ReqFamilyEliteMonsterAuctionDropAllocatePanel());
  #endregion

    }
    /// <summary>
    /// Reply holding a list of drops (field 1) and two int fields, EndTime (field 2) and NextOp
    /// (field 3).
    /// </summary>
    public sealed class AckFamilyEliteMonsterAuctionDropAllocatePanel : pb::IMessage
    {
      private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterAuctionDrop> drops_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterAuctionDrop>();
      /// <summary>
      /// Presence flag for Drops. It is set by the Drops getter and by MergeFrom, and the setter is
      /// the only path besides clearing it by hand.
      /// </summary>
      public bool DropsFlag_;
      
      public static pb::MessageParser<AckFamilyEliteMonsterAuctionDropAllocatePanel> Parser { get { return _parser; } }
      public pbc::RepeatedField<global::ProtoVO.PBFamilyEliteMonsterAuctionDrop> Drops
      {
        // Reading Drops marks the list present even if the caller only inspects it. An empty list
        // still adds zero bytes, because the repeated codec writes one record per element.
        get { DropsFlag_ = true;  return drops_; }
      }

      /// <summary>
      /// The setter sets this flag even for 0, so EndTime = 0 is still written. Setting the flag
      /// back to false drops the field from output but leaves endTime_ unchanged.
      /// </summary>
      public bool EndTimeFlag_;
      private int endTime_;
      public int EndTime
      {
        get { return endTime_; }
        set
        {
          endTime_ = value;
          EndTimeFlag_ = true;
        }
      }
      public bool NextOpFlag_;
      private int nextOp_;
      public int NextOp
      {
        get { return nextOp_; }
        set
        {
          nextOp_ = value;
          NextOpFlag_ = true;
        }
      }

      /// <summary>
      /// Fields are written in field-number order: 1, then 2, then 3. CalculateSize must total
      /// exactly the bytes written here.
      /// </summary>
      public void WriteTo(pb::CodedOutputStream output)
      {
        if (DropsFlag_) {
          // Each drop becomes its own tag-10 record, a length prefix followed by the nested
          // message, produced by _repeated_drops_codec.
          drops_.WriteTo(output, _repeated_drops_codec);
        }
        if (EndTimeFlag_)
        {
          // Raw tag 16 is field 2 shifted left by 3 with wire type 0 (varint), since 2 << 3 | 0 =
          // 16. The same rule gives 24 for field 3.
          output.WriteRawTag(16);
          output.WriteInt32(EndTime);
        }
        if (NextOpFlag_)
        {
          output.WriteRawTag(24);
          output.WriteInt32(NextOp);
        }
      }

      /// <summary>
      /// Each scalar costs 1 tag byte, because every tag here is below 128, plus its varint length.
      /// For example, EndTime = 300 takes 2 varint bytes, so 3 in total. A negative int32 is
      /// sign-extended to 10 bytes, so 11 in total.
      /// </summary>
      public int CalculateSize()
      {
        int size = 0;
        if (DropsFlag_)
        {
          size += drops_.CalculateSize(_repeated_drops_codec);
        }
        if (EndTimeFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(EndTime);
        }
        if (NextOpFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(NextOp);
        }
        return size;
      }

      /// <summary>
      /// Merges into this instance rather than replacing it. Scalars keep the last value seen, and
      /// list entries accumulate.
      /// </summary>
      public void MergeFrom(pb::CodedInputStream input)
      {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
          switch (tag)
          {
            // Tag 10 is field 1 with wire type 2 (length-delimited), so 1 << 3 | 2 = 10.
            case 10:
              {
                // AddEntriesFrom appends. Parsing two payloads into the same instance leaves the
                // drops from both in the list.
                drops_.AddEntriesFrom(input, _repeated_drops_codec);
                DropsFlag_ = true;
                break;
              }
            case 16:
              {
                EndTime = input.ReadInt32();
                EndTimeFlag_ = true;
                break;
              }
            case 24:
              {
                NextOp = input.ReadInt32();
                NextOpFlag_ = true;
                break;
              }
            // Unknown tags, including a known field number arriving with a different wire type,
            // are skipped and not stored.
            default:
              input.SkipLastField();
              break;
          }
        }
      }

      #region Static
      private static readonly pb::MessageParser<AckFamilyEliteMonsterAuctionDropAllocatePanel> _parser = new pb::MessageParser<AckFamilyEliteMonsterAuctionDropAllocatePanel>(() => new AckFamilyEliteMonsterAuctionDropAllocatePanel());
      /// <summary>
      /// The codec tag 10 must match both the case label in MergeFrom and what WriteTo emits.
      /// Renumbering field 1 means changing all three.
      /// </summary>
      private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyEliteMonsterAuctionDrop> _repeated_drops_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBFamilyEliteMonsterAuctionDrop.Parser);
#endregion

    }
    /// <summary>
    /// Request carrying two int fields: DropIndex (field 1, tag 8) and ToPool (field 2, tag 16).
    /// </summary>
    public sealed class ReqFamilyEliteMonsterAuctionDropAllocate : pb::IMessage
    {
      /// <summary>
      /// Set by the DropIndex setter. Only while it is true does DropIndex reach the wire, so a
      /// value of 0 must be assigned through the setter to be sent.
      /// </summary>
      public bool DropIndexFlag_;
      private int dropIndex_;
      public int DropIndex
      {
        get { return dropIndex_; }
        set
        {
          dropIndex_ = value;
          DropIndexFlag_ = true;
        }
      }
      public bool ToPoolFlag_;
      private int toPool_;
      public int ToPool
      {
        get { return toPool_; }
        set
        {
          toPool_ = value;
          ToPoolFlag_ = true;
        }
      }

      public static pb::MessageParser<ReqFamilyEliteMonsterAuctionDropAllocate> Parser { get { return _parser; } }
      /// <summary>
      /// Writes DropIndex and then ToPool, each as a one-byte tag followed by a varint.
      /// </summary>
      public void WriteTo(pb::CodedOutputStream output)
      {
        if (DropIndexFlag_)
        {
          output.WriteRawTag(8);
          output.WriteInt32(DropIndex);
        }
        if (ToPoolFlag_)
        {
          output.WriteRawTag(16);
          output.WriteInt32(ToPool);
        }
      }

      /// <summary>
      /// Example: DropIndex = 5 and ToPool = 1 give (1 + 1) + (1 + 1) = 4 bytes. With neither flag
      /// set the size is 0.
      /// </summary>
      public int CalculateSize()
      {
        int size = 0;
        if (DropIndexFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(DropIndex);
        }
        if (ToPoolFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ToPool);
        }
        return size;
      }

      /// <summary>
      /// Reads tags until end of input. A repeated tag 8 or 16 overwrites the earlier value, and
      /// other tags are skipped.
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
                DropIndex = input.ReadInt32();
                DropIndexFlag_ = true;
                break;
              }
            case 16:
              {
                ToPool = input.ReadInt32();
                ToPoolFlag_ = true;
                break;
              }
            default:
              input.SkipLastField();
              break;
          }
        }
      }

      #region Static
      private static readonly pb::MessageParser<ReqFamilyEliteMonsterAuctionDropAllocate> _parser = new pb::MessageParser<ReqFamilyEliteMonsterAuctionDropAllocate>(() => new ReqFamilyEliteMonsterAuctionDropAllocate());
  #endregion

    }
    /// <summary>
    /// Fieldless request, identical on the wire to every other fieldless message here: an empty
    /// payload.
    /// </summary>
    public sealed class ReqFamilyEliteMonsterAuctionDropAllocateConfirm : pb::IMessage
    {
      public static pb::MessageParser<ReqFamilyEliteMonsterAuctionDropAllocateConfirm> Parser { get { return _parser; } }
      public void WriteTo(pb::CodedOutputStream output) { }

      public int CalculateSize() { int size = 0; return size; }

      public void MergeFrom(pb::CodedInputStream input)
        {
          uint tag;
          // Skips every incoming field, so any payload parses into the same empty instance.
          while ((tag = input.ReadTag()) != 0) {
            input.SkipLastField();
          }
        }

      #region Static
      private static readonly pb::MessageParser<ReqFamilyEliteMonsterAuctionDropAllocateConfirm> _parser = new pb::MessageParser<ReqFamilyEliteMonsterAuctionDropAllocateConfirm>(() => new ReqFamilyEliteMonsterAuctionDropAllocateConfirm());
  #endregion

    }
    /// <summary>
    /// Request with DropIndex (field 1) and Bid (field 2). Its wire layout is byte-for-byte the
    /// same as ReqFamilyEliteMonsterAuctioningDropBid, so only the message type tells them apart.
    /// </summary>
    public sealed class ReqFamilyEliteMonsterBiddingDropBid : pb::IMessage
    {
      public bool DropIndexFlag_;
      private int dropIndex_;
      public int DropIndex
      {
        get { return dropIndex_; }
        set
        {
          dropIndex_ = value;
          DropIndexFlag_ = true;
        }
      }
      /// <summary>
      /// Presence flag for Bid. It is true after the setter runs or after MergeFrom reads tag 16.
      /// </summary>
      public bool BidFlag_;
      private int bid_;
      public int Bid
      {
        get { return bid_; }
        set
        {
          bid_ = value;
          BidFlag_ = true;
        }
      }

      public static pb::MessageParser<ReqFamilyEliteMonsterBiddingDropBid> Parser { get { return _parser; } }
      /// <summary>
      /// Writes tag 8 with DropIndex, then tag 16 with Bid, each only if its flag is set.
      /// </summary>
      public void WriteTo(pb::CodedOutputStream output)
      {
        if (DropIndexFlag_)
        {
          output.WriteRawTag(8);
          output.WriteInt32(DropIndex);
        }
        if (BidFlag_)
        {
          output.WriteRawTag(16);
          output.WriteInt32(Bid);
        }
      }

      /// <summary>
      /// Example: Bid = 1000 takes 2 varint bytes, so it costs 3 bytes including the tag.
      /// </summary>
      public int CalculateSize()
      {
        int size = 0;
        if (DropIndexFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(DropIndex);
        }
        if (BidFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bid);
        }
        return size;
      }

      /// <summary>
      /// Tag 8 fills DropIndex and tag 16 fills Bid; later occurrences win, and other tags are
      /// skipped.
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
                DropIndex = input.ReadInt32();
                DropIndexFlag_ = true;
                break;
              }
            case 16:
              {
                Bid = input.ReadInt32();
                BidFlag_ = true;
                break;
              }
            default:
              input.SkipLastField();
              break;
          }
        }
      }

      #region Static
      private static readonly pb::MessageParser<ReqFamilyEliteMonsterBiddingDropBid> _parser = new pb::MessageParser<ReqFamilyEliteMonsterBiddingDropBid>(() => new ReqFamilyEliteMonsterBiddingDropBid());
  #endregion

    }
    /// <summary>
    /// Request with DropIndex (field 1) and Bid (field 2), encoded exactly like
    /// ReqFamilyEliteMonsterBiddingDropBid.
    /// </summary>
    public sealed class ReqFamilyEliteMonsterAuctioningDropBid : pb::IMessage
    {
      public bool DropIndexFlag_;
      private int dropIndex_;
      public int DropIndex
      {
        get { return dropIndex_; }
        set
        {
          dropIndex_ = value;
          DropIndexFlag_ = true;
        }
      }
      public bool BidFlag_;
      private int bid_;
      public int Bid
      {
        get { return bid_; }
        set
        {
          bid_ = value;
          BidFlag_ = true;
        }
      }

      public static pb::MessageParser<ReqFamilyEliteMonsterAuctioningDropBid> Parser { get { return _parser; } }
      /// <summary>
      /// Emits only the fields whose flags are true, in field order.
      /// </summary>
      public void WriteTo(pb::CodedOutputStream output)
      {
        if (DropIndexFlag_)
        {
          output.WriteRawTag(8);
          output.WriteInt32(DropIndex);
        }
        if (BidFlag_)
        {
          output.WriteRawTag(16);
          output.WriteInt32(Bid);
        }
      }

      /// <summary>
      /// Must remain the exact byte count of WriteTo: 1 tag byte plus the varint size for each
      /// present field.
      /// </summary>
      public int CalculateSize()
      {
        int size = 0;
        if (DropIndexFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(DropIndex);
        }
        if (BidFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bid);
        }
        return size;
      }

      /// <summary>
      /// Same decoding as the bidding request: tags 8 and 16 are kept, and every other tag is
      /// skipped.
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
                DropIndex = input.ReadInt32();
                DropIndexFlag_ = true;
                break;
              }
            case 16:
              {
                Bid = input.ReadInt32();
                BidFlag_ = true;
                break;
              }
            default:
              input.SkipLastField();
              break;
          }
        }
      }

      #region Static
      private static readonly pb::MessageParser<ReqFamilyEliteMonsterAuctioningDropBid> _parser = new pb::MessageParser<ReqFamilyEliteMonsterAuctioningDropBid>(() => new ReqFamilyEliteMonsterAuctioningDropBid());
  #endregion

    }
    /// <summary>
    /// Reply carrying one nested PBFamilyEliteMonsterAuctionDrop as field 1 (tag 10).
    /// </summary>
    public sealed class AckFamilyEliteMonsterAuctioningDropBid : pb::IMessage
    {
      public bool CurrAuctioningDropFlag_;
      private global::ProtoVO.PBFamilyEliteMonsterAuctionDrop currAuctioningDrop_;
      public global::ProtoVO.PBFamilyEliteMonsterAuctionDrop CurrAuctioningDrop
      {
        get { return currAuctioningDrop_; }
        set
        {
          // Stores the reference it is given, so later changes to that object appear in what this
          // message writes.
          currAuctioningDrop_ = value;
          CurrAuctioningDropFlag_ = true;
        }
      }

      public static pb::MessageParser<AckFamilyEliteMonsterAuctioningDropBid> Parser { get { return _parser; } }
      public void WriteTo(pb::CodedOutputStream output)
      {
        if (CurrAuctioningDropFlag_)
        {
          output.WriteRawTag(10);
          // WriteMessage writes the nested message's length as a varint and then its bytes.
          output.WriteMessage(CurrAuctioningDrop);
        }
      }

      public int CalculateSize()
      {
        int size = 0;
        if (CurrAuctioningDropFlag_)
        {
          // ComputeMessageSize already includes the length prefix, so only the tag byte is added
          // here.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrAuctioningDrop);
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
            case 10:
              {
                // An existing nested instance is reused, and ReadMessage merges into it. Fields
                // from an earlier payload survive unless the new bytes overwrite them, and a fresh
                // object is created only when none exists.
                if (currAuctioningDrop_ == null)
                {
                  currAuctioningDrop_ = new global::ProtoVO.PBFamilyEliteMonsterAuctionDrop();
                }
                input.ReadMessage(currAuctioningDrop_);
                CurrAuctioningDropFlag_ = true;
                break;
              }
            default:
              input.SkipLastField();
              break;
          }
        }
      }

      #region Static
      private static readonly pb::MessageParser<AckFamilyEliteMonsterAuctioningDropBid> _parser = new pb::MessageParser<AckFamilyEliteMonsterAuctioningDropBid>(() => new AckFamilyEliteMonsterAuctioningDropBid());
  #endregion

    }
    /// <summary>
    /// Notification with four int fields: DropIndex (1), PriorState (2), CurrState (3) and Result
    /// (4).
    /// </summary>
    public sealed class AckFamilyEliteMonsterAuctioningDropStateChange : pb::IMessage
    {
      public bool DropIndexFlag_;
      private int dropIndex_;
      public int DropIndex
      {
        get { return dropIndex_; }
        set
        {
          dropIndex_ = value;
          DropIndexFlag_ = true;
        }
      }
      /// <summary>
      /// Presence flag for PriorState. As with the other flags, it lets a state of 0 be sent
      /// explicitly.
      /// </summary>
      public bool PriorStateFlag_;
      private int priorState_;
      public int PriorState
      {
        get { return priorState_; }
        set
        {
          priorState_ = value;
          PriorStateFlag_ = true;
        }
      }
      public bool CurrStateFlag_;
      private int currState_;
      public int CurrState
      {
        get { return currState_; }
        set
        {
          currState_ = value;
          CurrStateFlag_ = true;
        }
      }
      public bool ResultFlag_;
      private int result_;
      public int Result
      {
        get { return result_; }
        set
        {
          result_ = value;
          ResultFlag_ = true;
        }
      }

      public static pb::MessageParser<AckFamilyEliteMonsterAuctioningDropStateChange> Parser { get { return _parser; } }
      /// <summary>
      /// Writes the four fields in ascending field order with tags 8, 16, 24 and 32.
      /// </summary>
      public void WriteTo(pb::CodedOutputStream output)
      {
        if (DropIndexFlag_)
        {
          output.WriteRawTag(8);
          output.WriteInt32(DropIndex);
        }
        if (PriorStateFlag_)
        {
          output.WriteRawTag(16);
          output.WriteInt32(PriorState);
        }
        if (CurrStateFlag_)
        {
          output.WriteRawTag(24);
          output.WriteInt32(CurrState);
        }
        if (ResultFlag_)
        {
          // Tag 32 is field 4 with wire type 0, since 4 << 3 = 32.
          output.WriteRawTag(32);
          output.WriteInt32(Result);
        }
      }

      /// <summary>
      /// Example: all four flags set with values 2, 1, 3 and 0 gives 4 × (1 + 1) = 8 bytes.
      /// </summary>
      public int CalculateSize()
      {
        int size = 0;
        if (DropIndexFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(DropIndex);
        }
        if (PriorStateFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(PriorState);
        }
        if (CurrStateFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrState);
        }
        if (ResultFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Result);
        }
        return size;
      }

      /// <summary>
      /// Each recognized tag sets its property, which also sets that property's flag; unrecognized
      /// tags are skipped.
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
                DropIndex = input.ReadInt32();
                DropIndexFlag_ = true;
                break;
              }
            case 16:
              {
                PriorState = input.ReadInt32();
                PriorStateFlag_ = true;
                break;
              }
            case 24:
              {
                CurrState = input.ReadInt32();
                CurrStateFlag_ = true;
                break;
              }
            case 32:
              {
                Result = input.ReadInt32();
                ResultFlag_ = true;
                break;
              }
            default:
              input.SkipLastField();
              break;
          }
        }
      }

      #region Static
      private static readonly pb::MessageParser<AckFamilyEliteMonsterAuctioningDropStateChange> _parser = new pb::MessageParser<AckFamilyEliteMonsterAuctioningDropStateChange>(() => new AckFamilyEliteMonsterAuctioningDropStateChange());
  #endregion

    }
    /// <summary>
    /// Message with a string Content (field 1, tag 10) and an int Time (field 2, tag 16).
    /// </summary>
    public sealed class AckFamilyEliteMonsterAuctionNpcTalk : pb::IMessage
    {
      public bool ContentFlag_;
      /// <summary>
      /// Starts as an empty string, so the Content getter never returns null even before anything
      /// is assigned.
      /// </summary>
      private string content_ = "";
      public string Content
      {
        get { return content_; }
        set
        {
          // CheckNotNull throws ArgumentNullException for null, which keeps content_ non-null.
          // Assigning an empty string still sets the flag, so the field is written with zero
          // length.
          content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          ContentFlag_ = true;
        }
      }
      public bool TimeFlag_;
      private int time_;
      public int Time
      {
        get { return time_; }
        set
        {
          time_ = value;
          TimeFlag_ = true;
        }
      }

      public static pb::MessageParser<AckFamilyEliteMonsterAuctionNpcTalk> Parser { get { return _parser; } }
      public void WriteTo(pb::CodedOutputStream output)
      {
        if (ContentFlag_)
        {
          output.WriteRawTag(10);
          // WriteString writes the UTF-8 byte length as a varint and then the bytes.
          output.WriteString(Content);
        }
        if (TimeFlag_)
        {
          output.WriteRawTag(16);
          output.WriteInt32(Time);
        }
      }

      public int CalculateSize()
      {
        int size = 0;
        if (ContentFlag_)
        {
          // ComputeStringSize covers the length prefix and the UTF-8 bytes. For example, "hi" is 1
          // + 2 = 3, so 4 with the tag; a character outside ASCII counts as more than one byte.
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
        }
        if (TimeFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Time);
        }
        return size;
      }

      /// <summary>
      /// Tag 10 is read as a length-delimited UTF-8 string and tag 16 as a varint; other tags are
      /// skipped.
      /// </summary>
      public void MergeFrom(pb::CodedInputStream input)
      {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
          switch (tag)
          {
            case 10:
              {
                Content = input.ReadString();
                ContentFlag_ = true;
                break;
              }
            case 16:
              {
                Time = input.ReadInt32();
                TimeFlag_ = true;
                break;
              }
            default:
              input.SkipLastField();
              break;
          }
        }
      }

      #region Static
      private static readonly pb::MessageParser<AckFamilyEliteMonsterAuctionNpcTalk> _parser = new pb::MessageParser<AckFamilyEliteMonsterAuctionNpcTalk>(() => new AckFamilyEliteMonsterAuctionNpcTalk());
  #endregion

    }
    /// <summary>
    /// Fieldless request: it serializes to nothing and ignores every field it reads.
    /// </summary>
    public sealed class ReqFamilyGuardianPanel : pb::IMessage
    {
      public static pb::MessageParser<ReqFamilyGuardianPanel> Parser { get { return _parser; } }
      public void WriteTo(pb::CodedOutputStream output) { }

      public int CalculateSize() { int size = 0; return size; }

      public void MergeFrom(pb::CodedInputStream input)
        {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            input.SkipLastField();
          }
        }

      #region Static
      private static readonly pb::MessageParser<ReqFamilyGuardianPanel> _parser = new pb::MessageParser<ReqFamilyGuardianPanel>(() => new ReqFamilyGuardianPanel());
  #endregion

    }
    /// <summary>
    /// Reply holding the guardian component list as field 1. Each component nests mysteries, and
    /// each mystery nests stages.
    /// </summary>
    public sealed class AckFamilyGuardianPanel : pb::IMessage
    {
      private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyGuardianComponent> components_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyGuardianComponent>();
      public bool ComponentsFlag_;
      
      public static pb::MessageParser<AckFamilyGuardianPanel> Parser { get { return _parser; } }
      public pbc::RepeatedField<global::ProtoVO.PBFamilyGuardianComponent> Components
      {
        // As with Drops, reading Components marks it present. The list itself never changes
        // identity, because components_ is readonly.
        get { ComponentsFlag_ = true;  return components_; }
      }

      public void WriteTo(pb::CodedOutputStream output)
      {
        // Each component is written as its own tag-10 record by _repeated_components_codec.
        if (ComponentsFlag_) {
          components_.WriteTo(output, _repeated_components_codec);
        }
      }

      public int CalculateSize()
      {
        int size = 0;
        if (ComponentsFlag_)
        {
          size += components_.CalculateSize(_repeated_components_codec);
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
            case 10:
              {
                // Appends the parsed components, so merging two payloads concatenates their lists.
                components_.AddEntriesFrom(input, _repeated_components_codec);
                ComponentsFlag_ = true;
                break;
              }
            default:
              input.SkipLastField();
              break;
          }
        }
      }

      #region Static
      private static readonly pb::MessageParser<AckFamilyGuardianPanel> _parser = new pb::MessageParser<AckFamilyGuardianPanel>(() => new AckFamilyGuardianPanel());
      /// <summary>
      /// Codec tag 10 matches the case label in MergeFrom; both must change together if the field
      /// number changes.
      /// </summary>
      private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyGuardianComponent> _repeated_components_codec = pb::FieldCodec.ForMessage(10, global::ProtoVO.PBFamilyGuardianComponent.Parser);
#endregion

    }
    /// <summary>
    /// One guardian component: ConfigId (field 1), Level (field 2) and a mysteries list (field 3,
    /// tag 26).
    /// </summary>
    public sealed class PBFamilyGuardianComponent : pb::IMessage
    {
      private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyGuardianMystery> mysteries_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyGuardianMystery>();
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
      public bool LevelFlag_;
      private int level_;
      public int Level
      {
        get { return level_; }
        set
        {
          level_ = value;
          LevelFlag_ = true;
        }
      }
      /// <summary>
      /// Set by the Mysteries getter or by MergeFrom. Until then the list is left out of both
      /// WriteTo and CalculateSize.
      /// </summary>
      public bool MysteriesFlag_;
      
      public static pb::MessageParser<PBFamilyGuardianComponent> Parser { get { return _parser; } }
      public pbc::RepeatedField<global::ProtoVO.PBFamilyGuardianMystery> Mysteries
      {
        get { MysteriesFlag_ = true;  return mysteries_; }
      }

      public void WriteTo(pb::CodedOutputStream output)
      {
        // Scalars are written before the list, following field numbers 1, 2 and 3.
        if (ConfigIdFlag_)
        {
          output.WriteRawTag(8);
          output.WriteInt32(ConfigId);
        }
        if (LevelFlag_)
        {
          output.WriteRawTag(16);
          output.WriteInt32(Level);
        }
        if (MysteriesFlag_) {
          mysteries_.WriteTo(output, _repeated_mysteries_codec);
        }
      }

      public int CalculateSize()
      {
        int size = 0;
        if (ConfigIdFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
        }
        if (LevelFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
        }
        // Sums, for each mystery, the tag byte, the length prefix and the nested message size.
        if (MysteriesFlag_)
        {
          size += mysteries_.CalculateSize(_repeated_mysteries_codec);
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
                ConfigId = input.ReadInt32();
                ConfigIdFlag_ = true;
                break;
              }
            case 16:
              {
                Level = input.ReadInt32();
                LevelFlag_ = true;
                break;
              }
            // Tag 26 is field 3 with wire type 2, since 3 << 3 | 2 = 26.
            case 26:
              {
                // Appends one mystery per record. The nested parser handles each mystery's own
                // stages list.
                mysteries_.AddEntriesFrom(input, _repeated_mysteries_codec);
                MysteriesFlag_ = true;
                break;
              }
            default:
              input.SkipLastField();
              break;
          }
        }
      }

      #region Static
      private static readonly pb::MessageParser<PBFamilyGuardianComponent> _parser = new pb::MessageParser<PBFamilyGuardianComponent>(() => new PBFamilyGuardianComponent());
      /// <summary>
      /// Field number 3 with length-delimited encoding; it must agree with case 26 in MergeFrom.
      /// </summary>
      private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyGuardianMystery> _repeated_mysteries_codec = pb::FieldCodec.ForMessage(26, global::ProtoVO.PBFamilyGuardianMystery.Parser);
#endregion

    }
    /// <summary>
    /// One mystery: AttrId (field 1, tag 8) and a list of PBFamilyGuardianMysteryStage (field 2,
    /// tag 18).
    /// </summary>
    public sealed class PBFamilyGuardianMystery : pb::IMessage
    {
      private readonly pbc::RepeatedField<global::ProtoVO.PBFamilyGuardianMysteryStage> stages_ = new pbc::RepeatedField<global::ProtoVO.PBFamilyGuardianMysteryStage>();
      public bool AttrIdFlag_;
      private int attrId_;
      public int AttrId
      {
        get { return attrId_; }
        set
        {
          attrId_ = value;
          AttrIdFlag_ = true;
        }
      }
      /// <summary>
      /// Presence flag for Stages; even a read-only access through the getter sets it.
      /// </summary>
      public bool StagesFlag_;
      
      public static pb::MessageParser<PBFamilyGuardianMystery> Parser { get { return _parser; } }
      public pbc::RepeatedField<global::ProtoVO.PBFamilyGuardianMysteryStage> Stages
      {
        get { StagesFlag_ = true;  return stages_; }
      }

      /// <summary>
      /// AttrId is written first, then every stage as a separate tag-18 record.
      /// </summary>
      public void WriteTo(pb::CodedOutputStream output)
      {
        if (AttrIdFlag_)
        {
          output.WriteRawTag(8);
          output.WriteInt32(AttrId);
        }
        if (StagesFlag_) {
          stages_.WriteTo(output, _repeated_stages_codec);
        }
      }

      /// <summary>
      /// Example: AttrId = 7 costs 2 bytes. Each stage adds 1 tag byte, its length prefix and its
      /// body.
      /// </summary>
      public int CalculateSize()
      {
        int size = 0;
        if (AttrIdFlag_)
        {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(AttrId);
        }
        if (StagesFlag_)
        {
          size += stages_.CalculateSize(_repeated_stages_codec);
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
                AttrId = input.ReadInt32();
                AttrIdFlag_ = true;
                break;
              }
            // Tag 18 is field 2 with wire type 2, since 2 << 3 | 2 = 18.
            case 18:
              {
                // Appends the stages. Re-merging the same bytes into this instance duplicates
                // them.
                stages_.AddEntriesFrom(input, _repeated_stages_codec);
                StagesFlag_ = true;
                break;
              }
            default:
              input.SkipLastField();
              break;
          }
        }
      }

      #region Static
      private static readonly pb::MessageParser<PBFamilyGuardianMystery> _parser = new pb::MessageParser<PBFamilyGuardianMystery>(() => new PBFamilyGuardianMystery());
      /// <summary>
      /// The stage codec uses tag 18 and PBFamilyGuardianMysteryStage.Parser; the tag must match
      /// the case label in MergeFrom.
      /// </summary>
      private static readonly pb::FieldCodec<global::ProtoVO.PBFamilyGuardianMysteryStage> _repeated_stages_codec = pb::FieldCodec.ForMessage(18, global::ProtoVO.PBFamilyGuardianMysteryStage.Parser);
#endregion

    }
}
