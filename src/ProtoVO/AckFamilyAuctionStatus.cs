/*
 * Holds two int32 values of a protobuf message, Status as field 1 and Countdown as field 2, and
 * converts them to and from the wire format. Each property setter raises a public flag. WriteTo,
 * CalculateSize and MergeFrom go by those flags alone, so a field set to 0 is still written while
 * a field never set is left out.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class AckFamilyAuctionStatus : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<AckFamilyAuctionStatus> Parser { get { return _parser; } }
		static readonly pb::MessageParser<AckFamilyAuctionStatus> _parser = new pb::MessageParser<AckFamilyAuctionStatus>(() => new AckFamilyAuctionStatus());
		/// <summary>
		/// Public, so a caller can clear it to drop Status from the output without changing the
		/// stored value.
		/// </summary>
		public bool StatusFlag_ = false;
		int status_ = default;
		#endregion
		public bool CountdownFlag_ = false;
		int countdown_ = default;
		#endregion

#region Properties
		public int Status {
			get { return status_; }
			set {
				status_ = value;
				StatusFlag_ = true;
			}
		}

		public int Countdown {
			get { return countdown_; }
			set {
				countdown_ = value;
				CountdownFlag_ = true;
			}
		}

#endregion


#region Constructors
		public AckFamilyAuctionStatus() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
			if (StatusFlag_) {
				// Tag 8 is field 1 with varint wire type ((1 << 3) | 0); the 16 below is field 2
				// the same way.
				output.WriteRawTag(8);
				output.WriteInt32(Status);
			}

			if (CountdownFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(Countdown);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (StatusFlag_) {
				// One tag byte plus the varint: Status = 5 gives 1 + 1 = 2, while Countdown = 300
				// needs two varint bytes, giving 3.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
			}

			if (CountdownFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Countdown);
			}

			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Status = input.ReadInt32();
						StatusFlag_ = true;
						break;
					}
					case 16: {
						Countdown = input.ReadInt32();
						CountdownFlag_ = true;
						break;
					}
				}
			}
		}
#endregion


	}
}
