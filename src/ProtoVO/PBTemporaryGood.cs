/*
 * Describes one stored good with three int32 fields (id, category and end time) and four optional
 * nested messages: pet, equipment item, prop item and get-back cost. Setters raise paired public
 * flags. WriteTo, CalculateSize and MergeFrom handle only flagged fields, writing them in
 * field-number order 1 to 7. Nested messages are written length-delimited, each preceded by the
 * size from its own CalculateSize, so every nested type must report a size that matches what it
 * writes.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	//message PBTemporaryGood
	public sealed class PBTemporaryGood : IMessage//20500
	{
		public bool IdFlag_ = false;
		private int id_;
		public bool CategoryFlag_ = false;
		private int category_;
		public bool EndTimeFlag_ = false;
		private int endTime_;
		public bool PetFlag_ = false;
		private PBPet pet_;
		public bool EquipFlag_ = false;
		private EquipItemInfo equip_;
		public bool PropFlag_ = false;
		private PropItemInfo prop_;
		public bool GetBackCostFlag_ = false;
		private KeyValueMap getBackCost_;

		public static MessageParser<PBTemporaryGood> Parser
		{ 
			get { return _parser; } 
		}
		private static readonly MessageParser<PBTemporaryGood> _parser = new MessageParser<PBTemporaryGood>(() => new PBTemporaryGood());

		public int Id /*暂存物id*/
		{
			get { return id_; }
			set
			{
				id_ = value;
				IdFlag_ = true;
			}
		}
		public int Category /*暂存物类型, 1:物品, 2:装备, 3:宠物, 10:其他玩家给的金钱, 11:灵气, 12:经验*/
		{
			get { return category_; }
			set
			{
				category_ = value;
				CategoryFlag_ = true;
			}
		}
		public int EndTime /*结束时间*/
		{
			get { return endTime_; }
			set
			{
				endTime_ = value;
				EndTimeFlag_ = true;
			}
		}
		public PBPet Pet /*宠物信息*/
		{
			get { return pet_; }
			set
			{
				pet_ = value;
				PetFlag_ = true;
			}
		}
		public EquipItemInfo Equip /*装备信息*/
		{
			get { return equip_; }
			set
			{
				equip_ = value;
				EquipFlag_ = true;
			}
		}
		public PropItemInfo Prop /*物品信息*/
		{
			get { return prop_; }
			set
			{
				prop_ = value;
				PropFlag_ = true;
			}
		}
		public KeyValueMap GetBackCost /*获取花费*/
		{
			get { return getBackCost_; }
			set
			{
				getBackCost_ = value;
				GetBackCostFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (IdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
			if (CategoryFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Category);
			}
			if (EndTimeFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(EndTime);
			}
			if (PetFlag_)
			{
				// Tag 34 is field 4 with wire type 2, so the nested Pet follows as a length prefix
				// and then its bytes. Fields 5 to 7 use tags 42, 50 and 58 in the same way.
				output.WriteRawTag(34);
				output.WriteMessage(Pet);
			}
			if (EquipFlag_)
			{
				output.WriteRawTag(42);
				output.WriteMessage(Equip);
			}
			if (PropFlag_)
			{
				output.WriteRawTag(50);
				output.WriteMessage(Prop);
			}
			if (GetBackCostFlag_)
			{
				output.WriteRawTag(58);
				output.WriteMessage(GetBackCost);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (IdFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Id);
			}
			if (CategoryFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Category);
			}
			if (EndTimeFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(EndTime);
			}
			if (PetFlag_)
			{
				// ComputeMessageSize adds the varint length prefix to the nested size. For
				// example, a 200-byte Pet costs 1 + 2 + 200 = 203.
				size += 1 + CodedOutputStream.ComputeMessageSize(Pet);
			}
			if (EquipFlag_)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Equip);
			}
			if (PropFlag_)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Prop);
			}
			if (GetBackCostFlag_)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(GetBackCost);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input)
		{
			uint tag;
			// ReadTag yields 0 at the end of input, or at the end of the enclosing nested message,
			// which ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					case 8:
					{
						Id = input.ReadInt32();
						IdFlag_ = true;
						break;
					}
					case 16:
					{
						Category = input.ReadInt32();
						CategoryFlag_ = true;
						break;
					}
					case 24:
					{
						EndTime = input.ReadInt32();
						EndTimeFlag_ = true;
						break;
					}
					case 34:
					{
						// A nested message that appears again, or was already set by a caller, is
						// merged into the existing object rather than replaced. Its earlier fields
						// stay unless the input overrides them, and that object may be the one the
						// caller assigned.
						if (pet_ == null)
						{
							pet_ = new PBPet();
						}
						input.ReadMessage(pet_);
						PetFlag_ = true;
						break;
					}
					case 42:
					{
						if (equip_ == null)
						{
							equip_ = new EquipItemInfo();
						}
						input.ReadMessage(equip_);
						EquipFlag_ = true;
						break;
					}
					case 50:
					{
						if (prop_ == null)
						{
							prop_ = new PropItemInfo();
						}
						input.ReadMessage(prop_);
						PropFlag_ = true;
						break;
					}
					case 58:
					{
						if (getBackCost_ == null)
						{
							getBackCost_ = new KeyValueMap();
						}
						input.ReadMessage(getBackCost_);
						GetBackCostFlag_ = true;
						break;
					}
					default:
					{
						// Unknown tags are skipped, so a sender with added fields can still be
						// read.
						input.SkipLastField();
						break;
					}
					
				}
			}
		}
	}
}
