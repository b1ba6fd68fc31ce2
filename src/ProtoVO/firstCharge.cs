/*
 * Defines four protobuf messages: an info entry (config id, status, a show bool, an int32 end
 * time), a reply listing such entries, a request naming one config id, and an empty page request.
 * The reply embeds the info entries, so parsing the reply runs the entry's MergeFrom once per
 * element. Writing it takes each element's length prefix from the entry's CalculateSize. Every
 * field is emitted only when its public presence flag was raised by a setter, the list getter or
 * parsing.
 */
using ProtoVO;

namespace ProtoVO {
    public sealed class PBFirstChargeInfo : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<PBFirstChargeInfo> _parser = new Google.Protobuf.MessageParser<PBFirstChargeInfo>(() => new PBFirstChargeInfo());
		public bool ConfigIdFlag_;
		private int configId_;
		public bool StatusFlag_;
		private int status_;
		public bool IsShowFlag_;
		private bool isShow_;
		public bool EndTimeFlag_;
		/// <summary>
		/// End time is held and encoded as an int32 (field 4, varint) through WriteInt32 and
		/// ReadInt32.
		/// </summary>
		private int endTime_;
		public static Google.Protobuf.MessageParser<PBFirstChargeInfo> Parser { get { return _parser; } }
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
		public bool IsShow
		{
			get {
				return isShow_;
			}
			set {
				isShow_ = value;
				IsShowFlag_ = true;
			}
		}
		public int EndTime
		{
			get {
				return endTime_;
			}
			set {
				endTime_ = value;
				EndTimeFlag_ = true;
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
			if (IsShowFlag_)
			{
				// Tag 24 is field 3 as a varint. CalculateSize counts the bool as a constant 2
				// bytes, one for the tag and one for the value.
				output.WriteRawTag(24);
				output.WriteBool(IsShow);
			}
			if (EndTimeFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(EndTime);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (ConfigIdFlag_)
			{
				// A negative int32 is sign-extended to a 10-byte varint, so a negative ConfigId
				// makes this term 11.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (StatusFlag_)
			{
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Status);
			}
			if (IsShowFlag_)
			{
				num += 2;
			}
			if (EndTimeFlag_)
			{
				// Example: EndTime 100,000 needs 3 varint bytes (range 16,384 to 2,097,151), so
				// this adds 4.
				num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(EndTime);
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
				case 24u:
					IsShow = input.ReadBool();
					IsShowFlag_ = true;
					break;
				case 32u:
					// Each scalar read overwrites the previous value, so the last occurrence of a
					// tag wins.
					EndTime = input.ReadInt32();
					EndTimeFlag_ = true;
					break;
				}
			}
		}
    }
    public sealed class AckFirstChargeState : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<AckFirstChargeState> _parser = new Google.Protobuf.MessageParser<AckFirstChargeState>(() => new AckFirstChargeState());
		public bool FirstChargeInfosFlag_;
		private static readonly Google.Protobuf.FieldCodec<PBFirstChargeInfo> _repeated_firstChargeInfos_codec
			= Google.Protobuf.FieldCodec.ForMessage(10, PBFirstChargeInfo.Parser);
		private readonly Google.Protobuf.Collections.RepeatedField<PBFirstChargeInfo> firstChargeInfos_ = new Google.Protobuf.Collections.RepeatedField<PBFirstChargeInfo>();
		public static Google.Protobuf.MessageParser<AckFirstChargeState> Parser { get { return _parser; } }
		public Google.Protobuf.Collections.RepeatedField<PBFirstChargeInfo> FirstChargeInfos
		{
			get {
				// The list has no setter, so any access through this getter raises the flag and
				// makes WriteTo include the list.
				FirstChargeInfosFlag_ = true;
 				return firstChargeInfos_; 
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (FirstChargeInfosFlag_)
			{
				firstChargeInfos_.WriteTo(output, _repeated_firstChargeInfos_codec);
			}
		}
		public int CalculateSize()
		{
			int num = 0;
			if (FirstChargeInfosFlag_)
			{
				num += firstChargeInfos_.CalculateSize(_repeated_firstChargeInfos_codec);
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
					// AddEntriesFrom appends, so merging two replies into one instance combines
					// their entries.
					firstChargeInfos_.AddEntriesFrom(input, _repeated_firstChargeInfos_codec);
					FirstChargeInfosFlag_ = true;
					break;
				}
			}
		}
	}
	/// <summary>
	/// Carries only a config id in field 1. If ConfigId is never assigned, the message encodes to
	/// zero bytes.
	/// </summary>
	public sealed class ReqFirstCharge : Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<ReqFirstCharge> _parser = new Google.Protobuf.MessageParser<ReqFirstCharge>(() => new ReqFirstCharge());
		public bool ConfigIdFlag_;
		private int configId_;
		public static Google.Protobuf.MessageParser<ReqFirstCharge> Parser { get { return _parser; } }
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
    /// <summary>
    /// Has no fields, so it always encodes to zero bytes and MergeFrom skips any tag it meets.
    /// </summary>
    public sealed class ReqFirstChargePage : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<ReqFirstChargePage> _parser = new Google.Protobuf.MessageParser<ReqFirstChargePage>(() => new ReqFirstChargePage());
        public static Google.Protobuf.MessageParser<ReqFirstChargePage> Parser { get { return _parser; } }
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
}
