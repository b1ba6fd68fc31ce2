/*
 * Carries four integer cooldown and countdown values from server to client in protobuf form. Each
 * value has a public flag that its setter and MergeFrom raise. WriteTo and CalculateSize emit only
 * flagged fields, so a value explicitly set to 0 is still sent, while one never set is left out.
 * Fields go out in ascending number order, 1 to 4.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  S->C 返回部落战冷却时间值 </summary> */
	public sealed class AckTribeBattleCool : Google.Protobuf.IMessage {
		private static readonly MessageParser<AckTribeBattleCool> _parser = new MessageParser<AckTribeBattleCool>(() => new AckTribeBattleCool());
		public static MessageParser<AckTribeBattleCool> Parser { get { return _parser; } }

	public bool PreCountDownFlag_;  private int preCountDown_  ;
	/** <summary>  战斗开始倒计时 </summary> */
	public int PreCountDown {
		get {return preCountDown_; }
		set { preCountDown_  = value;   PreCountDownFlag_ = true;}
	}

	public bool BattleFailFlag_;  private int battleFail_  ;
	/** <summary>  战斗失败冷却时间 </summary> */
	public int BattleFail {
		get {return battleFail_; }
		set { battleFail_  = value;   BattleFailFlag_ = true;}
	}

	public bool BattleSuccessFlag_;  private int battleSuccess_  ;
	/** <summary>  战斗胜利冷却时间 </summary> */
	public int BattleSuccess {
		get {return battleSuccess_; }
		set { battleSuccess_  = value;   BattleSuccessFlag_ = true;}
	}

	public bool TribeDieFlag_;  private int tribeDie_  ;
	public int TribeDie {
		get {return tribeDie_; }
		set { tribeDie_  = value;   TribeDieFlag_ = true;}
	}

		public void WriteTo(CodedOutputStream output) {
			if ( PreCountDownFlag_ ) {
				// Tag 8 is field 1 with varint wire type, (1 << 3) | 0; tags 16, 24 and 32 follow
				// the same rule for fields 2 to 4.
				output.WriteRawTag(8);
				output.WriteInt32(PreCountDown);
			}
			if ( BattleFailFlag_ ) {
				output.WriteRawTag(16);
				output.WriteInt32(BattleFail);
			}
			if ( BattleSuccessFlag_ ) {
				output.WriteRawTag(24);
				output.WriteInt32(BattleSuccess);
			}
			if ( TribeDieFlag_ ) {
				output.WriteRawTag(32);
				output.WriteInt32(TribeDie);
			}
		}

		public int CalculateSize() {
			int num = 0;
			if ( PreCountDownFlag_ ) {
				// Each field costs one tag byte plus its varint length: a countdown of 300 takes 1
				// + 2 = 3 bytes, and any negative value takes 1 + 10 = 11.
				num += 1 + CodedOutputStream.ComputeInt32Size(PreCountDown);
			}
			if ( BattleFailFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(BattleFail);
			}
			if ( BattleSuccessFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(BattleSuccess);
			}
			if ( TribeDieFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(TribeDie);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input) {
			uint num;
			// ReadTag returns 0 at the end of input, which ends the loop; unknown tags are
			// skipped, and if a tag repeats, the last value read wins.
			while ((num = input.ReadTag()) != 0u) {
				switch(num) {
				default: {
					input.SkipLastField();
					break;
				}
				case 8: {
					PreCountDown = input.ReadInt32();
					PreCountDownFlag_ = true;
					break;
				}
				case 16: {
					BattleFail = input.ReadInt32();
					BattleFailFlag_ = true;
					break;
				}
				case 24: {
					BattleSuccess = input.ReadInt32();
					BattleSuccessFlag_ = true;
					break;
				}
				case 32: {
					TribeDie = input.ReadInt32();
					TribeDieFlag_ = true;
					break;
				}
				}
			}
		}
	}

} // end namespace ProtoVO
