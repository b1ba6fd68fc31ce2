/*
 * Protobuf message classes for the month-card list, buy and daily-reward requests, challenge-times
 * purchase and the pray page and pray request. Scalars share one scheme: a private value plus a
 * public flag, raised by the property setter or by MergeFrom. WriteTo and CalculateSize emit only
 * flagged fields, in ascending field order. Repeated fields use a RepeatedField with a static
 * FieldCodec; reading the list property raises its flag, and MergeFrom appends rather than
 * replaces. Nested messages are framed by their codec using the child's CalculateSize, so each
 * class's CalculateSize must match exactly the bytes its WriteTo produces.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	/// <summary>
	/// One card's state as fields 1 to 5: int32 ConfigId, bool DayReward, int64 EndTime, int64
	/// LastTime and bool IsBuy. It is the element type of AckMonthList.
	/// </summary>
	public sealed class PBMonthCardInfo : IMessage
	{
		public bool ConfigIdFlag_;
		private int configId_;

		public bool DayRewardFlag_;
		private bool dayReward_;

		public bool EndTimeFlag_;
		private long endTime_;

		public bool LastTimeFlag_;
		private long lastTime_;

		public bool IsBuyFlag_;
		private bool isBuy_;

		public static MessageParser<PBMonthCardInfo> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int ConfigId
		{
			get
			{
				return configId_;
			}
			set
			{
				configId_ = value;
				// Every set raises the flag, so assigning 0 still sends the field. Only clearing
				// ConfigIdFlag_ drops it from the output.
				ConfigIdFlag_ = true;
			}
		}

		public bool DayReward
		{
			get
			{
				return dayReward_;
			}
			set
			{
				dayReward_ = value;
				DayRewardFlag_ = true;
			}
		}

		public long EndTime
		{
			get
			{
				return endTime_;
			}
			set
			{
				endTime_ = value;
				EndTimeFlag_ = true;
			}
		}

		public long LastTime
		{
			get
			{
				return lastTime_;
			}
			set
			{
				lastTime_ = value;
				LastTimeFlag_ = true;
			}
		}

		public bool IsBuy
		{
			get
			{
				return isBuy_;
			}
			set
			{
				isBuy_ = value;
				IsBuyFlag_ = true;
			}
		}

		/// <summary>
		/// Fields are written in tag order 8, 16, 24, 32, 40, which is fields 1 to 5, all with the
		/// varint wire type.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (ConfigIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (DayRewardFlag_)
			{
				output.WriteRawTag(16);
				output.WriteBool(DayReward);
			}
			if (EndTimeFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt64(EndTime);
			}
			if (LastTimeFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt64(LastTime);
			}
			if (IsBuyFlag_)
			{
				output.WriteRawTag(40);
				output.WriteBool(IsBuy);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ConfigIdFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (DayRewardFlag_)
			{
				// A bool takes one tag byte and one varint byte, so the size is a fixed 2 whatever
				// the value.
				num += 2;
			}
			if (EndTimeFlag_)
			{
				// EndTime 1000 encodes as a 2-byte varint, giving 3. Negative int64 values take 10
				// bytes, giving 11.
				num += 1 + CodedOutputStream.ComputeInt64Size(EndTime);
			}
			if (LastTimeFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(LastTime);
			}
			if (IsBuyFlag_)
			{
				num += 2;
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				// Each case matches a full tag including its wire type. A known field arriving
				// with a different wire type therefore falls to default and is skipped instead of
				// being read.
				switch (num)
				{
				default:
					input.SkipLastField();
					break;
				case 8u:
					ConfigId = input.ReadInt32();
					ConfigIdFlag_ = true;
					break;
				case 16u:
					DayReward = input.ReadBool();
					DayRewardFlag_ = true;
					break;
				case 24u:
					EndTime = input.ReadInt64();
					EndTimeFlag_ = true;
					break;
				case 32u:
					LastTime = input.ReadInt64();
					LastTimeFlag_ = true;
					break;
				case 40u:
					IsBuy = input.ReadBool();
					IsBuyFlag_ = true;
					break;
				}
			}
		}

		/// <summary>
		/// AckMonthList's codec reads PBMonthCardInfo.Parser, which forces this field to be
		/// initialized before that codec is built.
		/// </summary>
		private static readonly MessageParser<PBMonthCardInfo> _parser = new MessageParser<PBMonthCardInfo>(() => new PBMonthCardInfo());
	}

	/// <summary>
	/// Carries no fields: WriteTo emits nothing, CalculateSize is 0, and MergeFrom consumes and
	/// discards whatever tags arrive.
	/// </summary>
	public sealed class ReqMonthList : IMessage
	{
		public static MessageParser<ReqMonthList> Parser
		{
			get
			{
				return _parser;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
		}

		public int CalculateSize()
		{
			return 0;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				input.SkipLastField();
			}
		}

		private static readonly MessageParser<ReqMonthList> _parser = new MessageParser<ReqMonthList>(() => new ReqMonthList());
	}

	/// <summary>
	/// Reply holding a list of PBMonthCardInfo as repeated field 1.
	/// </summary>
	public sealed class AckMonthList : IMessage
	{
		public bool InfoListFlag_;
		/// <summary>
		/// Tag 10 is field 1 with the length-delimited wire type. Each element is written as its
		/// own tag, length and body.
		/// </summary>
		private static readonly FieldCodec<PBMonthCardInfo> _repeated_infoList_codec = FieldCodec.ForMessage(10u, PBMonthCardInfo.Parser);

		private readonly RepeatedField<PBMonthCardInfo> infoList_ = new RepeatedField<PBMonthCardInfo>();

		public static MessageParser<AckMonthList> Parser
		{
			get
			{
				return _parser;
			}
		}

		/// <summary>
		/// The getter raises InfoListFlag_ even when the caller only reads, so the list counts as
		/// present from then on. An empty list still writes no bytes.
		/// </summary>
		public RepeatedField<PBMonthCardInfo> InfoList
		{
			get
			{
				InfoListFlag_ = true;
				return infoList_;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (InfoListFlag_)
			{
				infoList_.WriteTo(output, _repeated_infoList_codec);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (InfoListFlag_)
			{
				// Adds tag, length prefix and body for every element. For two cards of 2 and 3
				// body bytes that is (1+1+2)+(1+1+3)=9.
				num += infoList_.CalculateSize(_repeated_infoList_codec);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				if (num != 10)
				{
					input.SkipLastField();
					continue;
				}
				// AddEntriesFrom reads one length-delimited element per tag and appends it, so
				// MergeFrom on a non-empty list keeps the old entries.
				infoList_.AddEntriesFrom(input, _repeated_infoList_codec);
				InfoListFlag_ = true;
			}
		}

		private static readonly MessageParser<AckMonthList> _parser = new MessageParser<AckMonthList>(() => new AckMonthList());
	}

	/// <summary>
	/// Request naming a card by ConfigId, field 1.
	/// </summary>
	public sealed class ReqBuyMonthCard : IMessage
	{
		public bool ConfigIdFlag_;
		private int configId_;

		public static MessageParser<ReqBuyMonthCard> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int ConfigId
		{
			get
			{
				return configId_;
			}
			set
			{
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (ConfigIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ConfigIdFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				if (num != 8)
				{
					input.SkipLastField();
					continue;
				}
				ConfigId = input.ReadInt32();
				ConfigIdFlag_ = true;
			}
		}

		private static readonly MessageParser<ReqBuyMonthCard> _parser = new MessageParser<ReqBuyMonthCard>(() => new ReqBuyMonthCard());
	}

	/// <summary>
	/// Same single int32 field 1 layout as ReqBuyMonthCard.
	/// </summary>
	public sealed class ReqDayReward : IMessage
	{
		public bool ConfigIdFlag_;
		private int configId_;

		public static MessageParser<ReqDayReward> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int ConfigId
		{
			get
			{
				return configId_;
			}
			set
			{
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (ConfigIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ConfigIdFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				if (num != 8)
				{
					input.SkipLastField();
					continue;
				}
				ConfigId = input.ReadInt32();
				ConfigIdFlag_ = true;
			}
		}

		private static readonly MessageParser<ReqDayReward> _parser = new MessageParser<ReqDayReward>(() => new ReqDayReward());
	}

	/// <summary>
	/// Single bool field 1. CalculateSize is 2 once LessTime has been set, even to false, and 0
	/// otherwise.
	/// </summary>
	public sealed class AckNeedBuyMonthCard : IMessage
	{
		public bool LessTimeFlag_;
		private bool lessTime_;

		public static MessageParser<AckNeedBuyMonthCard> Parser
		{
			get
			{
				return _parser;
			}
		}

		public bool LessTime
		{
			get
			{
				return lessTime_;
			}
			set
			{
				lessTime_ = value;
				LessTimeFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (LessTimeFlag_)
			{
				output.WriteRawTag(8);
				output.WriteBool(LessTime);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (LessTimeFlag_)
			{
				num += 2;
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				if (num != 8)
				{
					input.SkipLastField();
					continue;
				}
				LessTime = input.ReadBool();
				LessTimeFlag_ = true;
			}
		}

		private static readonly MessageParser<AckNeedBuyMonthCard> _parser = new MessageParser<AckNeedBuyMonthCard>(() => new AckNeedBuyMonthCard());
	}

	/// <summary>
	/// Single int32 field 1 named Type. No range of values is checked here.
	/// </summary>
	public sealed class ReqBuyChallengetTimes : IMessage
	{
		public bool TypeFlag_;
		private int type_;

		public static MessageParser<ReqBuyChallengetTimes> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int Type
		{
			get
			{
				return type_;
			}
			set
			{
				type_ = value;
				TypeFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (TypeFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (TypeFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				if (num != 8)
				{
					input.SkipLastField();
					continue;
				}
				// A later tag 8 overwrites Type, so only the last occurrence survives.
				Type = input.ReadInt32();
				TypeFlag_ = true;
			}
		}

		private static readonly MessageParser<ReqBuyChallengetTimes> _parser = new MessageParser<ReqBuyChallengetTimes>(() => new ReqBuyChallengetTimes());
	}

	/// <summary>
	/// Pray entry: int32 ConfigId as field 1 and a list of int32 PropId as field 2.
	/// </summary>
	public sealed class PBPrayInfo : IMessage
	{
		public bool ConfigIdFlag_;
		private int configId_;

		public bool PropIdFlag_;
		/// <summary>
		/// Tag 18 selects the packed form: one tag, a byte length, then the varints back to back.
		/// For example, PropId [1, 300] writes the tag, length 3, then 01 AC 02.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_propId_codec = FieldCodec.ForInt32(18u);

		private readonly RepeatedField<int> propId_ = new RepeatedField<int>();

		public static MessageParser<PBPrayInfo> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int ConfigId
		{
			get
			{
				return configId_;
			}
			set
			{
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}

		public RepeatedField<int> PropId
		{
			get
			{
				// Reading PropId raises the flag, as the other list getters do.
				PropIdFlag_ = true;
				return propId_;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (ConfigIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (PropIdFlag_)
			{
				propId_.WriteTo(output, _repeated_propId_codec);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ConfigIdFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (PropIdFlag_)
			{
				// For a packed codec this counts tag, length prefix and payload. For [1, 300] that
				// is 1+1+3=5.
				num += propId_.CalculateSize(_repeated_propId_codec);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				default:
					input.SkipLastField();
					break;
				case 8u:
					ConfigId = input.ReadInt32();
					ConfigIdFlag_ = true;
					break;
				// Both tag 16 (unpacked, one varint per tag) and tag 18 (packed) are accepted.
				// AddEntriesFrom handles either form and appends values across repeats.
				case 16u:
				case 18u:
					propId_.AddEntriesFrom(input, _repeated_propId_codec);
					PropIdFlag_ = true;
					break;
				}
			}
		}

		private static readonly MessageParser<PBPrayInfo> _parser = new MessageParser<PBPrayInfo>(() => new PBPrayInfo());
	}

	/// <summary>
	/// Request for the pray page of one card, given as int32 field 1.
	/// </summary>
	public sealed class ReqPrayPage : IMessage
	{
		public bool MonthCardIdFlag_;
		private int monthCardId_;

		public static MessageParser<ReqPrayPage> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int MonthCardId
		{
			get
			{
				return monthCardId_;
			}
			set
			{
				monthCardId_ = value;
				MonthCardIdFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (MonthCardIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MonthCardId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (MonthCardIdFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MonthCardId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				if (num != 8)
				{
					input.SkipLastField();
					continue;
				}
				MonthCardId = input.ReadInt32();
				MonthCardIdFlag_ = true;
			}
		}

		private static readonly MessageParser<ReqPrayPage> _parser = new MessageParser<ReqPrayPage>(() => new ReqPrayPage());
	}

	/// <summary>
	/// MonthCardId is field 1, and PBPrayInfo entries are repeated field 2 (tag 18,
	/// length-delimited).
	/// </summary>
	public sealed class AckPrayPage : IMessage
	{
		public bool MonthCardIdFlag_;
		private static readonly FieldCodec<PBPrayInfo> _repeated_prayList_codec = FieldCodec.ForMessage(18u, PBPrayInfo.Parser);

		private readonly RepeatedField<PBPrayInfo> prayList_ = new RepeatedField<PBPrayInfo>();

		private int monthCardId_;

		/// <summary>
		/// Declared after the list it guards. Declaration order does not affect output, which
		/// WriteTo produces in field-number order.
		/// </summary>
		public bool PrayListFlag_;

		public static MessageParser<AckPrayPage> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int MonthCardId
		{
			get
			{
				return monthCardId_;
			}
			set
			{
				monthCardId_ = value;
				MonthCardIdFlag_ = true;
			}
		}

		public RepeatedField<PBPrayInfo> PrayList
		{
			get
			{
				PrayListFlag_ = true;
				return prayList_;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (MonthCardIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MonthCardId);
			}
			if (PrayListFlag_)
			{
				prayList_.WriteTo(output, _repeated_prayList_codec);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (MonthCardIdFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MonthCardId);
			}
			if (PrayListFlag_)
			{
				// For one PBPrayInfo with ConfigId 5 and PropId [1], the body is 2+3=5 bytes, so
				// this adds 1+1+5=7.
				num += prayList_.CalculateSize(_repeated_prayList_codec);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				default:
					input.SkipLastField();
					break;
				case 8u:
					MonthCardId = input.ReadInt32();
					MonthCardIdFlag_ = true;
					break;
				case 18u:
					// Each tag-18 record carries one PBPrayInfo. Entries from repeated records
					// accumulate in arrival order.
					prayList_.AddEntriesFrom(input, _repeated_prayList_codec);
					PrayListFlag_ = true;
					break;
				}
			}
		}

		private static readonly MessageParser<AckPrayPage> _parser = new MessageParser<AckPrayPage>(() => new AckPrayPage());
	}

    /// <summary>
    /// Same fields, tags and encoding as AckPrayPage, so bytes written by one parse as the other.
    /// </summary>
    public sealed class ReqPray : IMessage
    {
        public bool MonthCardIdFlag_;
        private static readonly FieldCodec<PBPrayInfo> _repeated_prayList_codec = FieldCodec.ForMessage(18u, PBPrayInfo.Parser);

        private readonly RepeatedField<PBPrayInfo> prayList_ = new RepeatedField<PBPrayInfo>();

        private int monthCardId_;

        public bool PrayListFlag_;

        public static MessageParser<ReqPray> Parser
        {
            get
            {
                return _parser;
            }
        }

        public int MonthCardId
        {
            get
            {
                return monthCardId_;
            }
            set
            {
                monthCardId_ = value;
                MonthCardIdFlag_ = true;
            }
        }

        public RepeatedField<PBPrayInfo> PrayList
        {
            get
            {
                // Touching PrayList to add entries is what makes WriteTo include them. Entries
                // added and then removed still leave the flag raised.
                PrayListFlag_ = true;
                return prayList_;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (MonthCardIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(MonthCardId);
            }
            if (PrayListFlag_)
            {
                prayList_.WriteTo(output, _repeated_prayList_codec);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (MonthCardIdFlag_)
            {
                // MonthCardId 0 still costs 2 bytes once set, since the flag, not the value,
                // decides.
                num += 1 + CodedOutputStream.ComputeInt32Size(MonthCardId);
            }
            if (PrayListFlag_)
            {
                num += prayList_.CalculateSize(_repeated_prayList_codec);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0)
            {
                switch (num)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8u:
                        MonthCardId = input.ReadInt32();
                        MonthCardIdFlag_ = true;
                        break;
                    case 18u:
                        // The codec uses PBPrayInfo.Parser to build each element from its
                        // length-limited record.
                        prayList_.AddEntriesFrom(input, _repeated_prayList_codec);
                        PrayListFlag_ = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Each parse gets a new ReqPray from this lambda, so parsed messages do not share list
        /// instances.
        /// </summary>
        private static readonly MessageParser<ReqPray> _parser = new MessageParser<ReqPray>(() => new ReqPray());
    }
}
