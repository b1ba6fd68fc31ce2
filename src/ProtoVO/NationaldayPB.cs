/*
 * Protobuf message classes for a task list and a reward claim: an empty request, a reply with a
 * repeated list of task entries, and a request naming one entry by ConfigId. Each entry holds
 * int32 ConfigId, int32 Value and bool IsGet as fields 1 to 3. Scalars are written only when their
 * flag is set, by the setter or by a parse. The list is written once its getter has been touched
 * or an entry has been parsed.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	/// <summary>
	/// Task entry. WriteTo emits its fields in tag order 8, 16, 24.
	/// </summary>
	public sealed class PBNationalDayTaskInfo : IMessage
	{
		public bool ConfigIdFlag_;
		private int configId_;

		public bool ValueFlag_;
		private int value_;

		public bool IsGetFlag_;
		private bool isGet_;

		public static MessageParser<PBNationalDayTaskInfo> Parser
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

		public int Value
		{
			get
			{
				return value_;
			}
			set
			{
				value_ = value;
				ValueFlag_ = true;
			}
		}

		public bool IsGet
		{
			get
			{
				return isGet_;
			}
			set
			{
				isGet_ = value;
				IsGetFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (ConfigIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
			if (ValueFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Value);
			}
			if (IsGetFlag_)
			{
				output.WriteRawTag(24);
				output.WriteBool(IsGet);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ConfigIdFlag_)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (ValueFlag_)
			{
				// Value 150 encodes as a 2-byte varint, so this adds 3. A negative Value adds 11.
				num += 1 + CodedOutputStream.ComputeInt32Size(Value);
			}
			if (IsGetFlag_)
			{
				// IsGet is a bool: one varint byte after its one-byte tag.
				num += 2;
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				// Tags other than 8, 16 and 24 are skipped, including these same fields sent with
				// another wire type.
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
					// Value is read as a signed int32, so a 10-byte varint from a negative value
					// round-trips.
					Value = input.ReadInt32();
					ValueFlag_ = true;
					break;
				case 24u:
					IsGet = input.ReadBool();
					IsGetFlag_ = true;
					break;
				}
			}
		}

		private static readonly MessageParser<PBNationalDayTaskInfo> _parser = new MessageParser<PBNationalDayTaskInfo>(() => new PBNationalDayTaskInfo());
	}

	/// <summary>
	/// Empty request: nothing is written, the size is 0, and SkipLastField discards every incoming
	/// tag.
	/// </summary>
	public sealed class ReqNationalDayTask : IMessage
	{
		public static MessageParser<ReqNationalDayTask> Parser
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

		private static readonly MessageParser<ReqNationalDayTask> _parser = new MessageParser<ReqNationalDayTask>(() => new ReqNationalDayTask());
	}

	public sealed class AckNationalDayTask : IMessage
	{
		public bool TaskInfoFlag_;
		/// <summary>
		/// Tag 10 is field 1, length-delimited. Each task entry is framed by its own tag and a
		/// length taken from its CalculateSize.
		/// </summary>
		private static readonly FieldCodec<PBNationalDayTaskInfo> _repeated_taskInfo_codec = FieldCodec.ForMessage(10u, PBNationalDayTaskInfo.Parser);

		private readonly RepeatedField<PBNationalDayTaskInfo> taskInfo_ = new RepeatedField<PBNationalDayTaskInfo>();

		public static MessageParser<AckNationalDayTask> Parser
		{
			get
			{
				return _parser;
			}
		}

		public RepeatedField<PBNationalDayTaskInfo> TaskInfo
		{
			get
			{
				// Reading TaskInfo raises the flag. An empty list still writes nothing.
				TaskInfoFlag_ = true;
				return taskInfo_;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (TaskInfoFlag_)
			{
				taskInfo_.WriteTo(output, _repeated_taskInfo_codec);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (TaskInfoFlag_)
			{
				num += taskInfo_.CalculateSize(_repeated_taskInfo_codec);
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
				// Appends one parsed entry per tag-10 record. Earlier entries are kept.
				taskInfo_.AddEntriesFrom(input, _repeated_taskInfo_codec);
				TaskInfoFlag_ = true;
			}
		}

		private static readonly MessageParser<AckNationalDayTask> _parser = new MessageParser<AckNationalDayTask>(() => new AckNationalDayTask());
	}

	/// <summary>
	/// Claim request carrying one int32 ConfigId as field 1, written only once set.
	/// </summary>
	public sealed class ReqNationalDayGetReward : IMessage
	{
		public bool ConfigIdFlag_;
		private int configId_;

		public static MessageParser<ReqNationalDayGetReward> Parser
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
				// A repeated field 1 overwrites the earlier ConfigId.
				ConfigId = input.ReadInt32();
				ConfigIdFlag_ = true;
			}
		}

		/// <summary>
		/// Each parse builds a fresh instance through this factory.
		/// </summary>
		private static readonly MessageParser<ReqNationalDayGetReward> _parser = new MessageParser<ReqNationalDayGetReward>(() => new ReqNationalDayGetReward());
	}
}
