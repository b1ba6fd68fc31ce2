/*
 * Defines five protobuf messages: a reward entry with config id and status, an empty state
 * request, a reply listing reward entries, a request carrying a config id and status, and a reply
 * holding one bool. Setters, the list getter and MergeFrom raise each field's public presence
 * flag. WriteTo and CalculateSize emit only flagged fields, so both must check the same flags.
 * Parsing loops on ReadTag until it returns 0 and skips tags it does not recognise.
 */
namespace ProtoVO {    
	public sealed class PBTikTokReward : Google.Protobuf.IMessage	{
		private static readonly Google.Protobuf.MessageParser<PBTikTokReward> _parser = new Google.Protobuf.MessageParser<PBTikTokReward>(() => new PBTikTokReward());
		public bool ConfigIdFlag_;
		private int configId_;
		public bool StatusFlag_;
		private int status_;
		public static Google.Protobuf.MessageParser<PBTikTokReward> Parser { get { return _parser; } }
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
		public int Status
		{
			get {
				return status_;
			}
			set {
				status_ = value;
				StatusFlag_ = true;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (ConfigIdFlag_)
			{
				// Tag 8 is field 1 and tag 16 is field 2, both varints. The reward request further
				// down uses the same layout.
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (StatusFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Status);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (ConfigIdFlag_)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (StatusFlag_)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Status);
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
					Status = input.ReadInt32();
					StatusFlag_ = true;
					break;
				}
			}
		}
	}
	/// <summary>
	/// Has no fields, so WriteTo writes nothing, CalculateSize returns 0, and MergeFrom discards
	/// whatever tags arrive.
	/// </summary>
	public sealed class ReqTikTokRewardState : Google.Protobuf.IMessage	{
		private static readonly Google.Protobuf.MessageParser<ReqTikTokRewardState> _parser = new Google.Protobuf.MessageParser<ReqTikTokRewardState>(() => new ReqTikTokRewardState());		
		public static Google.Protobuf.MessageParser<ReqTikTokRewardState> Parser { get { return _parser; } }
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
	public sealed class AckTikTokRewardState : Google.Protobuf.IMessage	{
		private static readonly Google.Protobuf.MessageParser<AckTikTokRewardState> _parser = new Google.Protobuf.MessageParser<AckTikTokRewardState>(() => new AckTikTokRewardState());
		public bool RewardInfosFlag_;
		private static readonly Google.Protobuf.FieldCodec<PBTikTokReward> _repeated_rewardInfos_codec
			= Google.Protobuf.FieldCodec.ForMessage(10, PBTikTokReward.Parser);
		private readonly Google.Protobuf.Collections.RepeatedField<PBTikTokReward> rewardInfos_ = new Google.Protobuf.Collections.RepeatedField<PBTikTokReward>();
		public static Google.Protobuf.MessageParser<AckTikTokRewardState> Parser { get { return _parser; } }
		public Google.Protobuf.Collections.RepeatedField<PBTikTokReward> RewardInfos
		{
			get {
				// The list has no setter, so obtaining it for filling raises the flag, and WriteTo
				// then includes the list.
				RewardInfosFlag_ = true;
 				return rewardInfos_; 
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (RewardInfosFlag_)
			{
				rewardInfos_.WriteTo(output, _repeated_rewardInfos_codec);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (RewardInfosFlag_)
			{
				num += rewardInfos_.CalculateSize(_repeated_rewardInfos_codec);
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
					// Entries from every occurrence of field 1 are appended, so the list grows
					// across repeated MergeFrom calls on the same instance.
					rewardInfos_.AddEntriesFrom(input, _repeated_rewardInfos_codec);
					RewardInfosFlag_ = true;
					break;
				}
			}
		}
	}
	/// <summary>
	/// Carries a config id and a status as fields 1 and 2. This is the same wire layout as the
	/// reward entry above, so either type can parse the other's bytes.
	/// </summary>
	public sealed class ReqTikTokReward : Google.Protobuf.IMessage	{
		private static readonly Google.Protobuf.MessageParser<ReqTikTokReward> _parser = new Google.Protobuf.MessageParser<ReqTikTokReward>(() => new ReqTikTokReward());
		public bool ConfigIdFlag_;
		private int configId_;
		public bool StatusFlag_;
		private int status_;
		public static Google.Protobuf.MessageParser<ReqTikTokReward> Parser { get { return _parser; } }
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
		public int Status
		{
			get {
				return status_;
			}
			set {
				status_ = value;
				StatusFlag_ = true;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (ConfigIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (StatusFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Status);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (ConfigIdFlag_)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (StatusFlag_)
			{
				// Size example: ConfigId 12 and Status 1 give (1 + 1) + (1 + 1) = 4 bytes. A
				// negative value instead costs 1 + 10.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Status);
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
					Status = input.ReadInt32();
					StatusFlag_ = true;
					break;
				}
			}
		}
    }
    /// <summary>
    /// Reply holding a single bool at field 1, emitted only after IsNeed has been assigned or
    /// parsed.
    /// </summary>
    public sealed class AckNeedPopUp : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<AckNeedPopUp> _parser = new Google.Protobuf.MessageParser<AckNeedPopUp>(() => new AckNeedPopUp());
        public bool IsNeedFlag_;
        private bool isNeed_;
        public static Google.Protobuf.MessageParser<AckNeedPopUp> Parser { get { return _parser; } }
        public bool IsNeed
        {
            get
            {
                return isNeed_;
            }
            set
            {
                isNeed_ = value;
                IsNeedFlag_ = true;
            }
        }
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (IsNeedFlag_)
            {
                output.WriteRawTag(8);
                output.WriteBool(IsNeed);
            }
        }
        public int CalculateSize()
        {
            int num = 0;
            if (IsNeedFlag_)
            {
                // One tag byte (8) plus one byte for the encoded bool, whether it is true or
                // false.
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
                    case 8u:
                        // A later occurrence of field 1 overwrites an earlier one.
                        IsNeed = input.ReadBool();
                        IsNeedFlag_ = true;
                        break;
                }
            }
        }
    }
}
