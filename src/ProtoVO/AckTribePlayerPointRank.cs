/*
 * Returns the tribe point ranking to the client: ranked entries under field 1, followed by the
 * receiver's own points and rank under fields 2 and 3. WriteTo and CalculateSize walk the same
 * three flags in the same order, so a size computed first matches the bytes written later.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  S->C 玩家获取部落积分排行 </summary> */
	public sealed class AckTribePlayerPointRank : Google.Protobuf.IMessage {
		private static readonly MessageParser<AckTribePlayerPointRank> _parser = new MessageParser<AckTribePlayerPointRank>(() => new AckTribePlayerPointRank());
		public static MessageParser<AckTribePlayerPointRank> Parser { get { return _parser; } }

	public bool InfosFlag_ ;
	/** <summary>  玩家获取部落积分信息 </summary> */
	public RepeatedField<PBTribeRankInfo> Infos {
		// The getter raises InfosFlag_, so a caller can fill the list without a separate setter.
		get { InfosFlag_ = true; return infos_; }
	}
	public bool PointFlag_;  private int point_  ;
	/** <summary>  我的部落积分 </summary> */
	public int Point {
		get {return point_; }
		set { point_  = value;   PointFlag_ = true;}
	}

	public bool RankFlag_;  private int rank_  ;
	/** <summary>  我的排名 </summary> */
	public int Rank {
		get {return rank_; }
		set { rank_  = value;   RankFlag_ = true;}
	}

		public void WriteTo(CodedOutputStream output) {
			if ( InfosFlag_ ) {
				infos_.WriteTo(output, _repeated_infos_codec);
			}
			if ( PointFlag_ ) {
				output.WriteRawTag(16);
				output.WriteInt32(Point);
			}
			if ( RankFlag_ ) {
				output.WriteRawTag(24);
				output.WriteInt32(Rank);
			}
		}

		public int CalculateSize() {
			int num = 0;
			if ( InfosFlag_ ) {
				num += infos_.CalculateSize(_repeated_infos_codec);
			}
			if ( PointFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(Point);
			}
			if ( RankFlag_ ) {
				// Example: rank 5 is a one-byte varint, so this adds 1 + 1 = 2 bytes.
				num += 1 + CodedOutputStream.ComputeInt32Size(Rank);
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
					// Each occurrence of tag 10 appends one entry, so entries keep their wire
					// order, and merging again adds more.
					infos_.AddEntriesFrom(input, _repeated_infos_codec);
					InfosFlag_ = true;
					break;
				}
				case 16: {
					Point = input.ReadInt32();
					PointFlag_ = true;
					break;
				}
				case 24: {
					Rank = input.ReadInt32();
					RankFlag_ = true;
					break;
				}
				}
			}
		}

		private readonly RepeatedField<PBTribeRankInfo> infos_ = new RepeatedField<PBTribeRankInfo>();
		private static readonly Google.Protobuf.FieldCodec<PBTribeRankInfo> _repeated_infos_codec = Google.Protobuf.FieldCodec.ForMessage<PBTribeRankInfo>(10, PBTribeRankInfo.Parser);
	}

} // end namespace ProtoVO
