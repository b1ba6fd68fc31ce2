/*
 * Wraps a repeated list of PBTemporaryGood entries as protobuf field 1, writing each entry as a
 * length-delimited nested message through a shared FieldCodec. Reading GoodList raises the flag
 * even if nothing is added. An empty list still writes nothing and sizes to zero.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	//content:ack_temporary_inventory;message:ack_temporary_inventory;
	public sealed class AckTemporaryInventory : IMessage//4063
	{
		public bool GoodListFlag_ = false;
		private readonly RepeatedField<PBTemporaryGood> goodList_ = new RepeatedField<PBTemporaryGood>();

		public static MessageParser<AckTemporaryInventory> Parser
		{ 
			get { return _parser; } 
		}
		private static readonly MessageParser<AckTemporaryInventory> _parser = new MessageParser<AckTemporaryInventory>(() => new AckTemporaryInventory());
		/// <summary>
		/// Tag 10 is field 1 with wire type 2, which is length-delimited.
		/// </summary>
		private static readonly FieldCodec<PBTemporaryGood> _repeated_goodList_codec = FieldCodec.ForMessage(10, PBTemporaryGood.Parser);

		public RepeatedField<PBTemporaryGood> GoodList /*暂存的值列表*/
		{
			get
			{
				GoodListFlag_ = true;
				return this.goodList_;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (GoodListFlag_)
			{
				goodList_.WriteTo(output, _repeated_goodList_codec);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (GoodListFlag_)
			{
				size += goodList_.CalculateSize(_repeated_goodList_codec);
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
					case 10:
					{
						// Appends to whatever the list already holds, so merging twice accumulates
						// entries instead of replacing them.
						goodList_.AddEntriesFrom(input, _repeated_goodList_codec);
						GoodListFlag_ = true;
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
