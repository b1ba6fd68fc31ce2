/*
 * Holds a pet's integer values (id, config id, level, blood, melt quality) and two lists of
 * KeyValueMap entries as a protobuf message. Every field has a public presence flag. A scalar's
 * setter raises its flag, and a list's getter raises the list's flag. WriteTo and CalculateSize
 * include a field only when its flag is set, so an assigned zero is still written. MergeFrom reads
 * tags until ReadTag returns 0 and stores values through the same setters. Parser gives the
 * library a fresh instance to merge into.
 */
using pb = global::Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	public sealed class PBPetBeforeRebirth : pb::IMessage
	{
		private static readonly pb::MessageParser<PBPetBeforeRebirth> _parser = new pb::MessageParser<PBPetBeforeRebirth>(() => new PBPetBeforeRebirth());
		public static pb::MessageParser<PBPetBeforeRebirth> Parser { get { return _parser; } }
		private readonly RepeatedField<global::ProtoVO.KeyValueMap> attributes_ = new RepeatedField<global::ProtoVO.KeyValueMap>();
		private readonly RepeatedField<global::ProtoVO.KeyValueMap> baseAttrs_ = new RepeatedField<global::ProtoVO.KeyValueMap>();
		/// <summary>
		/// 74 is field 9 with wire type 2 (9 &lt;&lt; 3 | 2), so each entry is written as its own
		/// length-prefixed KeyValueMap; 82 below is field 10 encoded the same way.
		/// </summary>
		private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_attributes_codec
		 = pb::FieldCodec.ForMessage(74u, global::ProtoVO.KeyValueMap.Parser);

		private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_baseAttrs_codec
		 = pb::FieldCodec.ForMessage(82u, global::ProtoVO.KeyValueMap.Parser);

		/// <summary>
		/// Flags are public fields, so a caller can clear one to drop a field from the next WriteTo
		/// while the stored value stays in place.
		/// </summary>
		public bool IdFlag_;
		private int id_;

		public bool ConfigIdFlag_;
		private int configId_;

		public bool LevelFlag_;
		private int level_;

		public bool AttributesFlag_;
		public bool BaseAttrsFlag_;
		public bool BloodFlag_;
		private int blood_;

		public bool MeltQualityFlag_;
		private int meltQuality_;

		public int Id
		{
			get { return id_; }
			set
			{
				id_ = value;
				this.IdFlag_ = true;
			}
		}

		public int ConfigId
		{
			get { return configId_; }
			set
			{
				configId_ = value;
				this.ConfigIdFlag_ = true;
			}
		}

		public int Level
		{
			get { return level_; }
			set
			{
				level_ = value;
				this.LevelFlag_ = true;
			}
		}

		/// <summary>
		/// Reading this getter marks the list present; an empty list still writes no bytes, so the
		/// flag only matters once entries are added.
		/// </summary>
		public RepeatedField<global::ProtoVO.KeyValueMap> Attributes
		{
			get {
				this.AttributesFlag_ = true;
				return this.attributes_;
			}
		}
		public RepeatedField<global::ProtoVO.KeyValueMap> BaseAttrs
		{
			get {
				this.BaseAttrsFlag_ = true;
				return this.baseAttrs_;
			}
		}
		public int Blood
		{
			get { return this.blood_; }
			set
			{
				this.blood_ = value;
				this.BloodFlag_ = true;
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

		/// <summary>
		/// Writes in ascending field-number order; a raw tag is the field number shifted left three
		/// bits, e.g. 112 = 14 &lt;&lt; 3 for Blood as a varint. CalculateSize must count exactly
		/// these same fields, or a length prefix computed for an enclosing message will not match
		/// the bytes written.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output)
		{
			if (this.IdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
			if (this.ConfigIdFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(ConfigId);
			}
			if (this.LevelFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Level);
			}
			if (this.AttributesFlag_)
			{
				this.attributes_.WriteTo(output, _repeated_attributes_codec);
			}
			if (this.BaseAttrsFlag_)
			{
				this.baseAttrs_.WriteTo(output, _repeated_baseAttrs_codec);
			}
			if (this.BloodFlag_)
			{
				output.WriteRawTag(112);
				output.WriteInt32(Blood);
			}
			if (this.MeltQualityFlag_)
			{
				output.WriteRawTag(120);
				output.WriteInt32(MeltQuality);
			}
		}

		public int CalculateSize()
		{
			var __ret__ = 0;
			if (this.IdFlag_)
			{
				// One tag byte, since every tag in this message is below 128, plus the varint: Id
				// = 300 gives 1 + 2 = 3 bytes, and any negative Id gives 1 + 10 = 11.
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
			}
			if (this.ConfigIdFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}
			if (this.LevelFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
			}
			if (this.AttributesFlag_)
			{
				__ret__ += this.attributes_.CalculateSize(_repeated_attributes_codec);
			}
			if (this.BaseAttrsFlag_)
			{
				__ret__ += this.baseAttrs_.CalculateSize(_repeated_baseAttrs_codec);
			}
			if (this.BloodFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Blood);
			}
			if (this.MeltQualityFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(MeltQuality);
			}
			return __ret__;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			// Tags not handled below are skipped rather than rejected; list tags append through
			// AddEntriesFrom, so merging into a used instance keeps earlier entries.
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
						ConfigId = input.ReadInt32();
						this.ConfigIdFlag_ = true;
						break;
					}
					case 32:
					{
						Level = input.ReadInt32();
						this.LevelFlag_ = true;
						break;
					}
					case 74:
					{
						this.attributes_.AddEntriesFrom(input, _repeated_attributes_codec);
						this.AttributesFlag_ = true;
						break;
					}
					case 82:
					{
						this.baseAttrs_.AddEntriesFrom(input, _repeated_baseAttrs_codec);
						this.BaseAttrsFlag_ = true;
						break;
					}
					case 112:
					{
						Blood = input.ReadInt32();
						this.BloodFlag_ = true;
						break;
					}
					case 120:
					{
						MeltQuality = input.ReadInt32();
						this.MeltQualityFlag_ = true;
						break;
					}
				}
			}
		}
	}
}
