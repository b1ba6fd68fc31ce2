/*
 * Defines the messages of a trade exchange between two players, each encoded to and decoded from
 * the protobuf wire format through Google.Protobuf streams. Every class tracks presence with a
 * public bool flag per field, raised by the setter or by MergeFrom. WriteTo and CalculateSize
 * include a field only when its flag is set, so an assigned zero is still sent and an unassigned
 * field is left out. The two methods must walk the same fields in the same way, because an
 * enclosing message uses CalculateSize as the length prefix of a nested one. MergeFrom reads tags
 * until the input ends, switches on the full tag value (field number shifted left three bits, plus
 * the wire type) and skips tags it does not know.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO
{
  /// <summary>
  /// Holds two nested PBTradeInfo records, MyInfo and TargetInfo, as length-delimited fields 1 and
  /// 2, and an integer TradeStatus as a varint in field 3.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class AckTradeInfo : pb::IMessage
  {
    /// <summary>
    /// The factory lambda gives each parse a new AckTradeInfo, so the one shared parser never hands
    /// out a reused instance.
    /// </summary>
    private static readonly pb::MessageParser<AckTradeInfo> _parser = new pb::MessageParser<AckTradeInfo>(() => new AckTradeInfo());

        /// <summary>
        /// Decoding goes through this parser: it creates an instance with the factory above and
        /// feeds the bytes to MergeFrom.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static pb::MessageParser<AckTradeInfo> Parser { get { return _parser; } }

        /// <summary>
    /// <optional> PBTradeInfo myInfo = 1;
    /// </summary>

    public bool MyInfoFlag_;
    /// <summary>
    /// Stays null until the setter or MergeFrom supplies an instance; MyInfoFlag_, not a null
    /// check, decides whether it is written.
    /// </summary>
    private ProtoVO.PBTradeInfo myInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public ProtoVO.PBTradeInfo MyInfo
    {
      get { return myInfo_; }
      set
      {
        // Any assignment raises the flag, including one that repeats the current value; the
        // property gives no way to lower it again, only a direct write to MyInfoFlag_.
        myInfo_ = value;
            MyInfoFlag_ = true;
      }
    }

        /// <summary>
    /// <optional> PBTradeInfo targetInfo = 2;
    /// </summary>

    public bool TargetInfoFlag_;
    private ProtoVO.PBTradeInfo targetInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public ProtoVO.PBTradeInfo TargetInfo
    {
      get { return targetInfo_; }
      set
      {
        targetInfo_ = value;
            TargetInfoFlag_ = true;
      }
    }

        /// <summary>
    /// <required> int32 tradeStatus = 3;
    /// </summary>

    public bool TradeStatusFlag_;
    /// <summary>
    /// Defaults to 0. Since presence comes from TradeStatusFlag_, assigning 0 still sends the two
    /// bytes 0x18 0x00, while never assigning sends nothing.
    /// </summary>
    private int tradeStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int TradeStatus
    {
      get { return tradeStatus_; }
      set
      {
        tradeStatus_ = value;
            TradeStatusFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化方法
    /// </summary>
    /// <param name="output">数据流</param>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void WriteTo(pb::CodedOutputStream output)
    {

            // Fields go out in field-number order. 0xA is 1 << 3 | 2, field 1 as length-delimited;
            // WriteMessage writes the nested record's size from its CalculateSize and then its
            // bytes.
            bool has_MyInfo = MyInfoFlag_;
            if (has_MyInfo)
            {
              output.WriteRawTag(0xA);
              output.WriteMessage(MyInfo);
            }

            bool has_TargetInfo = TargetInfoFlag_;
            if (has_TargetInfo)
            {
              // 0x12 is 2 << 3 | 2: field 2, length-delimited.
              output.WriteRawTag(0x12);
              output.WriteMessage(TargetInfo);
            }

            bool has_TradeStatus = TradeStatusFlag_;
            if (has_TradeStatus)
            {
              // 0x18 is 3 << 3 | 0: field 3 as a varint.
              output.WriteRawTag(0x18);
              output.WriteInt32(TradeStatus);
            }

            }
    /// <summary>
    /// CalculateSize
    /// </summary>
    /// <returns> 返回大小</returns>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int CalculateSize()
    {
      // Must mirror WriteTo field by field, since an enclosing message writes this total as the
      // length prefix; if the two disagree, every byte after this record would be read at the
      // wrong offset.
      int size = 0;

            bool has_MyInfo = MyInfoFlag_;
            if (has_MyInfo)
            {
              // The leading 1 is the tag byte, since each tag in this class is below 128 and fits
              // in one varint byte. ComputeMessageSize adds the length prefix to the nested size,
              // so a 20-byte PBTradeInfo costs 1 + 1 + 20 = 22.
              size += 1 + pb::CodedOutputStream.ComputeMessageSize(MyInfo);
            }

            bool has_TargetInfo = TargetInfoFlag_;
            if (has_TargetInfo)
            {
              size += 1 + pb::CodedOutputStream.ComputeMessageSize(TargetInfo);
            }

            bool has_TradeStatus = TradeStatusFlag_;
            if (has_TradeStatus)
            {
              // Int32 varint width depends on the value: 3 takes 1 byte, 300 takes 2 (3 with the
              // tag), and a negative status is sign-extended to 10 bytes, so -1 costs 11.
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(TradeStatus);
            }

            return size;
    }

    /// <summary>
    /// Merges into the current state instead of replacing it: a field absent from the input keeps
    /// its value, a repeated scalar field overwrites the earlier one, and a repeated nested field
    /// merges into the existing record. ReadTag returns 0 at the end of the input, which ends the
    /// loop.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            // Any tag not listed, including a known field number arriving with another wire type,
            // is skipped and dropped, so it is not kept for a later WriteTo.
            input.SkipLastField();
            break;

          case 10:
            {
              // An existing instance is reused, so a second field-1 entry merges into the first as
              // protobuf requires for embedded messages; a new one is made only when none exists.
              if (myInfo_ == null)
              {
                myInfo_ = new ProtoVO.PBTradeInfo();
              }
              input.ReadMessage(myInfo_);
              // Set here because the backing field was filled without going through the MyInfo
              // setter.
              MyInfoFlag_ = true;
              break;
            }

          case 18:
            {
              // Same reuse rule as field 1, applied to the second nested record.
              if (targetInfo_ == null)
              {
                targetInfo_ = new ProtoVO.PBTradeInfo();
              }
              input.ReadMessage(targetInfo_);
              TargetInfoFlag_ = true;
              break;
            }

          // Tag 24 is field 3 as a varint; when it appears more than once, the last value read
          // wins.
          case 24:
            {
              TradeStatus = input.ReadInt32();
              TradeStatusFlag_ = true;
              break;
            }
        }
      }
    }

  }

    /// <summary>
  /// 玩家交易发起方
  /// 前置请求：LogicProtocol.REQ_GET_INFO
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ReqTradeLaunch : pb::IMessage
  {
    /// <summary>
    /// Holds a single varint TargetId in field 1, tag 0x8.
    /// </summary>
    private static readonly pb::MessageParser<ReqTradeLaunch> _parser = new pb::MessageParser<ReqTradeLaunch>(() => new ReqTradeLaunch());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static pb::MessageParser<ReqTradeLaunch> Parser { get { return _parser; } }

        /// <summary>
    /// <required> int32 targetId = 1;
    /// </summary>

    public bool TargetIdFlag_;
    /// <summary>
    /// Zero until assigned; TargetIdFlag_ decides presence, so a target id of 0 is sent once it has
    /// been assigned.
    /// </summary>
    private int targetId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int TargetId
    {
      get { return targetId_; }
      set
      {
        targetId_ = value;
            TargetIdFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化方法
    /// </summary>
    /// <param name="output">数据流</param>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void WriteTo(pb::CodedOutputStream output)
    {

            // 0x8 is 1 << 3 | 0. For TargetId 150 the output is 08 96 01: the tag, then 150 as a
            // two-byte varint.
            bool has_TargetId = TargetIdFlag_;
            if (has_TargetId)
            {
              output.WriteRawTag(0x8);
              output.WriteInt32(TargetId);
            }

            }
    /// <summary>
    /// CalculateSize
    /// </summary>
    /// <returns> 返回大小</returns>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int CalculateSize()
    {
      int size = 0;

            bool has_TargetId = TargetIdFlag_;
            if (has_TargetId)
            {
              // For TargetId 150 this gives 1 + 2 = 3, matching the three bytes WriteTo emits.
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetId);
            }

            return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void MergeFrom(pb::CodedInputStream input)
    {
      // Only tag 8 is recognised; a repeated field 1 leaves the value read last.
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
              TargetId = input.ReadInt32();
              TargetIdFlag_ = true;
              break;
            }
        }
      }
    }

  }

    /// <summary>
  /// S->C新建交易
  /// 同步对方玩家信息到TradeInfo及显示 隐藏交易按钮
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class AckTradeLauncher : pb::IMessage
  {
    /// <summary>
    /// Pairs an integer Launcher id (field 1, varint) with a LauncherName string (field 2,
    /// length-delimited UTF-8).
    /// </summary>
    private static readonly pb::MessageParser<AckTradeLauncher> _parser = new pb::MessageParser<AckTradeLauncher>(() => new AckTradeLauncher());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static pb::MessageParser<AckTradeLauncher> Parser { get { return _parser; } }

        /// <summary>
    /// <required> int32 launcher = 1;
    /// </summary>

    public bool LauncherFlag_;
    /// <summary>
    /// Zero until assigned; LauncherFlag_ decides whether it is written.
    /// </summary>
    private int launcher_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int Launcher
    {
      get { return launcher_; }
      set
      {
        launcher_ = value;
            LauncherFlag_ = true;
      }
    }

        /// <summary>
    /// <required> string launcherName = 2;
    /// </summary>

    public bool LauncherNameFlag_;
    /// <summary>
    /// Starts non-null, so the getter cannot return null before the first assignment; the setter
    /// rejects null through CheckNotNull, which throws ArgumentNullException.
    /// </summary>
    private string launcherName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public string LauncherName
    {
      get { return launcherName_; }
      set
      {
        launcherName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            LauncherNameFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化方法
    /// </summary>
    /// <param name="output">数据流</param>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void WriteTo(pb::CodedOutputStream output)
    {

            bool has_Launcher = LauncherFlag_;
            if (has_Launcher)
            {
              // 0x8 is field 1 as a varint.
              output.WriteRawTag(0x8);
              output.WriteInt32(Launcher);
            }

            bool has_LauncherName = LauncherNameFlag_;
            if (has_LauncherName)
            {
              // 0x12 is 2 << 3 | 2. WriteString writes the UTF-8 byte count as a varint, then the
              // bytes.
              output.WriteRawTag(0x12);
              output.WriteString(LauncherName);
            }

            }
    /// <summary>
    /// CalculateSize
    /// </summary>
    /// <returns> 返回大小</returns>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int CalculateSize()
    {
      int size = 0;

            bool has_Launcher = LauncherFlag_;
            if (has_Launcher)
            {
              // One tag byte plus the varint width of Launcher.
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Launcher);
            }

            bool has_LauncherName = LauncherNameFlag_;
            if (has_LauncherName)
            {
              // ComputeStringSize counts the length prefix plus UTF-8 bytes, not characters: three
              // ASCII letters cost 1 + 1 + 3 = 5, while one CJK character alone takes 3 bytes.
              size += 1 + pb::CodedOutputStream.ComputeStringSize(LauncherName);
            }

            return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void MergeFrom(pb::CodedInputStream input)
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
              Launcher = input.ReadInt32();
              LauncherFlag_ = true;
              break;
            }

          case 18:
            {
              // Goes through the setter, so the null check runs here too; ReadString decodes the
              // length-prefixed UTF-8 bytes.
              LauncherName = input.ReadString();
              LauncherNameFlag_ = true;
              break;
            }
        }
      }
    }

  }

    /// <summary>
  /// 玩家同意开始交易请求
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ReqTradeAgree : pb::IMessage
  {
    /// <summary>
    /// Same shape as ReqTradeLaunch: a single varint Launcher in field 1, tag 0x8.
    /// </summary>
    private static readonly pb::MessageParser<ReqTradeAgree> _parser = new pb::MessageParser<ReqTradeAgree>(() => new ReqTradeAgree());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static pb::MessageParser<ReqTradeAgree> Parser { get { return _parser; } }

        /// <summary>
    /// <required> int32 launcher = 1;
    /// </summary>

    public bool LauncherFlag_;
    /// <summary>
    /// Zero until assigned; LauncherFlag_ alone decides whether it is written.
    /// </summary>
    private int launcher_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int Launcher
    {
      get { return launcher_; }
      set
      {
        launcher_ = value;
            LauncherFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化方法
    /// </summary>
    /// <param name="output">数据流</param>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void WriteTo(pb::CodedOutputStream output)
    {

            bool has_Launcher = LauncherFlag_;
            if (has_Launcher)
            {
              // Nothing is written when the flag is false, so an unassigned message encodes to
              // zero bytes.
              output.WriteRawTag(0x8);
              output.WriteInt32(Launcher);
            }

            }
    /// <summary>
    /// CalculateSize
    /// </summary>
    /// <returns> 返回大小</returns>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int CalculateSize()
    {
      int size = 0;

            bool has_Launcher = LauncherFlag_;
            if (has_Launcher)
            {
              // One tag byte plus the varint width of Launcher, e.g. 1 + 1 = 2 for any value from
              // 0 to 127.
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Launcher);
            }

            return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            input.SkipLastField();
            break;

          // Tag 8 is field 1 as a varint; other tags fall to the default branch and are skipped.
          case 8:
            {
              Launcher = input.ReadInt32();
              LauncherFlag_ = true;
              break;
            }
        }
      }
    }

  }

    /// <summary>
  /// 商品上架
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ReqTradeOnshelf : pb::IMessage
  {
    /// <summary>
    /// Carries three repeated lists of KeyValueMap records, pets, items and coins, as fields 4, 5
    /// and 6.
    /// </summary>
    private static readonly pb::MessageParser<ReqTradeOnshelf> _parser = new pb::MessageParser<ReqTradeOnshelf>(() => new ReqTradeOnshelf());
    /// <summary>
    /// The codec pairs the tag with KeyValueMap.Parser. 34 is 4 &lt;&lt; 3 | 2, so each pet is
    /// written as its own tag followed by a length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_pets_codec
        = pb::FieldCodec.ForMessage(34, global::ProtoVO.KeyValueMap.Parser);
    /// <summary>
    /// Readonly and created with the instance, so Pets cannot return null; entries are added to
    /// this list, never swapped for another list.
    /// </summary>
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> pets_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static pb::MessageParser<ReqTradeOnshelf> Parser { get { return _parser; } }

    /// <summary>
    /// <repeated.message> KeyValueMap pets = 4;
    /// </summary>

    public bool PetsFlag_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Pets
    {
      // Every read of Pets raises PetsFlag_, even one that adds nothing. An empty list still
      // contributes zero bytes in WriteTo and CalculateSize, so the flag only changes output once
      // entries exist.
      get { PetsFlag_ = true; return pets_; }
    }
    /// <summary>
    /// 42 is 5 &lt;&lt; 3 | 2: items use field 5, length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_items_codec
        = pb::FieldCodec.ForMessage(42, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> items_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();

        /// <summary>
    /// <repeated.message> KeyValueMap items = 5;
    /// </summary>

    public bool ItemsFlag_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Items
    {
      get { ItemsFlag_ = true; return items_; }
    }
    /// <summary>
    /// 50 is 6 &lt;&lt; 3 | 2: coins use field 6, length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_coins_codec
        = pb::FieldCodec.ForMessage(50, global::ProtoVO.KeyValueMap.Parser);
    private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> coins_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();

        /// <summary>
    /// <repeated.message> KeyValueMap coins = 6;
    /// </summary>

    public bool CoinsFlag_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Coins
    {
      get { CoinsFlag_ = true; return coins_; }
    }

    /// <summary>
    /// 序列化方法
    /// </summary>
    /// <param name="output">数据流</param>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void WriteTo(pb::CodedOutputStream output)
    {
            // Each list writes one tag-plus-record per element, in list order: two pets give two
            // separate field-4 entries, not one packed block.
            bool has_Pets = PetsFlag_;
            if (has_Pets)
            {
            pets_.WriteTo(output, _repeated_pets_codec);
            }
            bool has_Items = ItemsFlag_;
            if (has_Items)
            {
            items_.WriteTo(output, _repeated_items_codec);
            }
            bool has_Coins = CoinsFlag_;
            if (has_Coins)
            {
            coins_.WriteTo(output, _repeated_coins_codec);
            }
            }
    /// <summary>
    /// CalculateSize
    /// </summary>
    /// <returns> 返回大小</returns>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int CalculateSize()
    {
      // Each RepeatedField.CalculateSize counts, per element, the tag byte, the length prefix and
      // the record, matching what its WriteTo emits.
      int size = 0;
            bool has_Pets = PetsFlag_;
            if (has_Pets)
            {
            size += pets_.CalculateSize(_repeated_pets_codec);
            }
            bool has_Items = ItemsFlag_;
            if (has_Items)
            {
            size += items_.CalculateSize(_repeated_items_codec);
            }
            bool has_Coins = CoinsFlag_;
            if (has_Coins)
            {
            size += coins_.CalculateSize(_repeated_coins_codec);
            }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void MergeFrom(pb::CodedInputStream input)
    {
      // A list may arrive as many scattered entries; each matching tag appends one record.
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            input.SkipLastField();
            break;

          case 34:
          {
            // AddEntriesFrom appends the record at the current tag and never clears the list, so
            // merging the same input twice doubles the entries.
            pets_.AddEntriesFrom(input, _repeated_pets_codec);
            PetsFlag_ = true;
            break;
          }
          case 42:
          {
            items_.AddEntriesFrom(input, _repeated_items_codec);
            ItemsFlag_ = true;
            break;
          }
          case 50:
          {
            coins_.AddEntriesFrom(input, _repeated_coins_codec);
            CoinsFlag_ = true;
            break;
          }
        }
      }
    }

  }

    /// <summary>
  /// 商品下架
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ReqTradeOffshelf : pb::IMessage
  {
    /// <summary>
    /// Holds three varint fields: GoodId (1), PetId (2) and Coin (3).
    /// </summary>
    private static readonly pb::MessageParser<ReqTradeOffshelf> _parser = new pb::MessageParser<ReqTradeOffshelf>(() => new ReqTradeOffshelf());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static pb::MessageParser<ReqTradeOffshelf> Parser { get { return _parser; } }

        /// <summary>
    /// <required> int32 goodId = 1;
    /// </summary>

    public bool GoodIdFlag_;
    /// <summary>
    /// Zero until assigned; GoodIdFlag_ decides whether it is written.
    /// </summary>
    private int goodId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int GoodId
    {
      get { return goodId_; }
      set
      {
        goodId_ = value;
            GoodIdFlag_ = true;
      }
    }

        /// <summary>
    /// <optional> int32 petId = 2;
    /// </summary>

    public bool PetIdFlag_;
    /// <summary>
    /// Zero until assigned; PetIdFlag_ decides presence, so PetId may be left out while GoodId is
    /// sent.
    /// </summary>
    private int petId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int PetId
    {
      get { return petId_; }
      set
      {
        petId_ = value;
            PetIdFlag_ = true;
      }
    }

        /// <summary>
    /// <optional> int32 coin = 3;
    /// </summary>

    public bool CoinFlag_;
    /// <summary>
    /// Zero until assigned; CoinFlag_ decides presence, independent of the other two fields.
    /// </summary>
    private int coin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int Coin
    {
      get { return coin_; }
      set
      {
        coin_ = value;
            CoinFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化方法
    /// </summary>
    /// <param name="output">数据流</param>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void WriteTo(pb::CodedOutputStream output)
    {

            bool has_GoodId = GoodIdFlag_;
            if (has_GoodId)
            {
              output.WriteRawTag(0x8);
              output.WriteInt32(GoodId);
            }

            bool has_PetId = PetIdFlag_;
            if (has_PetId)
            {
              // 0x10 is 2 << 3 | 0: field 2 as a varint.
              output.WriteRawTag(0x10);
              output.WriteInt32(PetId);
            }

            bool has_Coin = CoinFlag_;
            if (has_Coin)
            {
              // 0x18 is 3 << 3 | 0: field 3 as a varint.
              output.WriteRawTag(0x18);
              output.WriteInt32(Coin);
            }

            }
    /// <summary>
    /// CalculateSize
    /// </summary>
    /// <returns> 返回大小</returns>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int CalculateSize()
    {
      int size = 0;

            bool has_GoodId = GoodIdFlag_;
            if (has_GoodId)
            {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodId);
            }

            bool has_PetId = PetIdFlag_;
            if (has_PetId)
            {
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
            }

            bool has_Coin = CoinFlag_;
            if (has_Coin)
            {
              // A negative Coin costs 1 + 10 = 11 bytes, because int32 varints are sign-extended
              // to 64 bits; Coin 1000 costs 1 + 2 = 3.
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Coin);
            }

            return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            input.SkipLastField();
            break;

          // Tags 8, 16 and 24 are fields 1 to 3 as varints, the decimal forms of the hex tags used
          // in WriteTo.
          case 8:
            {
              GoodId = input.ReadInt32();
              GoodIdFlag_ = true;
              break;
            }

          case 16:
            {
              PetId = input.ReadInt32();
              PetIdFlag_ = true;
              break;
            }

          case 24:
            {
              Coin = input.ReadInt32();
              CoinFlag_ = true;
              break;
            }
        }
      }
    }

  }

    /// <summary>
  /// 交易/上下架/确认
  /// 交易/上下架必带op 确认op 不带
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ReqTradeOp : pb::IMessage
  {
    /// <summary>
    /// Holds one varint Op in field 1. Presence rests only on OpFlag_, so a request built without
    /// assigning Op encodes to an empty body.
    /// </summary>
    private static readonly pb::MessageParser<ReqTradeOp> _parser = new pb::MessageParser<ReqTradeOp>(() => new ReqTradeOp());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static pb::MessageParser<ReqTradeOp> Parser { get { return _parser; } }

        /// <summary>
    /// <required> int32 op = 1;
    /// </summary>

    public bool OpFlag_;
    /// <summary>
    /// Zero until assigned; assigning 0 still sends the field, which an absent field does not.
    /// </summary>
    private int op_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int Op
    {
      get { return op_; }
      set
      {
        op_ = value;
            OpFlag_ = true;
      }
    }

    /// <summary>
    /// 序列化方法
    /// </summary>
    /// <param name="output">数据流</param>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void WriteTo(pb::CodedOutputStream output)
    {

            bool has_Op = OpFlag_;
            if (has_Op)
            {
              // 0x8 is field 1 as a varint; Op 2 writes the bytes 08 02.
              output.WriteRawTag(0x8);
              output.WriteInt32(Op);
            }

            }
    /// <summary>
    /// CalculateSize
    /// </summary>
    /// <returns> 返回大小</returns>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int CalculateSize()
    {
      int size = 0;

            bool has_Op = OpFlag_;
            if (has_Op)
            {
              // Op 2 gives 1 + 1 = 2; a negative Op gives 11.
              size += 1 + pb::CodedOutputStream.ComputeInt32Size(Op);
            }

            return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void MergeFrom(pb::CodedInputStream input)
    {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          default:
            input.SkipLastField();
            break;

          // Tag 8 restores Op and its flag; any other tag is skipped.
          case 8:
            {
              Op = input.ReadInt32();
              OpFlag_ = true;
              break;
            }
        }
      }
    }

  }

    /// <summary>
  /// S->C关闭交易  推送时清除对方信息
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class AckTradeClose : pb::IMessage
  {
    /// <summary>
    /// Carries no fields: WriteTo emits nothing and CalculateSize returns 0.
    /// </summary>
    private static readonly pb::MessageParser<AckTradeClose> _parser = new pb::MessageParser<AckTradeClose>(() => new AckTradeClose());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public static pb::MessageParser<AckTradeClose> Parser { get { return _parser; } }

    /// <summary>
    /// 序列化方法
    /// </summary>
    /// <param name="output">数据流</param>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void WriteTo(pb::CodedOutputStream output)
    {
            }
    /// <summary>
    /// CalculateSize
    /// </summary>
    /// <returns> 返回大小</returns>

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public int CalculateSize()
    {
      int size = 0;

            return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public void MergeFrom(pb::CodedInputStream input)
    {
      // Still reads to the end of the input, so a message that arrives with content is consumed
      // without error.
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      {
        switch(tag)
        {
          // With no known fields, every tag lands here and is skipped.
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }
}
#endregion Designer generated code
