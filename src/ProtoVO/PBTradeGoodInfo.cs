/*
 * Describes one good offered in a trade, with four int32 fields (id, config id, type and count)
 * and up to three nested messages holding pet, equipment or prop details. Each setter pairs with a
 * public flag, and serialization writes, sizes and reads only flagged fields, in field-number
 * order 1 to 7. The nested pet starts at field 5 here but at field 4 in PBTemporaryGood, so the
 * same types travel under different tags in the two messages.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	//message PBTradeGoodInfo
	public sealed class PBTradeGoodInfo : IMessage//20106
	{
		public bool IdFlag_ = false;
		private int id_;
		public bool ConfigIdFlag_ = false;
		private int configId_;
		public bool TypeFlag_ = false;
		private int type_;
		public bool CountFlag_ = false;
		private int count_;
		public bool PetInfoFlag_ = false;
		private PBPet petInfo_;
		public bool EqupInfoFlag_ = false;
		private EquipItemInfo equpInfo_;
		public bool ItemInfoFlag_ = false;
		private PropItemInfo itemInfo_;

		public static MessageParser<PBTradeGoodInfo> Parser
		{ 
			get { return _parser; } 
		}
		private static readonly MessageParser<PBTradeGoodInfo> _parser = new MessageParser<PBTradeGoodInfo>(() => new PBTradeGoodInfo());

		public int Id
		{
			get { return id_; }
			set
			{
				id_ = value;
				IdFlag_ = true;
			}
		}
		public int ConfigId /*配置表id*/
		{
			get { return configId_; }
			set
			{
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}
		public int Type
		{
			get { return type_; }
			set
			{
				type_ = value;
				TypeFlag_ = true;
			}
		}
		public int Count /*数量*/
		{
			get { return count_; }
			set
			{
				count_ = value;
				CountFlag_ = true;
			}
		}
		public PBPet PetInfo /*宠物*/
		{
			get { return petInfo_; }
			set
			{
				petInfo_ = value;
				PetInfoFlag_ = true;
			}
		}
		public EquipItemInfo EqupInfo /*装备*/
		{
			get { return equpInfo_; }
			set
			{
				equpInfo_ = value;
				EqupInfoFlag_ = true;
			}
		}
		public PropItemInfo ItemInfo /*道具*/
		{
			get { return itemInfo_; }
			set
			{
				itemInfo_ = value;
				ItemInfoFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (IdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
			if (ConfigIdFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(ConfigId);
			}
			if (TypeFlag_)
			{
				output.WriteRawTag(24);
				// Type is written as a plain int32 with no range check, so any value round-trips.
				output.WriteInt32(Type);
			}
			if (CountFlag_)
			{
				output.WriteRawTag(32);
				// Tag 32 is field 4 with the varint wire type. A negative Count takes ten bytes.
				output.WriteInt32(Count);
			}
			if (PetInfoFlag_)
			{
				// Tags 42, 50 and 58 are fields 5, 6 and 7 with wire type 2. Each is followed by
				// the nested length and then its bytes.
				output.WriteRawTag(42);
				output.WriteMessage(PetInfo);
			}
			if (EqupInfoFlag_)
			{
				output.WriteRawTag(50);
				output.WriteMessage(EqupInfo);
			}
			if (ItemInfoFlag_)
			{
				output.WriteRawTag(58);
				output.WriteMessage(this.ItemInfo);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (IdFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Id);
			}
			if (ConfigIdFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (TypeFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (CountFlag_)
			{
				// For example, Count 5 costs 1 + 1 = 2 bytes and Count 1000 costs 1 + 2 = 3.
				size += 1 + CodedOutputStream.ComputeInt32Size(Count);
			}
			if (PetInfoFlag_)
			{
				// The nested size includes its varint length prefix. A 130-byte pet needs a 2-byte
				// prefix, so it costs 1 + 2 + 130 = 133.
				size += 1 + CodedOutputStream.ComputeMessageSize(PetInfo);
			}
			if (EqupInfoFlag_)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(EqupInfo);
			}
			if (ItemInfoFlag_)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(this.ItemInfo);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input)
		{
			uint tag;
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
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}
					case 24:
					{
						Type = input.ReadInt32();
						TypeFlag_ = true;
						break;
					}
					case 32:
					{
						Count = input.ReadInt32();
						CountFlag_ = true;
						break;
					}
					case 42:
					{
						// Merges into the existing nested instance when one is present, so fields
						// absent from this input keep their earlier values.
						if (petInfo_ == null)
						{
							petInfo_ = new PBPet();
						}
						input.ReadMessage(petInfo_);
						PetInfoFlag_ = true;
						break;
					}
					case 50:
					{
						if (equpInfo_ == null)
						{
							equpInfo_ = new EquipItemInfo();
						}
						input.ReadMessage(equpInfo_);
						EqupInfoFlag_ = true;
						break;
					}
					case 58:
					{
						if (itemInfo_ == null)
						{
							itemInfo_ = new PropItemInfo();
						}
						input.ReadMessage(itemInfo_);
						ItemInfoFlag_ = true;
						break;
					}
					default:
					{
						// Skipping unknown tags lets a sender add fields without breaking this
						// reader.
						input.SkipLastField();
						break;
					}
					
				}
			}
		}
	}
}
