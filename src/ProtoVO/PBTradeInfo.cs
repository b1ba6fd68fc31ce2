/*
 * Describes one player's side of a trade: player id, name, a confirm flag, and three repeated
 * lists of pet goods, item goods and coin entries. Scalar setters and list getters raise paired
 * public flags. WriteTo and CalculateSize then emit fields 1 to 6 in order, while MergeFrom reads
 * them in any order and appends list entries. Pets and Items both hold PBTradeGoodInfo and differ
 * only in their field number.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	//message PBTradeInfo
	public sealed class PBTradeInfo : IMessage//20108
	{
		public bool PlayerIdFlag_ = false;
		private int playerId_;
		public bool NameFlag_ = false;
		/// <summary>
		/// Starts as an empty string, so Name never returns null before a value is assigned.
		/// </summary>
		private string name_ = "";
		public bool ConfirmFlag_ = false;
		private bool confirm_;
		public bool PetsFlag_ = false;
		private readonly RepeatedField<PBTradeGoodInfo> pets_ = new RepeatedField<PBTradeGoodInfo>();
		public bool ItemsFlag_ = false;
		private readonly RepeatedField<PBTradeGoodInfo> items_ = new RepeatedField<PBTradeGoodInfo>();
		public bool CoinsFlag_ = false;
		private readonly RepeatedField<KeyValueMap> coins_ = new RepeatedField<KeyValueMap>();

		public static MessageParser<PBTradeInfo> Parser
		{ 
			get { return _parser; } 
		}
		private static readonly MessageParser<PBTradeInfo> _parser = new MessageParser<PBTradeInfo>(() => new PBTradeInfo());
		private static readonly FieldCodec<PBTradeGoodInfo> _repeated_pets_codec = FieldCodec.ForMessage(34, PBTradeGoodInfo.Parser);
		private static readonly FieldCodec<PBTradeGoodInfo> _repeated_items_codec = FieldCodec.ForMessage(42, PBTradeGoodInfo.Parser);
		private static readonly FieldCodec<KeyValueMap> _repeated_coins_codec = FieldCodec.ForMessage(50, KeyValueMap.Parser);

		public int PlayerId /*玩家Id*/
		{
			get { return playerId_; }
			set
			{
				playerId_ = value;
				PlayerIdFlag_ = true;
			}
		}
		public string Name
		{
			get { return name_; }
			set
			{
				// CheckNotNull throws ArgumentNullException on null, so WriteString never receives
				// null.
				name_ = ProtoPreconditions.CheckNotNull(value, "value");
				NameFlag_ = true;
			}
		}
		public bool Confirm
		{
			get { return confirm_; }
			set
			{
				confirm_ = value;
				ConfirmFlag_ = true;
			}
		}
		public RepeatedField<PBTradeGoodInfo> Pets
		{
			get
			{
				// Merely reading a list marks it present. An empty list still writes nothing, so
				// the flag only matters once entries exist.
				PetsFlag_ = true;
				return this.pets_;
			}
		}
		public RepeatedField<PBTradeGoodInfo> Items
		{
			get
			{
				ItemsFlag_ = true;
				return this.items_;
			}
		}
		public RepeatedField<KeyValueMap> Coins
		{
			get
			{
				CoinsFlag_ = true;
				return this.coins_;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (PlayerIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(PlayerId);
			}
			if (NameFlag_)
			{
				output.WriteRawTag(18);
				// Tag 18 is field 2 with wire type 2, and the UTF-8 byte length precedes the text.
				output.WriteString(Name);
			}
			if (ConfirmFlag_)
			{
				output.WriteRawTag(24);
				output.WriteBool(Confirm);
			}
			if (PetsFlag_)
			{
				pets_.WriteTo(output, _repeated_pets_codec);
			}
			if (ItemsFlag_)
			{
				items_.WriteTo(output, _repeated_items_codec);
			}
			if (CoinsFlag_)
			{
				coins_.WriteTo(output, _repeated_coins_codec);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (PlayerIdFlag_)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(PlayerId);
			}
			if (NameFlag_)
			{
				// ComputeStringSize counts the UTF-8 bytes plus their length prefix. For example,
				// a name of 3 ASCII letters costs 1 + 1 + 3 = 5 bytes.
				size += 1 + CodedOutputStream.ComputeStringSize(Name);
			}
			if (ConfirmFlag_)
			{
				// A bool is one tag byte plus one varint byte whatever its value, so Confirm
				// always costs 2.
				size += 1 + 1;
			}
			if (PetsFlag_)
			{
				size += pets_.CalculateSize(_repeated_pets_codec);
			}
			if (ItemsFlag_)
			{
				size += items_.CalculateSize(_repeated_items_codec);
			}
			if (CoinsFlag_)
			{
				size += coins_.CalculateSize(_repeated_coins_codec);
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
						PlayerId = input.ReadInt32();
						PlayerIdFlag_ = true;
						break;
					}
					case 18:
					{
						Name = input.ReadString();
						NameFlag_ = true;
						break;
					}
					case 24:
					{
						Confirm = input.ReadBool();
						ConfirmFlag_ = true;
						break;
					}
					case 34:
					{
						// AddEntriesFrom reads the entries under this tag and appends them, so
						// lists grow across merges rather than being replaced.
						pets_.AddEntriesFrom(input, _repeated_pets_codec);
						PetsFlag_ = true;
						break;
					}
					case 42:
					{
						items_.AddEntriesFrom(input, _repeated_items_codec);
						ItemsFlag_ = true;
						break;
					}
					case 50:
					{
						coins_.AddEntriesFrom(input, _repeated_coins_codec);
						CoinsFlag_ = true;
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
