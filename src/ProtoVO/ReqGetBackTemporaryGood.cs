/*
 * Sends a single optional int32 id as protobuf field 1, using the same layout as
 * AckGetBackTemporaryGood, so an equal id encodes to identical bytes in both. The id is written
 * only after the setter or MergeFrom has raised IdFlag_, even when it is zero.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	//content:get_back_temporary_good;message:get_back_temporary_good;
	public sealed class ReqGetBackTemporaryGood : IMessage//4064
	{
		public bool IdFlag_ = false;
		private int id_;

		public static MessageParser<ReqGetBackTemporaryGood> Parser
		{ 
			get { return _parser; } 
		}
		private static readonly MessageParser<ReqGetBackTemporaryGood> _parser = new MessageParser<ReqGetBackTemporaryGood>(() => new ReqGetBackTemporaryGood());

		public int Id /*暂存的值id*/
		{
			get { return id_; }
			set
			{
				id_ = value;
				IdFlag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (IdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (IdFlag_)
			{
				// Id 1 gives 1 + 1 = 2 bytes, while a negative id gives 11.
				size += 1 + CodedOutputStream.ComputeInt32Size(Id);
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
