/*
 * Carries five optional int32 fields for one team member (member id, mp, hp, max hp and max mp)
 * and converts them to and from the protobuf wire format. Each setter stores its value and raises
 * the paired public flag. WriteTo, CalculateSize and MergeFrom all key off those flags, so only
 * assigned fields travel, and a field set to zero is still written. CalculateSize must match
 * WriteTo byte for byte, because Google.Protobuf uses it when writing length prefixes.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	//ss_team;content:update_hp_mp;message:team update char's hp & mp;
	public sealed class AckTeamUpdateHpMp : IMessage//3127
	{
		public bool MemberIdFlag_ = false;
		private int memberId_;
		public bool MpFlag_ = false;
		private int mp_;
		public bool HpFlag_ = false;
		private int hp_;
		public bool MaxHpFlag_ = false;
		private int maxHp_;
		public bool MaxMpFlag_ = false;
		private int maxMp_;

		public static MessageParser<AckTeamUpdateHpMp> Parser
		{ 
			get { return _parser; } 
		}
		private static readonly MessageParser<AckTeamUpdateHpMp> _parser = new MessageParser<AckTeamUpdateHpMp>(() => new AckTeamUpdateHpMp());

		public int MemberId /*队伍成员编号*/
		{
			get { return memberId_; }
			set
			{
				memberId_ = value;
				MemberIdFlag_ = true;
			}
		}
		public int Mp /*当前魔法*/
		{
			get { return mp_; }
			set
			{
				mp_ = value;
				MpFlag_ = true;
			}
		}
		public int Hp /*当前体力*/
		{
			get { return hp_; }
			set
			{
				hp_ = value;
				HpFlag_ = true;
			}
		}
		public int MaxHp /*血量上限*/
		{
			get { return maxHp_; }
			set
			{
				maxHp_ = value;
				MaxHpFlag_ = true;
			}
		}
		public int MaxMp /*魔法上限*/
		{
			get { return maxMp_; }
			set
			{
				maxMp_ = value;
				MaxMpFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (MemberIdFlag_)
			{
				// A tag is the field number shifted left three bits, ORed with wire type 0, so
				// fields 1 to 5 give 8, 16, 24, 32 and 40.
				output.WriteRawTag(8);
				output.WriteInt32(MemberId);
			}
			if (MpFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Mp);
			}
			if (HpFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Hp);
			}
			if (MaxHpFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(MaxHp);
			}
			if (MaxMpFlag_)
			{
				output.WriteRawTag(40);
				output.WriteInt32(MaxMp);
			}

		}
		public int CalculateSize()
		{
			int size = 0;
			if (MemberIdFlag_)
			{
				// Each field costs one tag byte plus its varint length. For example, MemberId 300
				// costs 1 + 2 = 3 bytes, while any negative value costs 1 + 10 = 11.
				size += 1 + CodedOutputStream.ComputeInt32Size(MemberId);
			}
			if (MpFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Mp);
			}
			if (HpFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Hp);
			}
			if (MaxHpFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(MaxHp);
			}
			if (MaxMpFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(MaxMp);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input)
		{
			uint tag;
			// ReadTag returns 0 at the end of input, which ends the loop. Fields may arrive in any
			// order, and a repeated tag overwrites the earlier value.
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					case 8:
					{
						MemberId = input.ReadInt32();
						MemberIdFlag_ = true;
						break;
					}
					case 16:
					{
						Mp = input.ReadInt32();
						MpFlag_ = true;
						break;
					}
					case 24:
					{
						Hp = input.ReadInt32();
						HpFlag_ = true;
						break;
					}
					case 32:
					{
						MaxHp = input.ReadInt32();
						MaxHpFlag_ = true;
						break;
					}
					case 40:
					{
						MaxMp = input.ReadInt32();
						MaxMpFlag_ = true;
						break;
					}
					default:
					{
						// Unknown tags are skipped, so input carrying extra fields still parses.
						input.SkipLastField();
						break;
					}
					
				}
			}
		}
	}
}
