/*
 * Three protobuf message classes, each carrying one optional int32 ConfigId as field 1. Each class
 * pairs a private value with a public presence flag. The setter and MergeFrom raise the flag, and
 * WriteTo and CalculateSize emit the field only while it is raised. So an explicitly set zero is
 * still sent, while an untouched field is left out. The static Parser builds a fresh instance for
 * each parse and fills it through MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	public sealed class AckMechanicalBonusClaimDay : IMessage
	{
		/// <summary>
		/// Presence flag. It is public, so callers can also clear it to drop the field from output
		/// without changing the stored value.
		/// </summary>
		public bool ConfigIdFlag_;
		private int configId_;

		public static MessageParser<AckMechanicalBonusClaimDay> Parser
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
				// Tag 8 is field 1 with the varint wire type ((1 << 3) | 0).
				output.WriteRawTag(8);
				output.WriteInt32(ConfigId);
			}
		}

		public int CalculateSize()
		{
			int num = 0;
			if (ConfigIdFlag_)
			{
				// The size is one tag byte plus the varint length. ConfigId 5 gives 1+1=2 and 300
				// gives 1+2=3. Any negative value gives 1+10=11, because int32 is sign-extended to
				// 64 bits on the wire.
				num += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input)
		{
			uint num;
			// ReadTag returns 0 at the end of input, which ends the loop. Unknown tags are
			// skipped, and a repeated field 1 simply overwrites the earlier value.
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

		private static readonly MessageParser<AckMechanicalBonusClaimDay> _parser = new MessageParser<AckMechanicalBonusClaimDay>(() => new AckMechanicalBonusClaimDay());
	}

	public sealed class ReqMechanicalBonusClaimExtra : IMessage
	{
		public bool ConfigIdFlag_;
		private int configId_;

		public static MessageParser<ReqMechanicalBonusClaimExtra> Parser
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

		private static readonly MessageParser<ReqMechanicalBonusClaimExtra> _parser = new MessageParser<ReqMechanicalBonusClaimExtra>(() => new ReqMechanicalBonusClaimExtra());
	}

	public sealed class AckMechanicalBonusClaimExtra : IMessage
	{
		public bool ConfigIdFlag_;
		private int configId_;

		public static MessageParser<AckMechanicalBonusClaimExtra> Parser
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

		private static readonly MessageParser<AckMechanicalBonusClaimExtra> _parser = new MessageParser<AckMechanicalBonusClaimExtra>(() => new AckMechanicalBonusClaimExtra());
	}
}
