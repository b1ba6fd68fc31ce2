/*
 * Carries three optional int32 fields (partner id, op and target id) as protobuf fields 1 to 3
 * with varint encoding. Each setter raises a paired public flag. WriteTo, CalculateSize and
 * MergeFrom cover only flagged fields, so op 0 is still sent once assigned.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	// [400]【战斗】操作战斗助手
	//ss_team;content:partner_change_op;message:team partner change op;
	public sealed class ReqTeamPartnerChangeOp : IMessage//3124
	{
		public bool PartnerIdFlag_ = false;
		private int partnerId_;
		public bool OpFlag_ = false;
		private int op_;
		public bool TargetIdFlag_ = false;
		private int targetId_;

		public static MessageParser<ReqTeamPartnerChangeOp> Parser
		{ 
			get { return _parser; } 
		}
		private static readonly MessageParser<ReqTeamPartnerChangeOp> _parser = new MessageParser<ReqTeamPartnerChangeOp>(() => new ReqTeamPartnerChangeOp());

		public int PartnerId /*场景队伍成员编号*/
		{
			get { return partnerId_; }
			set
			{
				partnerId_ = value;
				PartnerIdFlag_ = true;
			}
		}
		public int Op /*伙伴操作(0.取消托管, 1.托管, 2.踢人)*/
		{
			get { return op_; }
			set
			{
				op_ = value;
				OpFlag_ = true;
			}
		}
		public int TargetId /*操作目标*/
		{
			get { return targetId_; }
			set
			{
				targetId_ = value;
				TargetIdFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (PartnerIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(PartnerId);
			}
			if (OpFlag_)
			{
				output.WriteRawTag(16);
				// Op is not range-checked here, so any int32 is written as given.
				output.WriteInt32(Op);
			}
			if (TargetIdFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(TargetId);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (PartnerIdFlag_)
			{
				// Each field costs one tag byte plus its varint length. For example, PartnerId 2,
				// Op 1 and TargetId 500 give 2 + 2 + 3 = 7 bytes.
				size += 1 + CodedOutputStream.ComputeInt32Size(PartnerId);
			}
			if (OpFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Op);
			}
			if (TargetIdFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(TargetId);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input)
		{
			uint tag;
			// Reading stops when ReadTag returns 0 at the end of input. A tag seen twice keeps the
			// later value.
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					case 8:
					{
						PartnerId = input.ReadInt32();
						PartnerIdFlag_ = true;
						break;
					}
					case 16:
					{
						Op = input.ReadInt32();
						OpFlag_ = true;
						break;
					}
					case 24:
					{
						TargetId = input.ReadInt32();
						TargetIdFlag_ = true;
						break;
					}
					default:
					{
						input.SkipLastField();
						break;
					}
					
				}
			}
		}
	}
}
