/*
 * Describes one auction lot as protobuf fields 1 to 8: an auction id, an item id and count, the
 * current bidder id, the current bid, a state code, a long time value and a list of bid records.
 * Scalar fields set their flag in the setter, while the records list is flagged on any access to
 * its getter. WriteTo emits fields in ascending field number, and CalculateSize repeats the same
 * checks so the two agree byte for byte.
 */
using scg = global::System.Collections.Generic;
using pbc = global::Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ProtoVO {

  public sealed class PBFamilyBossAuctionItme : pb::IMessage {
    private readonly pbc::RepeatedField<PBFamilyBossRecords> records_ = new pbc::RepeatedField<PBFamilyBossRecords>();
    private static readonly pb::MessageParser<PBFamilyBossAuctionItme> _parser = new pb::MessageParser<PBFamilyBossAuctionItme>(() => new PBFamilyBossAuctionItme());
    /// <summary>
    /// Tag 66 is field 8, length-delimited (8 &lt;&lt; 3 | 2); each record is written as its own
    /// tagged, length-prefixed element.
    /// </summary>
    private static readonly pb::FieldCodec<PBFamilyBossRecords> _repeated_records_codec
        = pb::FieldCodec.ForMessage(66, PBFamilyBossRecords.Parser);

    /// <summary>
    /// Field IdFlag_
    /// </summary>
    public bool IdFlag_;
    private int id_;
    /// <summary>
    ///  拍卖ID
    /// </summary>
    public int Id {
      get { return id_; }
      // Assigning any value, zero included, marks the field present, and the flag stays true
      // afterwards unless the public bool is reset by hand.
      set {
        id_ = value;
        IdFlag_ = true;
      }
    }

    /// <summary>
    /// Field ItemIdFlag_
    /// </summary>
    public bool ItemIdFlag_;
    private int itemId_;
    /// <summary>
    ///  道具ID
    /// </summary>
    public int ItemId {
      get { return itemId_; }
      set {
        itemId_ = value;
        ItemIdFlag_ = true;
      }
    }

    /// <summary>
    /// Field ItemNumFlag_
    /// </summary>
    public bool ItemNumFlag_;
    private int itemNum_;
    /// <summary>
    ///  道具数量
    /// </summary>
    public int ItemNum {
      get { return itemNum_; }
      set {
        itemNum_ = value;
        ItemNumFlag_ = true;
      }
    }

    /// <summary>
    /// Field BidderIdFlag_
    /// </summary>
    public bool BidderIdFlag_;
    private int bidderId_;
    /// <summary>
    ///  当前竞拍者ID
    /// </summary>
    public int BidderId {
      get { return bidderId_; }
      set {
        bidderId_ = value;
        BidderIdFlag_ = true;
      }
    }

    /// <summary>
    /// Field BiddingFlag_
    /// </summary>
    public bool BiddingFlag_;
    private int bidding_;
    /// <summary>
    ///  当前竞拍价格
    /// </summary>
    public int Bidding {
      get { return bidding_; }
      set {
        bidding_ = value;
        BiddingFlag_ = true;
      }
    }

    /// <summary>
    /// Field StateFlag_
    /// </summary>
    public bool StateFlag_;
    private int state_;
    /// <summary>
    ///  1.公开 2.有礼包未结算
    /// </summary>
    public int State {
      get { return state_; }
      set {
        state_ = value;
        StateFlag_ = true;
      }
    }

    /// <summary>
    /// Field CdFlag_
    /// </summary>
    public bool CdFlag_;
    /// <summary>
    /// Stored as int64, unlike the int32 fields, so it is sized with ComputeInt64Size and read with
    /// ReadInt64.
    /// </summary>
    private long cd_;
    /// <summary>
    ///  竞拍加赛时间
    /// </summary>
    public long Cd {
      get { return cd_; }
      set {
        cd_ = value;
        CdFlag_ = true;
      }
    }

    /// <summary>
    /// Field RecordsFlag_
    /// </summary>
    public bool RecordsFlag_;
    /// <summary>
    /// 铜币拍卖竞拍记录
    /// </summary>
    public pbc::RepeatedField<PBFamilyBossRecords> Records {
      // Reading this getter, even just to count entries, sets RecordsFlag_; with no entries the
      // list still contributes 0 bytes.
      get { RecordsFlag_ = true;  return records_; }
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (IdFlag_) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (ItemIdFlag_) {
        output.WriteRawTag(16);
        output.WriteInt32(ItemId);
      }
      if (ItemNumFlag_) {
        output.WriteRawTag(24);
        output.WriteInt32(ItemNum);
      }
      if (BidderIdFlag_) {
        output.WriteRawTag(32);
        output.WriteInt32(BidderId);
      }
      if (BiddingFlag_) {
        // Bid is an int32 varint: 100 takes 1 byte, 1000 takes 2, and a negative value is
        // sign-extended to 10.
        output.WriteRawTag(40);
        output.WriteInt32(Bidding);
      }
      if (StateFlag_) {
        output.WriteRawTag(48);
        output.WriteInt32(State);
      }
      if (CdFlag_) {
        output.WriteRawTag(56);
        output.WriteInt64(Cd);
      }
      if (RecordsFlag_) {
        // Written last, after field 7, which keeps the ascending order that CalculateSize mirrors.
        records_.WriteTo(output, _repeated_records_codec);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (IdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (ItemIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemId);
      }
      if (ItemNumFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemNum);
      }
      if (BidderIdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BidderId);
      }
      if (BiddingFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bidding);
      }
      if (StateFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (CdFlag_) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Cd);
      }
      if (RecordsFlag_) {
        // For each record the codec adds one tag byte, the length varint and the record's size: a
        // single 5-byte record counts 1 + 1 + 5 = 7.
        size += records_.CalculateSize(_repeated_records_codec);
      }
      return size;
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags, including a known field number sent with a different wire type, are
          // skipped, and parsing continues with the next tag.
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            IdFlag_ = true;
            break;
          }
          case 16: {
            ItemId = input.ReadInt32();
            ItemIdFlag_ = true;
            break;
          }
          case 24: {
            ItemNum = input.ReadInt32();
            ItemNumFlag_ = true;
            break;
          }
          case 32: {
            BidderId = input.ReadInt32();
            BidderIdFlag_ = true;
            break;
          }
          case 40: {
            Bidding = input.ReadInt32();
            BiddingFlag_ = true;
            break;
          }
          case 48: {
            State = input.ReadInt32();
            StateFlag_ = true;
            break;
          }
          case 56: {
            Cd = input.ReadInt64();
            CdFlag_ = true;
            break;
          }
          case 66: {
            // Appends each parsed record; records already in the list before merging remain ahead
            // of them.
            records_.AddEntriesFrom(input, _repeated_records_codec);
            RecordsFlag_ = true;
            break;
          }
        }
      }
    }
    public static pb::MessageParser<PBFamilyBossAuctionItme> Parser {
      get { return _parser; }
    }
  }
}
