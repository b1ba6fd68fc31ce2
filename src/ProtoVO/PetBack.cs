/*
 * Defines three protobuf messages. The first is a request with a pet id, an operation, a second
 * id, a list of KeyValueMap stones and an index. The second is a reply with a pet id and an
 * optional nested PBPetBack. PBPetBack itself has integer fields, a KeyValueMap list and a packed
 * list of integers. In all three, setters and list getters raise a public presence flag, WriteTo
 * and CalculateSize include only flagged fields, and MergeFrom loops over tags until ReadTag
 * returns 0, skipping unknown ones. The reply embeds PBPetBack as a length-prefixed submessage, so
 * its size depends on PBPetBack.CalculateSize.
 */
using pb = global::Google.Protobuf;
using Google.Protobuf.Collections;
using System;

namespace ProtoVO
{
	public sealed class ReqPetResetRebirth : pb::IMessage
	{
		private static readonly pb::MessageParser<ReqPetResetRebirth> _parser = new pb::MessageParser<ReqPetResetRebirth>(() => new ReqPetResetRebirth());
		public static pb::MessageParser<ReqPetResetRebirth> Parser { get { return _parser; } }
		private readonly RepeatedField<global::ProtoVO.KeyValueMap> stone_ = new RepeatedField<global::ProtoVO.KeyValueMap>();
		/// <summary>
		/// 34 is field 4 with wire type 2, so each stone is written as a separate length-prefixed
		/// KeyValueMap; the scalar tags 8, 16, 24 and 40 are fields 1, 2, 3 and 5 as varints.
		/// </summary>
		private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_stone_codec
		 = pb::FieldCodec.ForMessage(34u, global::ProtoVO.KeyValueMap.Parser);

		/// <summary>
		/// A flag set to true writes its field even when the value is zero; a field never assigned
		/// is absent from the output.
		/// </summary>
		public bool IdFlag_;
		private int id_;

		public bool OpFlag_;
		private int op_;

		public bool MmIdFlag_;
		private int mmId_;

		public bool StoneFlag_;
		public bool IndexFlag_;
		private int index_;

		public int Id
		{
			get { return id_; }
			set
			{
				id_ = value;
				this.IdFlag_ = true;
			}
		}

		public int Op
		{
			get { return this.op_; }
			set
			{
				this.op_ = value;
				this.OpFlag_ = true;
			}
		}

		public int MmId
		{
			get { return mmId_; }
			set
			{
				mmId_ = value;
				this.MmIdFlag_ = true;
			}
		}

