/*
 * Sends a player's tribe statistics to the client as seven independent integer counters numbered 1
 * to 7. Every counter follows the same pattern: the setter stores the value and raises a public
 * flag, WriteTo and CalculateSize emit only flagged counters, and MergeFrom sets value and flag
 * together for each tag it recognises. A new counter has to be added to all three methods under
 * the same tag, or the computed size will disagree with the written bytes.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	/** <summary>  S->C 玩家记录 </summary> */
	public sealed class AckTribePlayerRecord : Google.Protobuf.IMessage {
		private static readonly MessageParser<AckTribePlayerRecord> _parser = new MessageParser<AckTribePlayerRecord>(() => new AckTribePlayerRecord());
		public static MessageParser<AckTribePlayerRecord> Parser { get { return _parser; } }

	public bool OccupyCountFlag_;  private int occupyCount_  ;
	/** <summary>  玩家占领据点次数 </summary> */
	public int OccupyCount {
		get {return occupyCount_; }
		set { occupyCount_  = value;   OccupyCountFlag_ = true;}
	}

	public bool PvpWinCountFlag_;  private int pvpWinCount_  ;
	/** <summary>  玩家pvp胜利次数 </summary> */
	public int PvpWinCount {
		get {return pvpWinCount_; }
		set { pvpWinCount_  = value;   PvpWinCountFlag_ = true;}
	}

	public bool GetMaterialFlag_;  private int getMaterial_  ;
	/** <summary>  玩家获得资源总数 </summary> */
	public int GetMaterial {
		get {return getMaterial_; }
		set { getMaterial_  = value;   GetMaterialFlag_ = true;}
	}

	public bool PvpFailCountFlag_;  private int pvpFailCount_  ;
	/** <summary>  玩家pvp失败次数 </summary> */
	public int PvpFailCount {
		get {return pvpFailCount_; }
		set { pvpFailCount_  = value;   PvpFailCountFlag_ = true;}
	}

	public bool DonateFlag_;  private int donate_  ;
	/** <summary>  玩家捐献值 </summary> */
	public int Donate {
		get {return donate_; }
		set { donate_  = value;   DonateFlag_ = true;}
	}

	public bool NpcWinCountFlag_;  private int npcWinCount_  ;
	/** <summary>  玩家Npc胜利次数 </summary> */
	public int NpcWinCount {
		get {return npcWinCount_; }
		set { npcWinCount_  = value;   NpcWinCountFlag_ = true;}
	}

	public bool DonateGetPointFlag_;  private int donateGetPoint_  ;
	/** <summary>  捐献换取的 </summary> */
	public int DonateGetPoint {
		get {return donateGetPoint_; }
		set { donateGetPoint_  = value;   DonateGetPointFlag_ = true;}
	}

		public void WriteTo(CodedOutputStream output) {
			if ( OccupyCountFlag_ ) {
				// For varint fields the tag is the field number shifted left by 3, so tags 8, 16
				// up to 56 are fields 1 to 7, and each fits in a single byte.
				output.WriteRawTag(8);
				output.WriteInt32(OccupyCount);
			}
			if ( PvpWinCountFlag_ ) {
				output.WriteRawTag(16);
				output.WriteInt32(PvpWinCount);
			}
			if ( GetMaterialFlag_ ) {
				output.WriteRawTag(24);
				output.WriteInt32(GetMaterial);
			}
			if ( PvpFailCountFlag_ ) {
				output.WriteRawTag(32);
				output.WriteInt32(PvpFailCount);
			}
			if ( DonateFlag_ ) {
				output.WriteRawTag(40);
				// Tag 40 is field 5; a reader that does not know it skips it, so values are
				// identified by field number, not by position in the stream.
				output.WriteInt32(Donate);
			}
			if ( NpcWinCountFlag_ ) {
				output.WriteRawTag(48);
				output.WriteInt32(NpcWinCount);
			}
			if ( DonateGetPointFlag_ ) {
				output.WriteRawTag(56);
				output.WriteInt32(DonateGetPoint);
			}
		}

		public int CalculateSize() {
			int num = 0;
			if ( OccupyCountFlag_ ) {
				// Sizes add up per flagged counter: an occupy count of 3 and 150 PvP wins give 1 +
				// 1 and 1 + 2, so 5 bytes.
				num += 1 + CodedOutputStream.ComputeInt32Size(OccupyCount);
			}
			if ( PvpWinCountFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(PvpWinCount);
			}
			if ( GetMaterialFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(GetMaterial);
			}
			if ( PvpFailCountFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(PvpFailCount);
			}
			if ( DonateFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(Donate);
			}
			if ( NpcWinCountFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(NpcWinCount);
			}
			if ( DonateGetPointFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(DonateGetPoint);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input) {
			uint num;
			while ((num = input.ReadTag()) != 0u) {
				switch(num) {
				default: {
					// Tags for fields this class does not define are skipped, not rejected, so
					// data from a sender with extra fields still parses.
					input.SkipLastField();
					break;
				}
				case 8: {
					OccupyCount = input.ReadInt32();
					OccupyCountFlag_ = true;
					break;
				}
				case 16: {
					PvpWinCount = input.ReadInt32();
					PvpWinCountFlag_ = true;
					break;
				}
				case 24: {
					GetMaterial = input.ReadInt32();
					GetMaterialFlag_ = true;
					break;
				}
				case 32: {
					PvpFailCount = input.ReadInt32();
					PvpFailCountFlag_ = true;
					break;
				}
				case 40: {
					Donate = input.ReadInt32();
					DonateFlag_ = true;
					break;
				}
				case 48: {
					NpcWinCount = input.ReadInt32();
					NpcWinCountFlag_ = true;
					break;
				}
				// Tag 56 is the last known field; values are plain overwrites, so if a tag
				// repeats, the last value in the stream is kept.
				case 56: {
					DonateGetPoint = input.ReadInt32();
					DonateGetPointFlag_ = true;
					break;
				}
				}
			}
		}
	}

} // end namespace ProtoVO
