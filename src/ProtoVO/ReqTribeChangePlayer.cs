/*
 * Carries a target player id and server id from client to server as varint fields 1 and 2. Each is
 * included only after its setter or MergeFrom has raised the flag.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  C->S 部落点攻防发生变化更换玩家 </summary> */
	public sealed class ReqTribeChangePlayer : Google.Protobuf.IMessage {
		private static readonly MessageParser<ReqTribeChangePlayer> _parser = new MessageParser<ReqTribeChangePlayer>(() => new ReqTribeChangePlayer());
		public static MessageParser<ReqTribeChangePlayer> Parser { get { return _parser; } }

	public bool TargetIdFlag_;  private int targetId_  ;
	/** <summary>  目标玩家ID </summary> */
	public int TargetId {
		get {return targetId_; }
		set { targetId_  = value;   TargetIdFlag_ = true;}
	}

	public bool TargetServerIdFlag_;  private int targetServerId_  ;
	/** <summary>  目标玩家ServerId </summary> */
	public int TargetServerId {
		get {return targetServerId_; }
		set { targetServerId_  = value;   TargetServerIdFlag_ = true;}
	}

		public void WriteTo(CodedOutputStream output) {
			// If only TargetId was set, the output holds tag 8 and its value alone, and a reader
			// using this class sees TargetServerIdFlag_ as false.
			if ( TargetIdFlag_ ) {
				output.WriteRawTag(8);
				output.WriteInt32(TargetId);
			}
			if ( TargetServerIdFlag_ ) {
				output.WriteRawTag(16);
				output.WriteInt32(TargetServerId);
			}
		}

		public int CalculateSize() {
			int num = 0;
			if ( TargetIdFlag_ ) {
				// Example: a target id of 100000 needs a 3-byte varint, so this adds 4 bytes.
				num += 1 + CodedOutputStream.ComputeInt32Size(TargetId);
			}
			if ( TargetServerIdFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(TargetServerId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input) {
			uint num;
			while ((num = input.ReadTag()) != 0u) {
				switch(num) {
				default: {
					input.SkipLastField();
					break;
				}
				case 8: {
					TargetId = input.ReadInt32();
					TargetIdFlag_ = true;
					break;
				}
				case 16: {
					TargetServerId = input.ReadInt32();
					TargetServerIdFlag_ = true;
					break;
				}
				}
			}
		}
	}

} // end namespace ProtoVO
