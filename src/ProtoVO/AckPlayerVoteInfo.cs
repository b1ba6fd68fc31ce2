/*
 * Holds a server-to-client list of vote entries and converts it to and from protobuf wire form.
 * The list is written as field 1 only when VoteInfoFlag_ is set. WriteTo and CalculateSize test
 * that same flag, so their byte counts agree.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  0180 S->C 玩家投票信息 </summary> */
	public sealed class AckPlayerVoteInfo : Google.Protobuf.IMessage {
		private static readonly MessageParser<AckPlayerVoteInfo> _parser = new MessageParser<AckPlayerVoteInfo>(() => new AckPlayerVoteInfo());
		public static MessageParser<AckPlayerVoteInfo> Parser { get { return _parser; } }

	public bool VoteInfoFlag_ ;
	/** <summary>  玩家投票信息 </summary> */
	public RepeatedField<PBVoteInfo> VoteInfo {
		// Reading this property marks the field present, even when the caller only inspects the
		// list; an empty list still writes no bytes.
		get { VoteInfoFlag_ = true; return voteInfo_; }
	}

		public void WriteTo(CodedOutputStream output) {
			if ( VoteInfoFlag_ ) {
				voteInfo_.WriteTo(output, _repeated_voteInfo_codec);
			}
		}

		public int CalculateSize() {
			int num = 0;
			if ( VoteInfoFlag_ ) {
				num += voteInfo_.CalculateSize(_repeated_voteInfo_codec);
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
				case 10: {
					// Entries are appended, so merging a second stream adds to the list instead of
					// replacing it.
					voteInfo_.AddEntriesFrom(input, _repeated_voteInfo_codec);
					VoteInfoFlag_ = true;
					break;
				}
				}
			}
		}

		private readonly RepeatedField<PBVoteInfo> voteInfo_ = new RepeatedField<PBVoteInfo>();
		private static readonly Google.Protobuf.FieldCodec<PBVoteInfo> _repeated_voteInfo_codec = Google.Protobuf.FieldCodec.ForMessage<PBVoteInfo>(10, PBVoteInfo.Parser);
	}

} // end namespace ProtoVO
