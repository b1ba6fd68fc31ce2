/*
 * Represents a message with no fields. It writes no bytes, reports size 0, and when parsing skips
 * every field it meets until ReadTag returns 0.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	//content:req_temporary_inventory;message:req_temporary_inventory;
	public sealed class ReqTemporaryInventory : IMessage//4062
	{
		public static MessageParser<ReqTemporaryInventory> Parser
		{ 
			get { return _parser; } 
		}
		private static readonly MessageParser<ReqTemporaryInventory> _parser = new MessageParser<ReqTemporaryInventory>(() => new ReqTemporaryInventory());

		public void WriteTo(CodedOutputStream output)
		{
		}
		public int CalculateSize()
		{
			int size = 0;
			return size;
		}
		public void MergeFrom(CodedInputStream input)
		{
			while (input.ReadTag() != 0)
			{
				// Skipping each field keeps the stream position correct.
				input.SkipLastField();
			}
		}
	}
}
