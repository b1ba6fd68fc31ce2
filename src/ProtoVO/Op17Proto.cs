/*
 * Protobuf wire-format message classes that track which fields are present with public flags
 * rather than by comparing against default values. Each property setter stores its value and
 * raises its flag. WriteTo and CalculateSize then handle only flagged fields, in the same order
 * and with matching byte counts, so a field set to zero is still sent. MergeFrom reads tags until
 * ReadTag returns 0, passes known tags through the setters (or sets the flag by hand for repeated
 * and nested fields) and skips the rest, which are not kept. Each class has a static Parser whose
 * factory builds an empty instance for MergeFrom to fill.
 */
using System;
using System.IO;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	/// <summary>
	/// Request with MythologyId as field 1, Rank as field 2, Materials as field 3 (embedded
	/// KeyValueMap messages) and Location as field 4. Each tag is the field number times 8 plus the
	/// wire type; for example, field 3 length-delimited gives 3*8+2 = 26.
	/// </summary>
	public sealed class ReqMythologyTrain : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Becomes true once MythologyId is assigned, either by code or by MergeFrom. Clearing it
		/// by hand keeps the stored value but drops field 1 from WriteTo and CalculateSize.
		/// </summary>
		public bool MythologyIdFlag_;
		private int mythologyId_;
		
		public bool RankFlag_;
		private int rank_;
		
		
		/// <summary>
		/// Has no backing value of its own. It is raised by any read of Materials and by MergeFrom
		/// on tag 26, so it only means the list may hold elements.
		/// </summary>
		public bool MaterialsFlag_;

		public bool LocationFlag_;
		private int location_;

		/// <summary>
		/// Shared parser whose factory gives MergeFrom a fresh instance for each parse, so parsed
		/// messages start with every flag false.
		/// </summary>
		public static Google.Protobuf.MessageParser<ReqMythologyTrain> Parser { get { return _parser; } }

		// 神话id
		public int MythologyId
		{
			get { return mythologyId_; }
			set { mythologyId_ = value; MythologyIdFlag_ = true; }
		}

		public int Rank
		{
			get { return rank_; }
			set { rank_ = value; RankFlag_ = true; }
		}

		/// <summary>
		/// Readonly and created with the instance, so Materials never returns null; callers add to
		/// this list rather than replace it.
		/// </summary>
		private readonly Google.Protobuf.Collections.RepeatedField<KeyValueMap> materials_ = new Google.Protobuf.Collections.RepeatedField<KeyValueMap>();
		/// <summary>
		/// Codec bound to tag 26 (field 3, length-delimited), so each KeyValueMap element is
		/// written as its own tagged, length-prefixed record.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<KeyValueMap> _repeated_materials_codec
			= Google.Protobuf.FieldCodec.ForMessage(26, ProtoVO.KeyValueMap.Parser);

		public Google.Protobuf.Collections.RepeatedField<KeyValueMap> Materials
		{
		// Merely reading the property raises the flag, even just to inspect it. An empty list
		// still writes nothing, because RepeatedField emits one record per element.
		get { MaterialsFlag_ = true; return materials_; }
		}
		/// <summary>
		/// Field 4, written after the materials block in WriteTo.
		/// </summary>
		public int Location { get { return location_; } set { location_ = value; LocationFlag_ = true; } }


		/// <summary>
		/// Writes flagged fields in ascending field number, each as a one-byte tag followed by a
		/// varint. A negative int32 takes ten bytes, so Rank = -1 costs 11 bytes.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MythologyIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MythologyId);
			}
			if (RankFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Rank);
			}
			
			
			if (MaterialsFlag_)
			{
				// Writes one tag 26 record per KeyValueMap, each prefixed by its byte length.
				materials_.WriteTo(output, _repeated_materials_codec);
			}
			if (LocationFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Location);
			}
		}

		/// <summary>
		/// Must mirror WriteTo field by field: one byte for each tag plus the varint length. For
		/// example, MythologyId = 300 needs a two-byte varint, giving 1 + 2 = 3 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int _size = 0;
			
			
			if (MythologyIdFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MythologyId);
			}
			if (RankFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Rank);
			}
			
			
			if (MaterialsFlag_)
			{
				// The codec adds the tag, length prefix and body size for every element.
				_size += materials_.CalculateSize(_repeated_materials_codec);
			}
			if (LocationFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Location);
			}
			return _size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint _tag;
			// ReadTag returns 0 at end of input, which ends the loop. The same instance can be
			// merged more than once, with later scalar values overwriting earlier ones.
			while ((_tag = input.ReadTag()) != 0)
			{
				switch(_tag)
				{
					default:
					{
						// Unknown tags are consumed and discarded, so a round trip through this
						// class loses any field it does not list.
						input.SkipLastField();
						break;
					}
					case 8:
					{
						// Assigning through the property raises the flag, so a received field is
						// sent again by WriteTo.
						MythologyId = input.ReadInt32();
						break;
					}
					case 16:
					{
						Rank = input.ReadInt32();
						break;
					}
					
					case 26:
					{
						// Appends to any elements already held rather than replacing them. The
						// flag is set by hand because the list is reached directly, not through
						// its getter.
						materials_.AddEntriesFrom(input, _repeated_materials_codec);
						MaterialsFlag_ = true;
						break;
					}
					case 32:
					{
						Location = input.ReadInt32();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Declared last but still ready before Parser returns it, because C# initializes static
		/// fields before any static field is read.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<ReqMythologyTrain> _parser = new Google.Protobuf.MessageParser<ReqMythologyTrain>(() => new ReqMythologyTrain());

	}

	/// <summary>
	/// Two-field request: MythologyId as field 1 (tag 8) and Location as field 2 (tag 16), both
	/// varints.
	/// </summary>
	public sealed class ReqMythologyUpgrade : Google.Protobuf.IMessage
	{
		public bool MythologyIdFlag_;
		private int mythologyId_;

		public bool LocationFlag_;
		private int location_;

		public static Google.Protobuf.MessageParser<ReqMythologyUpgrade> Parser { get { return _parser; } }

		// 神话id
		public int MythologyId
		{
			get { return mythologyId_; }
			set { mythologyId_ = value; MythologyIdFlag_ = true; }
		}
		public int Location { get { return location_; } set { location_ = value; LocationFlag_ = true; } }


		/// <summary>
		/// With MythologyId = 5 and Location = 1, the output is the four bytes 8, 5, 16, 1.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MythologyIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MythologyId);
			}
			if (LocationFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Location);
			}
		}

		/// <summary>
		/// Counts that same example as 2 + 2 = 4, matching WriteTo.
		/// </summary>
		public int CalculateSize()
		{
			int _size = 0;
			
			
			if (MythologyIdFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MythologyId);
			}
			if (LocationFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Location);
			}
			return _size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint _tag;
			while ((_tag = input.ReadTag()) != 0)
			{
				switch(_tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						MythologyId = input.ReadInt32();
						break;
					}
					case 16:
					{
						Location = input.ReadInt32();
						break;
					}
				}
			}
		}

		private static readonly Google.Protobuf.MessageParser<ReqMythologyUpgrade> _parser = new Google.Protobuf.MessageParser<ReqMythologyUpgrade>(() => new ReqMythologyUpgrade());

	}

	/// <summary>
	/// Reply carrying an embedded EquipItemInfo as field 1 (tag 10, length-delimited) and an int
	/// status Code as field 2 (tag 16).
	/// </summary>
	public sealed class AckMythologyUpgrade : Google.Protobuf.IMessage
	{
		public bool MythologyInfoFlag_;
		/// <summary>
		/// Null until it is assigned or first read from tag 10.
		/// </summary>
		private EquipItemInfo mythologyInfo_;
		
		public bool CodeFlag_;
		private int code_;

		public static Google.Protobuf.MessageParser<AckMythologyUpgrade> Parser { get { return _parser; } }

		public EquipItemInfo MythologyInfo
		{
			get {return mythologyInfo_;}
			set { mythologyInfo_ = value; MythologyInfoFlag_ = true;}
		}

		// 状态码
		public int Code
		{
			get { return code_; }
			set { code_ = value; CodeFlag_ = true; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MythologyInfoFlag_)
			{
				output.WriteRawTag(10);
				// WriteMessage writes the nested message's byte length before its body.
				output.WriteMessage(MythologyInfo);
			}
			if (CodeFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Code);
			}
		}

		public int CalculateSize()
		{
			int _size = 0;
			
			
			if (MythologyInfoFlag_)
			{
				// ComputeMessageSize already includes the nested length prefix; the extra 1 is the
				// tag byte 10.
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(MythologyInfo);
			}
			if (CodeFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
			}
			return _size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint _tag;
			while ((_tag = input.ReadTag()) != 0)
			{
				switch(_tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 10:
					{
						// An existing instance is reused, so several tag 10 records in one input
						// merge into a single EquipItemInfo instead of the last one replacing the
						// others.
						if (mythologyInfo_ == null)
						{
							mythologyInfo_ = new ProtoVO.EquipItemInfo();
						}
						input.ReadMessage(mythologyInfo_);
						// Set by hand because the message is filled in place, bypassing the
						// property setter.
						MythologyInfoFlag_ = true;
						break;
					}
					case 16:
					{
						Code = input.ReadInt32();
						break;
					}
				}
			}
		}

		private static readonly Google.Protobuf.MessageParser<AckMythologyUpgrade> _parser = new Google.Protobuf.MessageParser<AckMythologyUpgrade>(() => new AckMythologyUpgrade());

	}

	/// <summary>
	/// Request of four varints, fields 1 to 4 with tags 8, 16, 24 and 32: EquipGoodId,
	/// LocationEquip, CostEquipGoodId and LocationMythology.
	/// </summary>
	public sealed class ReqMythologyInheritance : Google.Protobuf.IMessage
	{
		public bool EquipGoodIdFlag_;
		private int equipGoodId_;
		
		public bool LocationEquipFlag_;
		private int locationEquip_;
		
		public bool CostEquipGoodIdFlag_;
		private int costEquipGoodId_;
		
		public bool LocationMythologyFlag_;
		private int locationMythology_;

		public static Google.Protobuf.MessageParser<ReqMythologyInheritance> Parser { get { return _parser; } }

		public int EquipGoodId
		{
			get { return equipGoodId_; }
			set { equipGoodId_ = value; EquipGoodIdFlag_ = true; }
		}

		public int LocationEquip
		{
			get { return locationEquip_; }
			set { locationEquip_ = value; LocationEquipFlag_ = true; }
		}
		public int CostEquipGoodId
		{
			get { return costEquipGoodId_; }
			set { costEquipGoodId_ = value; CostEquipGoodIdFlag_ = true; }
		}
		public int LocationMythology { get { return locationMythology_; } set { locationMythology_ = value; LocationMythologyFlag_ = true; } }


		/// <summary>
		/// Each field is sent on its own flag; setting only CostEquipGoodId = 7 yields just the
		/// bytes 24, 7.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (EquipGoodIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(EquipGoodId);
			}
			if (LocationEquipFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(LocationEquip);
			}
			if (CostEquipGoodIdFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(CostEquipGoodId);
			}
			if (LocationMythologyFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(LocationMythology);
			}
		}

		/// <summary>
		/// With all four fields set to values from 0 to 127, the total is 4 * 2 = 8 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int _size = 0;
			
			
			if (EquipGoodIdFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(EquipGoodId);
			}
			if (LocationEquipFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(LocationEquip);
			}
			if (CostEquipGoodIdFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CostEquipGoodId);
			}
			if (LocationMythologyFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(LocationMythology);
			}
			return _size;
		}

		/// <summary>
		/// Fields may arrive in any order. Each known tag goes through its setter, so after parsing
		/// every field seen on the wire is flagged.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint _tag;
			while ((_tag = input.ReadTag()) != 0)
			{
				switch(_tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						EquipGoodId = input.ReadInt32();
						break;
					}
					case 16:
					{
						LocationEquip = input.ReadInt32();
						break;
					}
					case 24:
					{
						CostEquipGoodId = input.ReadInt32();
						break;
					}
					case 32:
					{
						LocationMythology = input.ReadInt32();
						break;
					}
				}
			}
		}

		private static readonly Google.Protobuf.MessageParser<ReqMythologyInheritance> _parser = new Google.Protobuf.MessageParser<ReqMythologyInheritance>(() => new ReqMythologyInheritance());

	}

	/// <summary>
	/// Request with a repeated int32 MythologyId as field 1 and a scalar FusionGood as field 2 (tag
	/// 16).
	/// </summary>
	public sealed class ReqMythologyFusionUpgrade : Google.Protobuf.IMessage
	{
		public bool MythologyIdFlag_;
		private readonly Google.Protobuf.Collections.RepeatedField<int> mythologyId_ = new Google.Protobuf.Collections.RepeatedField<int>();
		/// <summary>
		/// Codec tag 10 gives field 1 wire type 2, so the library writes all the ids as one packed,
		/// length-prefixed block of varints.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_mythologyId_codec
			= Google.Protobuf.FieldCodec.ForInt32(10);
		
		public bool FusionGoodFlag_;
		private int fusionGood_;

		public static Google.Protobuf.MessageParser<ReqMythologyFusionUpgrade> Parser { get { return _parser; } }
		public Google.Protobuf.Collections.RepeatedField<int> MythologyId
		{
			// Reading the list raises the flag, the same as the Materials getter above.
			get { MythologyIdFlag_ = true; return mythologyId_; }
		}

		public int FusionGood
		{
			get { return fusionGood_; }
			set { fusionGood_ = value; FusionGoodFlag_ = true; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MythologyIdFlag_)
			{
				// Writes nothing for an empty list. Otherwise it writes tag 10, the byte length,
				// then the varints; ids 1 and 2 give 10, 2, 1, 2.
				mythologyId_.WriteTo(output, _repeated_mythologyId_codec);
			}
			if (FusionGoodFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(FusionGood);
			}
		}

		public int CalculateSize()
		{
			int _size = 0;
			
			
			if (MythologyIdFlag_)
			{
				// Uses the same codec, so the size includes the packed tag and length prefix.
				_size += mythologyId_.CalculateSize(_repeated_mythologyId_codec);
			}
			if (FusionGoodFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FusionGood);
			}
			return _size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint _tag;
			while ((_tag = input.ReadTag()) != 0)
			{
				switch(_tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					// Accepts both the packed form (tag 10) and the unpacked form (tag 8, one
					// varint per record). AddEntriesFrom reads the wire type from the last tag and
					// appends in either case.
					case 10:
					case 8:
					{
						mythologyId_.AddEntriesFrom(input, _repeated_mythologyId_codec);
						MythologyIdFlag_ = true;
						break;
					}
					case 16:
					{
						FusionGood = input.ReadInt32();
						break;
					}
				}
			}
		}

		private static readonly Google.Protobuf.MessageParser<ReqMythologyFusionUpgrade> _parser = new Google.Protobuf.MessageParser<ReqMythologyFusionUpgrade>(() => new ReqMythologyFusionUpgrade());

	}

	/// <summary>
	/// Five varint fields numbered 1 to 5: SceneId, Pox, Poy, Type and Ext01, with tags 8 through
	/// 40 in steps of 8.
	/// </summary>
	public sealed class ReqEnterScene : Google.Protobuf.IMessage
	{
		public bool SceneIdFlag_;
		private int sceneId_;
		
		public bool PoxFlag_;
		private int pox_;
		
		public bool PoyFlag_;
		private int poy_;
		
		public bool TypeFlag_;
		private int type_;
		
		public bool Ext01Flag_;
		private int ext01_;

		public static Google.Protobuf.MessageParser<ReqEnterScene> Parser { get { return _parser; } }

		// 场景id
		public int SceneId
		{
			get { return sceneId_; }
			set { sceneId_ = value; SceneIdFlag_ = true; }
		}

		// 位置/坐标X
		public int Pox
		{
			get { return pox_; }
			set { pox_ = value; PoxFlag_ = true; }
		}

		// 位置/坐标Y
		public int Poy
		{
			get { return poy_; }
			set { poy_ = value; PoyFlag_ = true; }
		}

		public int Type
		{
			get { return type_; }
			set { type_ = value; TypeFlag_ = true; }
		}
		public int Ext01 { get { return ext01_; } set { ext01_ = value; Ext01Flag_ = true; } }


		/// <summary>
		/// Flags, not values, decide what is sent: SceneId = 0 with its flag set still sends the
		/// two bytes 8, 0.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (SceneIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(SceneId);
			}
			if (PoxFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Pox);
			}
			if (PoyFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Poy);
			}
			if (TypeFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Type);
			}
			if (Ext01Flag_)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Ext01);
			}
		}

		public int CalculateSize()
		{
			int _size = 0;
			
			
			if (SceneIdFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SceneId);
			}
			if (PoxFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Pox);
			}
			if (PoyFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Poy);
			}
			if (TypeFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
			}
			if (Ext01Flag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Ext01);
			}
			return _size;
		}

		/// <summary>
		/// A tag seen twice overwrites the earlier value, so if tag 8 appears twice the last
		/// SceneId wins.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint _tag;
			while ((_tag = input.ReadTag()) != 0)
			{
				switch(_tag)
				{
					// Tags are matched exactly, so a known field number with a different wire
					// type, such as tag 10 for field 1, falls here and is skipped.
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						SceneId = input.ReadInt32();
						break;
					}
					case 16:
					{
						Pox = input.ReadInt32();
						break;
					}
					case 24:
					{
						Poy = input.ReadInt32();
						break;
					}
					case 32:
					{
						Type = input.ReadInt32();
						break;
					}
					case 40:
					{
						Ext01 = input.ReadInt32();
						break;
					}
				}
			}
		}

		private static readonly Google.Protobuf.MessageParser<ReqEnterScene> _parser = new Google.Protobuf.MessageParser<ReqEnterScene>(() => new ReqEnterScene());

	}

	/// <summary>
	/// Reply with five int32 fields (tags 8 to 40) and a bool Reload as field 6 (tag 48).
	/// </summary>
	public sealed class AckEnterSence : Google.Protobuf.IMessage
	{
		public bool SceneIdFlag_;
		private int sceneId_;
		
		public bool PoxFlag_;
		private int pox_;
		
		public bool PoyFlag_;
		private int poy_;
		
		public bool MapIdFlag_;
		private int mapId_;
		
		public bool ServerMapIdFlag_;
		private int serverMapId_;
		
		public bool ReloadFlag_;
		private bool reload_;

		public static Google.Protobuf.MessageParser<AckEnterSence> Parser { get { return _parser; } }

		// 场景id
		public int SceneId
		{
			get { return sceneId_; }
			set { sceneId_ = value; SceneIdFlag_ = true; }
		}

		// 位置/坐标X
		public int Pox
		{
			get { return pox_; }
			set { pox_ = value; PoxFlag_ = true; }
		}

		// 位置/坐标Y
		public int Poy
		{
			get { return poy_; }
			set { poy_ = value; PoyFlag_ = true; }
		}

		// 客户端地图Id
		public int MapId
		{
			get { return mapId_; }
			set { mapId_ = value; MapIdFlag_ = true; }
		}

		// 服务地图Id
		public int ServerMapId
		{
			get { return serverMapId_; }
			set { serverMapId_ = value; ServerMapIdFlag_ = true; }
		}

		// 是否重新加载场景
		public bool Reload
		{
			get { return reload_; }
			set { reload_ = value; ReloadFlag_ = true; }
		}

		/// <summary>
		/// Fields go out in ascending number with Reload last, though MergeFrom accepts them in any
		/// order.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (SceneIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(SceneId);
			}
			if (PoxFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Pox);
			}
			if (PoyFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Poy);
			}
			if (MapIdFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(MapId);
			}
			if (ServerMapIdFlag_)
			{
				output.WriteRawTag(40);
				output.WriteInt32(ServerMapId);
			}
			if (ReloadFlag_)
			{
				output.WriteRawTag(48);
				// WriteBool emits a single varint byte: 1 for true, 0 for false.
				output.WriteBool(Reload);
			}
		}

		public int CalculateSize()
		{
			int _size = 0;
			
			
			if (SceneIdFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SceneId);
			}
			if (PoxFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Pox);
			}
			if (PoyFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Poy);
			}
			if (MapIdFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MapId);
			}
			if (ServerMapIdFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ServerMapId);
			}
			if (ReloadFlag_)
			{
				// Always two bytes, one for tag 48 and one for the bool, matching WriteTo for
				// either value.
				_size += 2;
			}
			return _size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint _tag;
			while ((_tag = input.ReadTag()) != 0)
			{
				switch(_tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						SceneId = input.ReadInt32();
						break;
					}
					case 16:
					{
						Pox = input.ReadInt32();
						break;
					}
					case 24:
					{
						Poy = input.ReadInt32();
						break;
					}
					case 32:
					{
						MapId = input.ReadInt32();
						break;
					}
					case 40:
					{
						ServerMapId = input.ReadInt32();
						break;
					}
					case 48:
					{
						// Any non-zero varint reads as true.
						Reload = input.ReadBool();
						break;
					}
				}
			}
		}

		private static readonly Google.Protobuf.MessageParser<AckEnterSence> _parser = new Google.Protobuf.MessageParser<AckEnterSence>(() => new AckEnterSence());

	}

	/// <summary>
	/// Uses the same field numbers, tags and types as ReqEnterScene, so bytes written by one parse
	/// into the other field for field.
	/// </summary>
	public sealed class ReqSceneLoadComplete : Google.Protobuf.IMessage
	{
		public bool SceneIdFlag_;
		private int sceneId_;
		
		public bool PoxFlag_;
		private int pox_;
		
		public bool PoyFlag_;
		private int poy_;
		
		public bool TypeFlag_;
		private int type_;
		
		public bool Ext01Flag_;
		private int ext01_;

		public static Google.Protobuf.MessageParser<ReqSceneLoadComplete> Parser { get { return _parser; } }

		// 场景id
		public int SceneId
		{
			get { return sceneId_; }
			set { sceneId_ = value; SceneIdFlag_ = true; }
		}

		// 位置/坐标X
		public int Pox
		{
			get { return pox_; }
			set { pox_ = value; PoxFlag_ = true; }
		}

		// 位置/坐标Y
		public int Poy
		{
			get { return poy_; }
			set { poy_ = value; PoyFlag_ = true; }
		}

		public int Type
		{
			get { return type_; }
			set { type_ = value; TypeFlag_ = true; }
		}
		public int Ext01 { get { return ext01_; } set { ext01_ = value; Ext01Flag_ = true; } }


		/// <summary>
		/// For equal field values this output is byte for byte the same as ReqEnterScene.WriteTo.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (SceneIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(SceneId);
			}
			if (PoxFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Pox);
			}
			if (PoyFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Poy);
			}
			if (TypeFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Type);
			}
			if (Ext01Flag_)
			{
				output.WriteRawTag(40);
				output.WriteInt32(Ext01);
			}
		}

		public int CalculateSize()
		{
			int _size = 0;
			
			
			if (SceneIdFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SceneId);
			}
			if (PoxFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Pox);
			}
			if (PoyFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Poy);
			}
			if (TypeFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
			}
			if (Ext01Flag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Ext01);
			}
			return _size;
		}

		/// <summary>
		/// Ext01 on tag 40 is the highest tag read here; any higher tag is skipped by the default
		/// branch.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint _tag;
			while ((_tag = input.ReadTag()) != 0)
			{
				switch(_tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						SceneId = input.ReadInt32();
						break;
					}
					case 16:
					{
						Pox = input.ReadInt32();
						break;
					}
					case 24:
					{
						Poy = input.ReadInt32();
						break;
					}
					case 32:
					{
						Type = input.ReadInt32();
						break;
					}
					case 40:
					{
						Ext01 = input.ReadInt32();
						break;
					}
				}
			}
		}

		private static readonly Google.Protobuf.MessageParser<ReqSceneLoadComplete> _parser = new Google.Protobuf.MessageParser<ReqSceneLoadComplete>(() => new ReqSceneLoadComplete());

	}

	/// <summary>
	/// Movement request with Dir as field 1 (tag 8) and a repeated int32 Path as field 3; no field
	/// 2 is read or written.
	/// </summary>
	public sealed class ReqPlayerMove : Google.Protobuf.IMessage
	{
		public bool DirFlag_;
		private int dir_;
		
		public bool PathFlag_;
		private readonly Google.Protobuf.Collections.RepeatedField<int> path_ = new Google.Protobuf.Collections.RepeatedField<int>();
		/// <summary>
		/// Tag 26 is field 3 with wire type 2, so Path is written packed: the tag, the byte length,
		/// then each varint.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_path_codec
			= Google.Protobuf.FieldCodec.ForInt32(26);

		public static Google.Protobuf.MessageParser<ReqPlayerMove> Parser { get { return _parser; } }

		public int Dir
		{
			get { return dir_; }
			set { dir_ = value; DirFlag_ = true; }
		}
		public Google.Protobuf.Collections.RepeatedField<int> Path
		{
			// Callers fill the path with Path.Add; every access raises the flag, whether or not
			// anything is added.
			get { PathFlag_ = true; return path_; }
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (DirFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Dir);
			}
			if (PathFlag_)
			{
				// A path of 3, 4, 5 is written as 26, 3, 3, 4, 5; an empty path writes nothing.
				path_.WriteTo(output, _repeated_path_codec);
			}
		}

		public int CalculateSize()
		{
			int _size = 0;
			
			
			if (DirFlag_)
			{
				_size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Dir);
			}
			if (PathFlag_)
			{
				// Same codec as WriteTo, so the packed tag and length prefix are counted.
				_size += path_.CalculateSize(_repeated_path_codec);
			}
			return _size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint _tag;
			while ((_tag = input.ReadTag()) != 0)
			{
				switch(_tag)
				{
					default:
					{
						input.SkipLastField();
						break;
					}
					case 8:
					{
						Dir = input.ReadInt32();
						break;
					}
					// Accepts the packed form (26) and the unpacked form (24), and appends either
					// way, so several Path records in one input add up in order.
					case 26:
					case 24:
					{
						path_.AddEntriesFrom(input, _repeated_path_codec);
						PathFlag_ = true;
						break;
					}
				}
			}
		}

		private static readonly Google.Protobuf.MessageParser<ReqPlayerMove> _parser = new Google.Protobuf.MessageParser<ReqPlayerMove>(() => new ReqPlayerMove());

	}

}
