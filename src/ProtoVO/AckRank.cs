/*
 * Carries a general ranking response: an int32 type (field 1), a list of PBRankInfo items (field
 * 2) and a single PBRankInfo for MyRank (field 3). As in the other messages here, each field is
 * serialised only when its flag is set, either by a setter, by reading Items, or by MergeFrom.
 */
namespace ProtoVO
{

  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AckRank : Google.Protobuf.IMessage
  {
    private static readonly Google.Protobuf.MessageParser<AckRank> _parser = new Google.Protobuf.MessageParser<AckRank>(() => new AckRank());

    public static Google.Protobuf.MessageParser<AckRank> Parser { get { return _parser; } }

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

    private static readonly Google.Protobuf.FieldCodec<global::ProtoVO.PBRankInfo> _repeated_items_codec
        = Google.Protobuf.FieldCodec.ForMessage(18, global::ProtoVO.PBRankInfo.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBRankInfo> items_ = new Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBRankInfo>();

    public bool ItemsFlag_;

    public Google.Protobuf.Collections.RepeatedField<global::ProtoVO.PBRankInfo> Items
    {
      get
      {
        ItemsFlag_ = true;
        return items_;
      }
    }

    public bool MyRankFlag_;
    private global::ProtoVO.PBRankInfo myRank_;
    /// <summary>
    /// MyRank starts null and stays null until it is set or parsed.
    /// </summary>
    public global::ProtoVO.PBRankInfo MyRank
    {
      get { return myRank_; }
      set
      {
        myRank_ = value;
        MyRankFlag_ = true;
      }
    }

    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
      if(TypeFlag_)
      {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if(ItemsFlag_)
      {
        items_.WriteTo(output, _repeated_items_codec);
      }
      if(MyRankFlag_)
      {
        // Tag 26 is field 3, length-delimited; WriteMessage writes the nested message's size
        // before its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(MyRank);
      }
    }

    public int CalculateSize()
    {
      int size = 0;
      if(TypeFlag_)
      {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
      }
      if(ItemsFlag_)
      {
        size += items_.CalculateSize(_repeated_items_codec);
      }
      if(MyRankFlag_)
      {
        // ComputeMessageSize counts the length prefix plus the nested message; for example, a
        // 5-byte PBRankInfo gives 1 + 1 + 5 = 7.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(MyRank);
      }
      return size;
    }

    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
          input.SkipLastField();
          break;
          case 8:
          {
            Type = input.ReadInt32();
            break;
          }
          case 18:
          {
            ItemsFlag_ = true;
            items_.AddEntriesFrom(input, _repeated_items_codec);
            break;
          }
          case 26:
          {
            // If MyRank already holds an instance, including one the caller set, a parsed field 3
            // merges into that same object instead of creating a new one.
            if (myRank_ == null)
            {
              myRank_ = new global::ProtoVO.PBRankInfo();
            }
            input.ReadMessage(myRank_);
            MyRankFlag_ = true;
            break;
          }
        }
      }
    }
  }

}
