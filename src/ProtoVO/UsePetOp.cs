/*
 * Defines a request with five integer fields (a pet id, an operation, X and Y values and a play
 * type) and a reply holding one integer code. Each field has a public flag that its setter raises.
 * WriteTo and CalculateSize include a field only when it is flagged. MergeFrom reads varint tags 8
 * to 40 (fields 1 to 5) until ReadTag returns 0 and skips any other tag.
 */
using pb = global::Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	public sealed class ReqPetOp : pb::IMessage
	{
		private static readonly pb::MessageParser<ReqPetOp> _parser = new pb::MessageParser<ReqPetOp>(() => new ReqPetOp());
		public static pb::MessageParser<ReqPetOp> Parser { get { return _parser; } }
		public bool PetIdFlag_;
		private int petId_;

		public bool OpFlag_;
		private int op_;

		/// <summary>
		/// X and Y are flagged separately, so one can be sent without the other.
		/// </summary>
		public bool XFlag_;
		private int x_;

		public bool YFlag_;
		private int y_;

		public bool PlayTypeFlag_;
		private int playType_;

		public int PetId
		{
			get { return petId_; }
			set
			{
				petId_ = value;
				this.PetIdFlag_ = true;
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

		public int X
		{
			get { return x_; }
			set
			{
				x_ = value;
				this.XFlag_ = true;
			}
		}

		public int Y
		{
			get { return y_; }
			set
			{
				y_ = value;
				this.YFlag_ = true;
			}
		}

		public int PlayType
		{
			get { return this.playType_; }
			set
			{
				this.playType_ = value;
				this.PlayTypeFlag_ = true;
			}
		}

		/// <summary>
		/// Fields are written in order 1 to 5; an assigned zero appears on the wire while an
		/// unassigned field does not.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output)
		{
			if (this.PetIdFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(PetId);
			}
			if (this.OpFlag_)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Op);
			}
			if (this.XFlag_)
			{
				output.WriteRawTag(24);
				output.WriteInt32(X);
			}
			if (this.YFlag_)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Y);
			}
			if (this.PlayTypeFlag_)
			{
				output.WriteRawTag(40);
				output.WriteInt32(PlayType);
			}
		}

		public int CalculateSize()
		{
			var __ret__ = 0;
			if (this.PetIdFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
			}
			if (this.OpFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Op);
			}
			if (this.XFlag_)
			{
				// Negative values cost ten varint bytes: X = -1 gives 1 + 10 = 11 bytes, while X =
				// 100 gives 1 + 1 = 2.
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(X);
			}
			if (this.YFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Y);
			}
			if (this.PlayTypeFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayType);
			}
			return __ret__;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			uint tag;
			// A value seen twice keeps the last one read; other tags are skipped, so extra fields
			// in the input do not stop parsing.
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
					case 16:
					{
						Op = input.ReadInt32();
						this.OpFlag_ = true;
						break;
					}
					case 24:
					{
						X = input.ReadInt32();
						this.XFlag_ = true;
						break;
					}
					case 32:
					{
						Y = input.ReadInt32();
						this.YFlag_ = true;
						break;
					}
					case 40:
					{
						PlayType = input.ReadInt32();
						this.PlayTypeFlag_ = true;
						break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Has only field 1; an unassigned Code yields an empty message, while Code = 0 once assigned
	/// yields the two bytes 8, 0.
	/// </summary>
	public sealed class AckPetOp : pb::IMessage
	{
		private static readonly pb::MessageParser<AckPetOp> _parser = new pb::MessageParser<AckPetOp>(() => new AckPetOp());
		public static pb::MessageParser<AckPetOp> Parser { get { return _parser; } }
		public bool CodeFlag_;
		private int code_;

		public int Code
		{
			get { return code_; }
			set
			{
				code_ = value;
				this.CodeFlag_ = true;
			}
		}

		public void WriteTo(pb::CodedOutputStream output)
		{
			if (this.CodeFlag_)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Code);
			}
		}

		public int CalculateSize()
		{
			var __ret__ = 0;
			if (this.CodeFlag_)
			{
				__ret__ += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
						// The setter raises CodeFlag_, so a parsed reply writes Code back out even
						// when it was 0.
						Code = input.ReadInt32();
						this.CodeFlag_ = true;
						break;
					}
				}
			}
		}
	}
}
