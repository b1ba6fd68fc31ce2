/*
 * Hand-written protobuf messages for a battle history: a record holding two strings and a bool, a
 * request holding an int, and a reply holding a list of records. Each field is written only when
 * its public presence flag is set, and setters raise that flag. String setters reject null before
 * storing the value.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {

	/// <summary>
	/// One battle record: strings under fields 1 and 2 and a bool under field 3.
	/// </summary>
	public sealed class PBPKBattleMsg : pb::IMessage {
		private static readonly pb::MessageParser<PBPKBattleMsg> _parser = new pb::MessageParser<PBPKBattleMsg>(() => new PBPKBattleMsg());
		public static pb::MessageParser<PBPKBattleMsg> Parser { get { return _parser; } }
		
		public bool WinFlag_ = false;
		private string win_ = "";
		public string Win {
			get { return win_; }
			set {
				// CheckNotNull throws on null, so win_ never holds null and WriteString always
				// receives a string.
				win_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				WinFlag_ = true;
			}
		}
		
		public bool LoseFlag_ = false;
		private string lose_ = "";
		public string Lose {
			get { return lose_; }
			set {
				lose_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				LoseFlag_ = true;
			}
		}
		
		public bool IsWinFlag_ = false;
		private bool isWin_;
		public bool IsWin {
			get { return isWin_; }
			set {
				isWin_ = value;
				IsWinFlag_ = true;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (WinFlag_) {
				// Tag 10 is field 1 with wire type 2, a UTF-8 byte length followed by the bytes.
				output.WriteRawTag(10);
				output.WriteString(Win);
			}
			if (LoseFlag_) {
				output.WriteRawTag(18);
				output.WriteString(Lose);
			}
			if (IsWinFlag_) {
				output.WriteRawTag(24);
				// Tag 24 is field 3 with wire type 0; the bool goes out as a single varint byte.
				output.WriteBool(IsWin);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (WinFlag_) {
				// The string is counted in UTF-8 bytes plus its length prefix; "abc" gives 1 tag +
				// 1 length + 3 = 5.
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Win);
			}
			if (LoseFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Lose);
			}
			if (IsWinFlag_) {
				// A bool is always one tag byte and one value byte, whatever its value.
				size += 1 + 1;
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 10: {
						Win = input.ReadString();
						WinFlag_ = true;
						break;
					}
					case 18: {
						Lose = input.ReadString();
						LoseFlag_ = true;
						break;
					}
					case 24: {
						IsWin = input.ReadBool();
						IsWinFlag_ = true;
						break;
					}
					default:
						input.SkipLastField();
						break;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Carries one int under field 1 with tag 8; it encodes to nothing when Type was never set.
	/// </summary>
	public sealed class ReqPKHomePage : pb::IMessage {
		private static readonly pb::MessageParser<ReqPKHomePage> _parser = new pb::MessageParser<ReqPKHomePage>(() => new ReqPKHomePage());
		public static pb::MessageParser<ReqPKHomePage> Parser { get { return _parser; } }
		
		public bool TypeFlag_ = false;
		private int type_;
		public int Type {
			get { return type_; }
			set {
				type_ = value;
				TypeFlag_ = true;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (TypeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (TypeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						Type = input.ReadInt32();
						TypeFlag_ = true;
						break;
					}
					default:
						input.SkipLastField();
						break;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Reply holding battle records under field 1; each record's own CalculateSize becomes its
	/// length prefix on the wire.
	/// </summary>
	public sealed class AckPKHomePage : pb::IMessage {
		private static readonly pb::MessageParser<AckPKHomePage> _parser = new pb::MessageParser<AckPKHomePage>(() => new AckPKHomePage());
		public static pb::MessageParser<AckPKHomePage> Parser { get { return _parser; } }
		private readonly pbc::RepeatedField<global::ProtoVO.PBPKBattleMsg> battleMsg_ = new pbc::RepeatedField<global::ProtoVO.PBPKBattleMsg>();
		private static readonly pb::FieldCodec<global::ProtoVO.PBPKBattleMsg> _repeated_battleMsg_codec
			= pb::FieldCodec.ForMessage(10, global::ProtoVO.PBPKBattleMsg.Parser);
		
		public bool BattleMsgFlag_ = false;
		/// <summary>
		/// Reading this property raises BattleMsgFlag_, just as a setter would.
		/// </summary>
		public pbc::RepeatedField<global::ProtoVO.PBPKBattleMsg> BattleMsg {
			get {
				BattleMsgFlag_ = true;
				return battleMsg_;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (BattleMsgFlag_) {
				battleMsg_.WriteTo(output, _repeated_battleMsg_codec);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (BattleMsgFlag_) {
				size += battleMsg_.CalculateSize(_repeated_battleMsg_codec);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 10: {
						// Each occurrence of tag 10 appends records, so earlier entries survive a
						// second merge.
						battleMsg_.AddEntriesFrom(input, _repeated_battleMsg_codec);
						BattleMsgFlag_ = true;
						break;
					}
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
	
}
