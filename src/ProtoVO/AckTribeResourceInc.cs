/*
 * Returns two integers from server to client, a status and a resource output count, as protobuf
 * fields 1 and 2. Each is sent only when its presence flag is set.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  S->C 返回获取资源次数 </summary> */
	public sealed class AckTribeResourceInc : Google.Protobuf.IMessage {
		private static readonly MessageParser<AckTribeResourceInc> _parser = new MessageParser<AckTribeResourceInc>(() => new AckTribeResourceInc());
		public static MessageParser<AckTribeResourceInc> Parser { get { return _parser; } }

	public bool StatusFlag_;  private int status_  ;
	/** <summary>  命令默认为145 </summary> */
	public int Status {
		get {return status_; }
		set { status_  = value;   StatusFlag_ = true;}
	}

	public bool ResourceFlag_;  private int resource_  ;
	/** <summary>  资源产出次数 </summary> */
	public int Resource {
		get {return resource_; }
		set { resource_  = value;   ResourceFlag_ = true;}
	}

		public void WriteTo(CodedOutputStream output) {
			if ( StatusFlag_ ) {
				output.WriteRawTag(8);
				// The flag decides, not the value: a status of 0 is still written, and costs 2
				// bytes, one for the tag and one for the value.
				output.WriteInt32(Status);
			}
			if ( ResourceFlag_ ) {
				output.WriteRawTag(16);
				output.WriteInt32(Resource);
			}
		}

		public int CalculateSize() {
			int num = 0;
			if ( StatusFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(Status);
			}
			if ( ResourceFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(Resource);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input) {
			uint num;
			// An absent field stays 0 with its flag false after parsing, which lets a reader tell
			// a missing Resource from one sent as 0.
			while ((num = input.ReadTag()) != 0u) {
				switch(num) {
				default: {
					input.SkipLastField();
					break;
				}
				case 8: {
					Status = input.ReadInt32();
					StatusFlag_ = true;
					break;
				}
				case 16: {
					Resource = input.ReadInt32();
					ResourceFlag_ = true;
					break;
				}
				}
			}
		}
	}

} // end namespace ProtoVO
