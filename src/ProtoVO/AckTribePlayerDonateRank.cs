/*
 * Returns a donation ranking to the client: a list of rank entries as field 1, plus the receiver's
 * own donation value and rank as fields 2 and 3. The list is encoded through a shared message
 * codec. The two integers use presence flags raised by their setters or by MergeFrom, and WriteTo
 * and CalculateSize include only flagged fields.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  S->C 玩家获取部落捐献排行 </summary> */
	public sealed class AckTribePlayerDonateRank : Google.Protobuf.IMessage {
		private static readonly MessageParser<AckTribePlayerDonateRank> _parser = new MessageParser<AckTribePlayerDonateRank>(() => new AckTribePlayerDonateRank());
		public static MessageParser<AckTribePlayerDonateRank> Parser { get { return _parser; } }

	public bool InfosFlag_ ;
	/** <summary>  玩家获取部落捐献信息 </summary> */
	public RepeatedField<PBTribeRankInfo> Infos {
		// Reading Infos marks the list present even if nothing is added; an empty list contributes
		// no bytes either way.
		get { InfosFlag_ = true; return infos_; }
	}
	public bool ValueFlag_;  private int value_  ;
	/** <summary>  我的捐献值 </summary> */
	public int Value {
		get {return value_; }
		set { value_  = value;   ValueFlag_ = true;}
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
			if ( ValueFlag_ ) {
				output.WriteRawTag(16);
				output.WriteInt32(Value);
			}
			if ( RankFlag_ ) {
				output.WriteRawTag(24);
				output.WriteInt32(Rank);
			}
		}

		public int CalculateSize() {
			int num = 0;
			if ( InfosFlag_ ) {
				// The repeated size already includes a tag byte and a length prefix for every
				// entry, so nothing more is added here.
				num += infos_.CalculateSize(_repeated_infos_codec);
			}
			if ( ValueFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(Value);
			}
			if ( RankFlag_ ) {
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
					infos_.AddEntriesFrom(input, _repeated_infos_codec);
					InfosFlag_ = true;
					break;
				}
				case 16: {
					Value = input.ReadInt32();
					ValueFlag_ = true;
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
		/// <summary>
		/// Tag 10 is field 1, length-delimited; every entry is written under this tag and parsed
		/// with PBTribeRankInfo.Parser.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<PBTribeRankInfo> _repeated_infos_codec = Google.Protobuf.FieldCodec.ForMessage<PBTribeRankInfo>(10, PBTribeRankInfo.Parser);
	}

} // end namespace ProtoVO
