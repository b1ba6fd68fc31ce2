/*
 * Defines six protobuf messages: an empty request, a reply listing gift infos plus a bool, the
 * gift info (id, reward list, two int64 times), the reward entry (config id, state), a request
 * naming one config id, and a reply holding a single gift info. Data nests from the outer replies
 * inward, since both replies embed PBLimitGiftInfo and it embeds PBLimitGiftReward entries.
 * Parsing therefore recurses through the inner MergeFrom, and writing takes each inner length
 * prefix from the inner CalculateSize. A field is emitted only when its public flag was raised by
 * a setter, a list getter or parsing.
 */
using ProtoVO;

namespace ProtoVO {
    /// <summary>
    /// Has no fields, so WriteTo writes nothing, CalculateSize returns 0, and MergeFrom skips every
    /// tag it meets.
    /// </summary>
    public sealed class ReqLimitGift : Google.Protobuf.IMessage {		
		private static readonly Google.Protobuf.MessageParser<ReqLimitGift> _parser = new Google.Protobuf.MessageParser<ReqLimitGift>(() => new ReqLimitGift());
		public static Google.Protobuf.MessageParser<ReqLimitGift> Parser { get { return _parser; } }
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		}
		public int CalculateSize()
		{
			int num = 0;
			return num;
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				default:
					input.SkipLastField();
					break;
				}
			}
        }
    }
	public sealed class AckLimitGift : Google.Protobuf.IMessage	{
		private static readonly Google.Protobuf.MessageParser<AckLimitGift> _parser = new Google.Protobuf.MessageParser<AckLimitGift>(() => new AckLimitGift());
		public bool GiftInfoFlag_;
		private static readonly Google.Protobuf.FieldCodec<PBLimitGiftInfo> _repeated_giftInfo_codec
			= Google.Protobuf.FieldCodec.ForMessage(10, PBLimitGiftInfo.Parser);
		private readonly Google.Protobuf.Collections.RepeatedField<PBLimitGiftInfo> giftInfo_ = new Google.Protobuf.Collections.RepeatedField<PBLimitGiftInfo>();
		public bool IsTriggerFlag_;
		private bool isTrigger_;
		public static Google.Protobuf.MessageParser<AckLimitGift> Parser { get { return _parser; } }
		public Google.Protobuf.Collections.RepeatedField<PBLimitGiftInfo> GiftInfo
		{
			get {
				// The list has no setter, so callers add entries through this getter. From then on
				// WriteTo includes the list, even if it stays empty.
				GiftInfoFlag_ = true;
 				return giftInfo_; 
			}
		}
		public bool IsTrigger
		{
			get {
				return isTrigger_;
			}
			set {
				isTrigger_ = value;
				IsTriggerFlag_ = true;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (GiftInfoFlag_)
			{
				giftInfo_.WriteTo(output, _repeated_giftInfo_codec);
			}
			if (IsTriggerFlag_)
			{
				output.WriteRawTag(16);
				output.WriteBool(IsTrigger);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (GiftInfoFlag_)
			{
				num += giftInfo_.CalculateSize(_repeated_giftInfo_codec);
			}
			if (IsTriggerFlag_)
			{
				// A bool always costs 2 bytes: tag byte 16 (field 2, varint) plus one varint byte
				// holding 0 or 1, so no size helper is called.
				num += 2;
			}
			return num;
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				default:
					input.SkipLastField();
					break;
				case 10u:
					// AddEntriesFrom appends, so merging two encoded replies into one instance
					// concatenates their gift lists instead of replacing them.
					giftInfo_.AddEntriesFrom(input, _repeated_giftInfo_codec);
					GiftInfoFlag_ = true;
					break;
				case 16u:
					IsTrigger = input.ReadBool();
					IsTriggerFlag_ = true;
					break;
				}
			}
		}
	}
    /// 新手礼包数据
	public sealed class PBLimitGiftInfo : Google.Protobuf.IMessage	{
		private static readonly Google.Protobuf.MessageParser<PBLimitGiftInfo> _parser = new Google.Protobuf.MessageParser<PBLimitGiftInfo>(() => new PBLimitGiftInfo());
		public bool GiftIdFlag_;
		private int giftId_;
		public bool RewardListFlag_;
		private static readonly Google.Protobuf.FieldCodec<PBLimitGiftReward> _repeated_rewardList_codec
			= Google.Protobuf.FieldCodec.ForMessage(18, PBLimitGiftReward.Parser);
		private readonly Google.Protobuf.Collections.RepeatedField<PBLimitGiftReward> rewardList_ = new Google.Protobuf.Collections.RepeatedField<PBLimitGiftReward>();
		public bool EndTimeFlag_;
		private long endTime_;
		public bool TrigerTimeFlag_;
		private long trigerTime_;
		public static Google.Protobuf.MessageParser<PBLimitGiftInfo> Parser { get { return _parser; } }
		public int GiftId
		{
			get {
				return giftId_;
			}
			set {
				giftId_ = value;
				GiftIdFlag_ = true;
			}
		}
		public Google.Protobuf.Collections.RepeatedField<PBLimitGiftReward> RewardList
		{
			get {
				RewardListFlag_ = true;
 				return rewardList_; 
			}
		}
        /// 结束时间
		public long EndTime
		{
			get {
				return endTime_;
			}
			set {
				endTime_ = value;
				EndTimeFlag_ = true;
			}
        }
        ///礼包触发时间
		public long TrigerTime
		{
			get {
				return trigerTime_;
			}
			set {
				trigerTime_ = value;
				TrigerTimeFlag_ = true;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Fields go out in ascending field order, matching the tags 8, 18, 24 and 32 that
			// MergeFrom switches on. A field whose flag is unset contributes no bytes at all.
			if (GiftIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(GiftId);
			}
			if (RewardListFlag_)
			{
				rewardList_.WriteTo(output, _repeated_rewardList_codec);
			}
			if (EndTimeFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt64(EndTime);
			}
			if (TrigerTimeFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt64(TrigerTime);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (GiftIdFlag_)
			{
				// A negative int32 is sign-extended to a 10-byte varint, so a negative GiftId
				// makes this term 11. Values 0 to 127 give 2.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GiftId);
			}
			if (RewardListFlag_)
			{
				num += rewardList_.CalculateSize(_repeated_rewardList_codec);
			}
			if (EndTimeFlag_)
			{
				// Int64 varints take 1 to 10 bytes. For example, EndTime 1,000,000 fits in 3 bytes
				// (limit 2,097,151), so this adds 4.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(EndTime);
			}
			if (TrigerTimeFlag_)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TrigerTime);
			}
			return num;
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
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
					GiftId = input.ReadInt32();
					GiftIdFlag_ = true;
					break;
				case 18u:
					rewardList_.AddEntriesFrom(input, _repeated_rewardList_codec);
					RewardListFlag_ = true;
					break;
				// Tags 24 and 32 are fields 3 and 4, both varints, and fill EndTime and
				// TrigerTime.
				case 24u:
					EndTime = input.ReadInt64();
					EndTimeFlag_ = true;
					break;
				case 32u:
					TrigerTime = input.ReadInt64();
					TrigerTimeFlag_ = true;
					break;
				}
			}
		}
	}
    //新手礼包奖励
	public sealed class PBLimitGiftReward : Google.Protobuf.IMessage	{
		private static readonly Google.Protobuf.MessageParser<PBLimitGiftReward> _parser = new Google.Protobuf.MessageParser<PBLimitGiftReward>(() => new PBLimitGiftReward());
		public bool ConfigIdFlag_;
		private int configId_;
		public bool StateFlag_;
		private int state_;
		public static Google.Protobuf.MessageParser<PBLimitGiftReward> Parser { get { return _parser; } }
		public int ConfigId
		{
			get {
				return configId_;
			}
			set {
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}
		public int State
		{
			get {
				return state_;
			}
			set {
				state_ = value;
				StateFlag_ = true;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (ConfigIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (StateFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(State);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (ConfigIdFlag_)
			{
				// Both fields are int32 varints, so ConfigId 7 and State 1 give (1 + 1) + (1 + 1)
				// = 4 bytes.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (StateFlag_)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			return num;
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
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
				case 16u:
					State = input.ReadInt32();
					StateFlag_ = true;
					break;
				}
			}
		}
    }
	/// <summary>
	/// Carries one config id as field 1. If ConfigId was never assigned, its flag stays false and
	/// the payload is empty.
	/// </summary>
	public sealed class ReqGetLimitGiftReward : Google.Protobuf.IMessage	{
		private static readonly Google.Protobuf.MessageParser<ReqGetLimitGiftReward> _parser = new Google.Protobuf.MessageParser<ReqGetLimitGiftReward>(() => new ReqGetLimitGiftReward());
		public bool ConfigIdFlag_;
		private int configId_;
		public static Google.Protobuf.MessageParser<ReqGetLimitGiftReward> Parser { get { return _parser; } }
		public int ConfigId
		{
			get {
				return configId_;
			}
			set {
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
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
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			return num;
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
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
				}
			}
		}
    }
	public sealed class AckGetLimitGiftReward : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<AckGetLimitGiftReward> _parser = new Google.Protobuf.MessageParser<AckGetLimitGiftReward>(() => new AckGetLimitGiftReward());
		public bool GiftInfoFlag_;
		private PBLimitGiftInfo giftInfo_;
		public static Google.Protobuf.MessageParser<AckGetLimitGiftReward> Parser { get { return _parser; } }
		public PBLimitGiftInfo GiftInfo
		{
			get {
				return giftInfo_;
			}
			set {
				giftInfo_ = value;
				GiftInfoFlag_ = true;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (GiftInfoFlag_)
			{
				output.WriteRawTag(10);
				// WriteMessage writes a length prefix computed from GiftInfo.CalculateSize and
				// then the nested fields, so that nested size must agree with its WriteTo.
				output.WriteMessage(GiftInfo);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (GiftInfoFlag_)
			{
				// ComputeMessageSize covers the length prefix plus the nested body. The extra 1 is
				// the tag byte 10 (field 1, length-delimited).
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(GiftInfo);
			}
			return num;
		}
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				default:
					input.SkipLastField();
					break;
				case 10u:
					// An existing instance is reused, so a second occurrence of field 1 merges
					// into the first rather than replacing it. A new instance is created only when
					// none exists.
					if (giftInfo_ == null)
					{
						giftInfo_ = new PBLimitGiftInfo();
					}
					input.ReadMessage(giftInfo_);
					// The backing field was filled directly rather than through the setter, so the
					// flag has to be raised here for WriteTo to emit it.
					GiftInfoFlag_ = true;
					break;
				}
			}
		}
	}
}
