/*
 * Defines four protobuf messages. Two pair a list of PBPet messages with an integer count, and two
 * hold only a list of integer ids. All four use the presence-flag pattern: a setter or list getter
 * raises a public flag, and WriteTo and CalculateSize cover only flagged fields. MergeFrom appends
 * list entries and skips unknown tags until ReadTag returns 0. The PBPet lists are written as
 * repeated length-prefixed messages, so their sizes depend on PBPet.CalculateSize.
 */
using pb = global::Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	public sealed class AckUpdatePet : pb::IMessage
	{
		private static readonly pb::MessageParser<AckUpdatePet> _parser = new pb::MessageParser<AckUpdatePet>(() => new AckUpdatePet());
		public static pb::MessageParser<AckUpdatePet> Parser { get { return _parser; } }
		private readonly RepeatedField<global::ProtoVO.PBPet> petList_ = new RepeatedField<global::ProtoVO.PBPet>();
		/// <summary>
		/// 10 is field 1 with wire type 2, one length-prefixed PBPet per entry.
		/// </summary>
		private static readonly pb::FieldCodec<global::ProtoVO.PBPet> _repeated_petList_codec
		 = pb::FieldCodec.ForMessage(10u, global::ProtoVO.PBPet.Parser);

		public bool PetListFlag_;
		public bool BagSizeFlag_;
		private int bagSize_;

		/// <summary>
		/// Reading the list raises PetListFlag_, so code that only inspects it after parsing also
		/// marks it for writing; an empty list still writes nothing.
		/// </summary>
		public RepeatedField<global::ProtoVO.PBPet> PetList
		{
			get {
				this.PetListFlag_ = true;
				return this.petList_;
			}
		}
		public int BagSize
		{
			get { return bagSize_; }
			set
			{
				bagSize_ = value;
				this.BagSizeFlag_ = true;
			}
		}

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (this.PetListFlag_)
			{
				this.petList_.WriteTo(output, _repeated_petList_codec);
			}
			if (this.BagSizeFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(BagSize);
			}
		}

		public int CalculateSize()
		{
			var __ret__ = 0;
			if (this.PetListFlag_)
			{
				// Each PBPet adds one tag byte, a varint length and its own CalculateSize result.
				__ret__ += this.petList_.CalculateSize(_repeated_petList_codec);
			}
			if (this.BagSizeFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(BagSize);
			}
			return __ret__;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
					{
						// Each tag-10 entry appends one PBPet, so entries spread across the input,
						// or merged into a used instance, are all kept.
						this.petList_.AddEntriesFrom(input, _repeated_petList_codec);
						this.PetListFlag_ = true;
						break;
					}
					case 16:
					{
						// The setter already raises BagSizeFlag_; a later tag 16 in the same input
						// overwrites the earlier value.
						BagSize = input.ReadInt32();
						this.BagSizeFlag_ = true;
						break;
					}
				}
			}
		}
	}
	public sealed class AckRemovePet : pb::IMessage
	{
		private static readonly pb::MessageParser<AckRemovePet> _parser = new pb::MessageParser<AckRemovePet>(() => new AckRemovePet());
		public static pb::MessageParser<AckRemovePet> Parser { get { return _parser; } }
		private readonly RepeatedField<int> petIds_ = new RepeatedField<int>();
		/// <summary>
		/// ForInt32 with tag 10 means field 1 written packed: ids 7 and 300 become tag 10, length
		/// 3, then bytes 7, 172 and 2.
		/// </summary>
		private static readonly pb::FieldCodec<int> _repeated_petIds_codec
		 = pb::FieldCodec.ForInt32(10u);

		public bool PetIdsFlag_;
		public RepeatedField<int> PetIds
		{
			get {
				this.PetIdsFlag_ = true;
				return this.petIds_;
			}
		}
		/// <summary>
		/// An empty list writes nothing even when PetIdsFlag_ is set, so an instance with no ids
		/// serializes to zero bytes.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output)
		{
			if (this.PetIdsFlag_)
			{
				this.petIds_.WriteTo(output, _repeated_petIds_codec);
			}
		}

		public int CalculateSize()
		{
			var __ret__ = 0;
			if (this.PetIdsFlag_)
			{
				__ret__ += this.petIds_.CalculateSize(_repeated_petIds_codec);
			}
			return __ret__;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					// Accepts the packed form (10) and the unpacked varint form (8 = 1 << 3); both
					// go through AddEntriesFrom and append.
					case 10:
					case 8:
					{
						this.petIds_.AddEntriesFrom(input, _repeated_petIds_codec);
						this.PetIdsFlag_ = true;
						break;
					}
				}
			}
		}
	}
	public sealed class AckUpdatePetHouse : pb::IMessage
	{
		private static readonly pb::MessageParser<AckUpdatePetHouse> _parser = new pb::MessageParser<AckUpdatePetHouse>(() => new AckUpdatePetHouse());
		public static pb::MessageParser<AckUpdatePetHouse> Parser { get { return _parser; } }
		private readonly RepeatedField<global::ProtoVO.PBPet> petList_ = new RepeatedField<global::ProtoVO.PBPet>();
		private static readonly pb::FieldCodec<global::ProtoVO.PBPet> _repeated_petList_codec
		 = pb::FieldCodec.ForMessage(10u, global::ProtoVO.PBPet.Parser);

		public bool PetListFlag_;
		public bool StoreSizeFlag_;
		private int storeSize_;

		public RepeatedField<global::ProtoVO.PBPet> PetList
		{
			get {
				this.PetListFlag_ = true;
				return this.petList_;
			}
		}
		/// <summary>
		/// StoreSize is field 3 (tag 24), whereas BagSize in AckUpdatePet is field 2 (tag 16); the
		/// two messages are otherwise laid out alike.
		/// </summary>
		public int StoreSize
		{
			get { return storeSize_; }
			set
			{
				storeSize_ = value;
				this.StoreSizeFlag_ = true;
			}
		}

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (this.PetListFlag_)
			{
				this.petList_.WriteTo(output, _repeated_petList_codec);
			}
			if (this.StoreSizeFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(StoreSize);
			}
		}

		public int CalculateSize()
		{
			var __ret__ = 0;
			if (this.PetListFlag_)
			{
				__ret__ += this.petList_.CalculateSize(_repeated_petList_codec);
			}
			if (this.StoreSizeFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(StoreSize);
			}
			return __ret__;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
					{
						this.petList_.AddEntriesFrom(input, _repeated_petList_codec);
						this.PetListFlag_ = true;
						break;
					}
					case 24:
					{
						StoreSize = input.ReadInt32();
						this.StoreSizeFlag_ = true;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Same layout and parsing as AckRemovePet: field 1 as packed ints, read from either tag 8 or
	/// tag 10.
	/// </summary>
	public sealed class AckRemovePetHouse : pb::IMessage
	{
		private static readonly pb::MessageParser<AckRemovePetHouse> _parser = new pb::MessageParser<AckRemovePetHouse>(() => new AckRemovePetHouse());
		public static pb::MessageParser<AckRemovePetHouse> Parser { get { return _parser; } }
		private readonly RepeatedField<int> petIds_ = new RepeatedField<int>();
		private static readonly pb::FieldCodec<int> _repeated_petIds_codec
		 = pb::FieldCodec.ForInt32(10u);

		public bool PetIdsFlag_;
		public RepeatedField<int> PetIds
		{
			get {
				this.PetIdsFlag_ = true;
				return this.petIds_;
			}
		}
		public void WriteTo(pb::CodedOutputStream output)
		{
			if (this.PetIdsFlag_)
			{
				this.petIds_.WriteTo(output, _repeated_petIds_codec);
			}
		}

		public int CalculateSize()
		{
			var __ret__ = 0;
			if (this.PetIdsFlag_)
			{
				__ret__ += this.petIds_.CalculateSize(_repeated_petIds_codec);
			}
			return __ret__;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
					case 8:
					{
						this.petIds_.AddEntriesFrom(input, _repeated_petIds_codec);
						this.PetIdsFlag_ = true;
						break;
					}
				}
			}
		}
	}
}