		/// <summary>
		/// Reading Stone marks it present; with no entries it still adds nothing to WriteTo or
		/// CalculateSize.
		/// </summary>
		public RepeatedField<global::ProtoVO.KeyValueMap> Stone
		{
			get {
				this.StoneFlag_ = true;
				return this.stone_;
			}
		}
		public int Index
		{
			get { return index_; }
			set
			{
				index_ = value;
				this.IndexFlag_ = true;
			}
		}

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (this.IdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
			if (this.OpFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Op);
			}
			if (this.MmIdFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(MmId);
			}
			if (this.StoneFlag_)
			{
				this.stone_.WriteTo(output, _repeated_stone_codec);
			}
			if (this.IndexFlag_)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Index);
			}
		}

		public int CalculateSize()
		{
			var __ret__ = 0;
			// Each scalar costs one tag byte plus its varint, e.g. Id = 5 and Op = 1 with no other
			// flags set give 2 + 2 = 4 bytes.
			if (this.IdFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
			}
			if (this.OpFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Op);
			}
			if (this.MmIdFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(MmId);
			}
			if (this.StoneFlag_)
			{
				__ret__ += this.stone_.CalculateSize(_repeated_stone_codec);
			}
			if (this.IndexFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
			}
			return __ret__;
		}

		/// <summary>
		/// Fields may arrive in any order; a scalar tag seen twice keeps the last value read, while
		/// stone entries accumulate.
		/// </summary>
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
					case 8:
					{
						Id = input.ReadInt32();
						this.IdFlag_ = true;
						break;
					}
					case 16:
					{
						Op = input.ReadInt32();
						this.OpFlag_ = true;
						break;
					}
					case 24:
					{
						MmId = input.ReadInt32();
						this.MmIdFlag_ = true;
						break;
					}
					case 34:
					{
						this.stone_.AddEntriesFrom(input, _repeated_stone_codec);
						this.StoneFlag_ = true;
						break;
					}
					case 40:
					{
						Index = input.ReadInt32();
						this.IndexFlag_ = true;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Carries a pet id as field 1 and a PBPetBack as field 2 (tag 18 = 2 &lt;&lt; 3 | 2,
	/// length-delimited).
	/// </summary>
	public sealed class AckPetResetRebirth : pb::IMessage
	{
		private static readonly pb::MessageParser<AckPetResetRebirth> _parser = new pb::MessageParser<AckPetResetRebirth>(() => new AckPetResetRebirth());
		public static pb::MessageParser<AckPetResetRebirth> Parser { get { return _parser; } }
		public bool PetIdFlag_;
		private int petId_;

		public bool NormalBackFlag_;
		private global::ProtoVO.PBPetBack normalBack_;

		public int PetId
		{
			get { return petId_; }
			set
			{
				petId_ = value;
				this.PetIdFlag_ = true;
			}
		}

		/// <summary>
		/// Assigning raises the flag whatever the value, so the next WriteTo includes this
		/// submessage.
		/// </summary>
		public global::ProtoVO.PBPetBack NormalBack
		{
			get { return this.normalBack_; }
			set
			{
				this.normalBack_ = value;
				this.NormalBackFlag_ = true;
			}
		}

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (this.PetIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			// WriteMessage emits the length of NormalBack before its bytes, which is why
			// CalculateSize uses ComputeMessageSize, itself built on PBPetBack.CalculateSize.
			if (this.NormalBackFlag_)
			{
				output.WriteRawTag(18);
				output.WriteMessage(NormalBack);
			}
		}

		public int CalculateSize()
		{
			var __ret__ = 0;
			if (this.PetIdFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
			}
			if (this.NormalBackFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeMessageSize(NormalBack);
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
					case 8:
					{
						PetId = input.ReadInt32();
						this.PetIdFlag_ = true;
						break;
					}
					case 18:
					{
						// An existing instance is reused, so a second field-2 entry in the input
						// merges into the first instead of replacing it, as protobuf merging does
						// for a singular message field.
						if (normalBack_ == null)
						{
							normalBack_ = new global::ProtoVO.PBPetBack();
						}
						input.ReadMessage(normalBack_);
						this.NormalBackFlag_ = true;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Fields are Blood 1, Binding 2, Attributes 3 as length-prefixed KeyValueMap entries (tag 26),
	/// Index 4, MeltQuality 5 and BoomAttrs 6.
	/// </summary>
	public sealed class PBPetBack : pb::IMessage
	{
		private static readonly pb::MessageParser<PBPetBack> _parser = new pb::MessageParser<PBPetBack>(() => new PBPetBack());
		public static pb::MessageParser<PBPetBack> Parser { get { return _parser; } }
		public bool BloodFlag_;
		private int blood_;
		private readonly RepeatedField<global::ProtoVO.KeyValueMap> attributes_ = new RepeatedField<global::ProtoVO.KeyValueMap>();
		private readonly RepeatedField<int> boomAttrs_ = new RepeatedField<int>();
		private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_attributes_codec
		 = pb::FieldCodec.ForMessage(26u, global::ProtoVO.KeyValueMap.Parser);

		/// <summary>
		/// 50 is field 6 with wire type 2, so BoomAttrs is written packed: [1, 2, 3] becomes tag
		/// 50, length 3, then bytes 1, 2, 3, five bytes in all; an empty list writes nothing.
		/// </summary>
		private static readonly pb::FieldCodec<int> _repeated_boomAttrs_codec
		 = pb::FieldCodec.ForInt32(50u);

		public bool BindingFlag_;
		private int binding_;

		public bool AttributesFlag_;
		public bool IndexFlag_;
		private int index_;

		public bool MeltQualityFlag_;
		private int meltQuality_;

		public bool BoomAttrsFlag_;
		public int Blood
		{
			get { return blood_; }
			set
			{
				blood_ = value;
				this.BloodFlag_ = true;
			}
		}

		public int Binding
		{
			get { return this.binding_; }
			set
			{
				this.binding_ = value;
				this.BindingFlag_ = true;
			}
		}

		public RepeatedField<global::ProtoVO.KeyValueMap> Attributes
		{
			get {
				this.AttributesFlag_ = true;
				return this.attributes_;
			}
		}
		public int Index
		{
			get { return index_; }
			set
			{
				index_ = value;
				this.IndexFlag_ = true;
			}
		}

		public int MeltQuality
		{
			get { return this.meltQuality_; }
			set
			{
				this.meltQuality_ = value;
				this.MeltQualityFlag_ = true;
			}
		}

		public RepeatedField<int> BoomAttrs
		{
			get {
				this.BoomAttrsFlag_ = true;
				return this.boomAttrs_;
			}
		}
		/// <summary>
		/// Writes follow field numbers 1 to 6; a field added later needs matching entries in
		/// WriteTo, CalculateSize and the MergeFrom switch.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output)
		{
			if (this.BloodFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Blood);
			}
			if (this.BindingFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Binding);
			}
			if (this.AttributesFlag_)
			{
				this.attributes_.WriteTo(output, _repeated_attributes_codec);
			}
			if (this.IndexFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Index);
			}
			if (this.MeltQualityFlag_)
			{
				output.WriteRawTag(40);
				output.WriteInt32(MeltQuality);
			}
			if (this.BoomAttrsFlag_)
			{
				this.boomAttrs_.WriteTo(output, _repeated_boomAttrs_codec);
			}
		}

		public int CalculateSize()
		{
			var __ret__ = 0;
			if (this.BloodFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Blood);
			}
			if (this.BindingFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Binding);
			}
			if (this.AttributesFlag_)
			{
				__ret__ += this.attributes_.CalculateSize(_repeated_attributes_codec);
			}
			if (this.IndexFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
			}
			if (this.MeltQualityFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(MeltQuality);
			}
			// The packed size counts the tag and length prefix once for the whole list, not once
			// per element.
			if (this.BoomAttrsFlag_)
			{
				__ret__ += this.boomAttrs_.CalculateSize(_repeated_boomAttrs_codec);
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
					case 8:
					{
						Blood = input.ReadInt32();
						this.BloodFlag_ = true;
						break;
					}
					case 16:
				{
					Binding = input.ReadInt32();
					this.BindingFlag_ = true;
					break;
				}
					case 26:
					{
					this.attributes_.AddEntriesFrom(input, _repeated_attributes_codec);
					this.AttributesFlag_ = true;
					break;
					}
					case 32:
				{
					Index = input.ReadInt32();
					this.IndexFlag_ = true;
					break;
				}
					case 40:
				{
					MeltQuality = input.ReadInt32();
					this.MeltQualityFlag_ = true;
					break;
				}
					// Accepts both the packed form (50) and the one-value-per-tag varint form (48
					// = 6 << 3); AddEntriesFrom reads whichever arrived and appends to the list.
					case 50:
					case 48:
				{
					this.boomAttrs_.AddEntriesFrom(input, _repeated_boomAttrs_codec);
					this.BoomAttrsFlag_ = true;
					break;
				}
				}
			}
		}
	}
}
