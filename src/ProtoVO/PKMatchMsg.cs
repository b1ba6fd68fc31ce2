/*
 * Hand-written protobuf message classes for the match exchange: a request carrying one int,
 * replies carrying an int code, a state reply carrying an int plus two lists of player records,
 * and an empty cancel request. Each scalar sits in a private field paired with a public presence
 * flag. WriteTo, CalculateSize and MergeFrom all test that flag rather than the value, so only
 * fields marked present reach the wire. CalculateSize must count exactly the bytes WriteTo emits,
 * because a message nested in another is prefixed with that count.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace ProtoVO {

	/// <summary>
	/// Carries one int under field 1; an instance whose Type was never set serializes to zero
	/// bytes.
	/// </summary>
	public sealed class ReqPKMatch : pb::IMessage {
		/// <summary>
		/// ParseFrom on this parser builds a fresh instance through the lambda and then fills it
		/// with MergeFrom, so parsing always starts from unset flags.
		/// </summary>
		private static readonly pb::MessageParser<ReqPKMatch> _parser = new pb::MessageParser<ReqPKMatch>(() => new ReqPKMatch());
		public static pb::MessageParser<ReqPKMatch> Parser { get { return _parser; } }
		
		/// <summary>
		/// Presence is decided by this flag, not by the value, so setting Type to 0 still writes
		/// two bytes; the flag is public and can also be set or cleared directly.
		/// </summary>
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
				// Tag 8 is field 1 shifted left three bits with wire type 0 (varint).
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (TypeFlag_) {
				// The tag fits in one byte; Type 5 gives 1+1 = 2, Type 300 gives 1+2 = 3, and any
				// negative Type is sign-extended to 10 varint bytes, giving 11.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			// ReadTag returns 0 at the end of input, which ends the loop; if tag 8 appears twice,
			// the later value overwrites the earlier.
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						Type = input.ReadInt32();
						TypeFlag_ = true;
						break;
					}
					default:
						// Fields this class does not know are read past and dropped, so newer
						// senders do not break parsing.
						input.SkipLastField();
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Same layout as ReqPKMatch: one int under field 1 with tag 8, written only when its flag is
	/// set.
	/// </summary>
	public sealed class AckPKMatch : pb::IMessage {
		private static readonly pb::MessageParser<AckPKMatch> _parser = new pb::MessageParser<AckPKMatch>(() => new AckPKMatch());
		public static pb::MessageParser<AckPKMatch> Parser { get { return _parser; } }
		
		public bool CodeFlag_ = false;
		private int code_;
		public int Code {
			get { return code_; }
			set {
				code_ = value;
				CodeFlag_ = true;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (CodeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Code);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (CodeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						Code = input.ReadInt32();
						CodeFlag_ = true;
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
	/// Combines an int under field 1 with two lists of player records under fields 2 and 3.
	/// </summary>
	public sealed class AckPKMatchState : pb::IMessage {
		private static readonly pb::MessageParser<AckPKMatchState> _parser = new pb::MessageParser<AckPKMatchState>(() => new AckPKMatchState());
		public static pb::MessageParser<AckPKMatchState> Parser { get { return _parser; } }
		private readonly pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> myShow_ = new pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo>();
		/// <summary>
		/// Tag 18 is field 2 with wire type 2 (length-delimited); each list element is written as
		/// its own tag, length and message body.
		/// </summary>
		private static readonly pb::FieldCodec<global::ProtoVO.PBSimplePlayerInfo> _repeated_myShow_codec
			= pb::FieldCodec.ForMessage(18, global::ProtoVO.PBSimplePlayerInfo.Parser);
		private readonly pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> otherShow_ = new pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo>();
		private static readonly pb::FieldCodec<global::ProtoVO.PBSimplePlayerInfo> _repeated_otherShow_codec
			= pb::FieldCodec.ForMessage(26, global::ProtoVO.PBSimplePlayerInfo.Parser);
		
		public bool StateFlag_ = false;
		private int state_;
		public int State {
			get { return state_; }
			set {
				state_ = value;
				StateFlag_ = true;
			}
		}
		
		/// <summary>
		/// The getter raises this flag, so even a read-only access marks the list present; an empty
		/// list still writes no bytes, so only the flag changes.
		/// </summary>
		public bool MyShowFlag_ = false;
		public pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> MyShow {
			get {
				MyShowFlag_ = true;
				return myShow_;
			}
		}
		
		public bool OtherShowFlag_ = false;
		public pbc::RepeatedField<global::ProtoVO.PBSimplePlayerInfo> OtherShow {
			get {
				OtherShowFlag_ = true;
				return otherShow_;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (StateFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (MyShowFlag_) {
				// Lists follow the int in field-number order, with MyShow before OtherShow.
				myShow_.WriteTo(output, _repeated_myShow_codec);
			}
			if (OtherShowFlag_) {
				otherShow_.WriteTo(output, _repeated_otherShow_codec);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (StateFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
			}
			if (MyShowFlag_) {
				size += myShow_.CalculateSize(_repeated_myShow_codec);
			}
			if (OtherShowFlag_) {
				size += otherShow_.CalculateSize(_repeated_otherShow_codec);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						State = input.ReadInt32();
						StateFlag_ = true;
						break;
					}
					case 18: {
						// Entries are appended rather than replacing the list, so merging into an
						// instance that already holds players adds to them.
						myShow_.AddEntriesFrom(input, _repeated_myShow_codec);
						MyShowFlag_ = true;
						break;
					}
					case 26: {
						otherShow_.AddEntriesFrom(input, _repeated_otherShow_codec);
						OtherShowFlag_ = true;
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
	/// Has no fields: it always encodes to zero bytes, and MergeFrom reads and discards every field
	/// it is given.
	/// </summary>
	public sealed class ReqPKCancelMatch : pb::IMessage {
		private static readonly pb::MessageParser<ReqPKCancelMatch> _parser = new pb::MessageParser<ReqPKCancelMatch>(() => new ReqPKCancelMatch());
		public static pb::MessageParser<ReqPKCancelMatch> Parser { get { return _parser; } }
		
		public void WriteTo(pb::CodedOutputStream output) {
		}
		
		public int CalculateSize() {
			int size = 0;
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Same encoding as AckPKMatch: an int code under field 1, written only when CodeFlag_ is set.
	/// </summary>
	public sealed class AckPKCancelMatch : pb::IMessage {
		private static readonly pb::MessageParser<AckPKCancelMatch> _parser = new pb::MessageParser<AckPKCancelMatch>(() => new AckPKCancelMatch());
		public static pb::MessageParser<AckPKCancelMatch> Parser { get { return _parser; } }
		
		public bool CodeFlag_ = false;
		private int code_;
		public int Code {
			get { return code_; }
			set {
				code_ = value;
				CodeFlag_ = true;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (CodeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Code);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (CodeFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						Code = input.ReadInt32();
						CodeFlag_ = true;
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
