/*
 * Holds one optional int32 id and converts it to and from the protobuf wire format through
 * Google.Protobuf. The public flag records whether Id was assigned, and WriteTo and CalculateSize
 * emit the field only when that flag is set, so an id set to 0 is still sent.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	//content:ack_get_back_temporary_good;message:ack_get_back_temporary_good;
	public sealed class AckGetBackTemporaryGood : IMessage//4065
	{
		public bool IdFlag_ = false;
		private int id_;

		public static MessageParser<AckGetBackTemporaryGood> Parser
		{ 
			get { return _parser; } 
		}
		private static readonly MessageParser<AckGetBackTemporaryGood> _parser = new MessageParser<AckGetBackTemporaryGood>(() => new AckGetBackTemporaryGood());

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
				// Tag 8 is field 1 with the varint wire type.
				output.WriteRawTag(8);
				output.WriteInt32(Id);
			}
		}
		public int CalculateSize()
		{
			int size = 0;
			if (IdFlag_)
			{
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
