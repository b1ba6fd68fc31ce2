/*
 * Describes one ranking entry: a nested player record, a rank and a point total. It is the element
 * type of the ranking lists in the rank replies, which reach it through its static Parser. Its
 * WriteTo and CalculateSize must stay in step, because the enclosing list writes each entry's
 * computed size as a length prefix before the entry's bytes.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  部落积分排行信息 </summary> */
	public sealed class PBTribeRankInfo : Google.Protobuf.IMessage {
		private static readonly MessageParser<PBTribeRankInfo> _parser = new MessageParser<PBTribeRankInfo>(() => new PBTribeRankInfo());
		public static MessageParser<PBTribeRankInfo> Parser { get { return _parser; } }

	public bool PlayerInfoFlag_;  private PBSimplePlayerInfo playerInfo_  ;
	/** <summary>  玩家信息 </summary> */
	public PBSimplePlayerInfo PlayerInfo {
		get {return playerInfo_; }
		set { playerInfo_  = value;   PlayerInfoFlag_ = true;}
	}

	public bool RankFlag_;  private int rank_  ;
	/** <summary>  排名 </summary> */
	public int Rank {
		get {return rank_; }
		set { rank_  = value;   RankFlag_ = true;}
	}

	public bool PointFlag_;  private int point_  ;
	/** <summary>  获取部落积分 </summary> */
	public int Point {
		get {return point_; }
		set { point_  = value;   PointFlag_ = true;}
	}

		public void WriteTo(CodedOutputStream output) {
			if ( PlayerInfoFlag_ ) {
				output.WriteRawTag(10);
				output.WriteMessage(PlayerInfo);
			}
			if ( RankFlag_ ) {
				output.WriteRawTag(16);
				output.WriteInt32(Rank);
			}
			if ( PointFlag_ ) {
				output.WriteRawTag(24);
				output.WriteInt32(Point);
			}
		}

		public int CalculateSize() {
			int num = 0;
			if ( PlayerInfoFlag_ ) {
				// Example: a nested record of 20 bytes costs 1 tag byte, 1 length byte and the 20
				// bytes, giving 22.
				num += 1 + CodedOutputStream.ComputeMessageSize(PlayerInfo);
			}
			if ( RankFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(Rank);
			}
			if ( PointFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(Point);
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
					// The nested record is created only on the first tag 10; a later occurrence
					// merges into the same object instead of replacing it.
					if ( playerInfo_ == null ) {
						playerInfo_ = new PBSimplePlayerInfo();
					}
					input.ReadMessage(playerInfo_);
					PlayerInfoFlag_ = true;
					break;
				}
				case 16: {
					Rank = input.ReadInt32();
					RankFlag_ = true;
					break;
				}
				case 24: {
					Point = input.ReadInt32();
					PointFlag_ = true;
					break;
				}
				}
			}
		}
	}

} // end namespace ProtoVO
