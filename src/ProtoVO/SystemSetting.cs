/*
 * Hand-written protobuf messages for settings: lists of key/value records, single key/value
 * requests, int result codes, a multi-field setting record with lists of it, and a pair of
 * two-string and int-plus-string messages. Every scalar is paired with a public presence flag that
 * its setter raises. Every list's flag is raised by its getter. WriteTo and CalculateSize act only
 * on flagged fields and must agree byte for byte, since a nested message is length-prefixed with
 * CalculateSize. MergeFrom loops over tags until ReadTag returns 0, keeping the last value for a
 * repeated scalar tag, appending for list tags and skipping unknown tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO {

	/// <summary>
	/// A list of key/value records under field 1, tag 10; an untouched instance encodes to zero
	/// bytes.
	/// </summary>
	public sealed class AckSystemSetting : pb::IMessage {
		private static readonly pb::MessageParser<AckSystemSetting> _parser = new pb::MessageParser<AckSystemSetting>(() => new AckSystemSetting());
		public static pb::MessageParser<AckSystemSetting> Parser { get { return _parser; } }
		private readonly pbc::RepeatedField<global::ProtoVO.KeyValueMap> items_ = new pbc::RepeatedField<global::ProtoVO.KeyValueMap>();
		private static readonly pb::FieldCodec<global::ProtoVO.KeyValueMap> _repeated_items_codec
			= pb::FieldCodec.ForMessage(10, global::ProtoVO.KeyValueMap.Parser);
		
		public bool ItemsFlag_ = false;
		/// <summary>
		/// Touching Items sets ItemsFlag_, but an empty list still contributes nothing to WriteTo
		/// or CalculateSize.
		/// </summary>
		public pbc::RepeatedField<global::ProtoVO.KeyValueMap> Items {
			get {
				ItemsFlag_ = true;
				return items_;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (ItemsFlag_) {
				items_.WriteTo(output, _repeated_items_codec);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (ItemsFlag_) {
				size += items_.CalculateSize(_repeated_items_codec);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 10: {
						// Appends the parsed records, so merging twice accumulates entries instead
						// of replacing them.
						items_.AddEntriesFrom(input, _repeated_items_codec);
						ItemsFlag_ = true;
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
	/// Sends one int key under field 1 (tag 8) and one int value under field 2 (tag 16).
	/// </summary>
	public sealed class ReqSystemSettingItem : pb::IMessage {
		private static readonly pb::MessageParser<ReqSystemSettingItem> _parser = new pb::MessageParser<ReqSystemSettingItem>(() => new ReqSystemSettingItem());
		public static pb::MessageParser<ReqSystemSettingItem> Parser { get { return _parser; } }
		
		public bool KeyFlag_ = false;
		private int key_;
		public int Key {
			get { return key_; }
			set {
				key_ = value;
				KeyFlag_ = true;
			}
		}
		
		public bool ValueFlag_ = false;
		private int value_;
		public int Value {
			get { return value_; }
			set {
				value_ = value;
				ValueFlag_ = true;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (KeyFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Key);
			}
			if (ValueFlag_) {
				// Tag 16 is field 2 shifted left three bits with wire type 0.
				output.WriteRawTag(16);
				output.WriteInt32(Value);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (KeyFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Key);
			}
			if (ValueFlag_) {
				// With Key 3 and Value 1 the size is (1+1)+(1+1) = 4; with neither set it is 0; a
				// negative Value alone costs 1+10 = 11.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Value);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						Key = input.ReadInt32();
						KeyFlag_ = true;
						break;
					}
					// A message holding Value but no Key parses with KeyFlag_ still false, so the
					// two flags can be told apart from a real zero.
					case 16: {
						Value = input.ReadInt32();
						ValueFlag_ = true;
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
	/// An int code under field 1, sent only when CodeFlag_ is set.
	/// </summary>
	public sealed class AckSystemSettingItem : pb::IMessage {
		private static readonly pb::MessageParser<AckSystemSettingItem> _parser = new pb::MessageParser<AckSystemSettingItem>(() => new AckSystemSettingItem());
		public static pb::MessageParser<AckSystemSettingItem> Parser { get { return _parser; } }
		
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
	/// A setting record using field numbers 1, 2, 5, 6 and 7; numbers 3 and 4 are not read or
	/// written here.
	/// </summary>
	public sealed class SettingItemInfo : pb::IMessage {
		private static readonly pb::MessageParser<SettingItemInfo> _parser = new pb::MessageParser<SettingItemInfo>(() => new SettingItemInfo());
		public static pb::MessageParser<SettingItemInfo> Parser { get { return _parser; } }
		
		public bool KeyFlag_ = false;
		private int key_;
		public int Key {
			get { return key_; }
			set {
				key_ = value;
				KeyFlag_ = true;
			}
		}
		
		/// <summary>
		/// State is a bool, unlike the int Key, so it is written with WriteBool and read with
		/// ReadBool.
		/// </summary>
		public bool StateFlag_ = false;
		private bool state_;
		public bool State {
			get { return state_; }
			set {
				state_ = value;
				StateFlag_ = true;
			}
		}
		
		public bool Value1Flag_ = false;
		private int value1_;
		public int Value1 {
			get { return value1_; }
			set {
				value1_ = value;
				Value1Flag_ = true;
			}
		}
		
		public bool Value2Flag_ = false;
		private int value2_;
		public int Value2 {
			get { return value2_; }
			set {
				value2_ = value;
				Value2Flag_ = true;
			}
		}
		
		public bool Value3Flag_ = false;
		private int value3_;
		public int Value3 {
			get { return value3_; }
			set {
				value3_ = value;
				Value3Flag_ = true;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (KeyFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Key);
			}
			if (StateFlag_) {
				output.WriteRawTag(16);
				output.WriteBool(State);
			}
			if (Value1Flag_) {
				// Tag 40 is field 5 with wire type 0; Value2 and Value3 use tags 48 and 56, fields
				// 6 and 7.
				output.WriteRawTag(40);
				output.WriteInt32(Value1);
			}
			if (Value2Flag_) {
				output.WriteRawTag(48);
				output.WriteInt32(Value2);
			}
			if (Value3Flag_) {
				output.WriteRawTag(56);
				output.WriteInt32(Value3);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (KeyFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Key);
			}
			if (StateFlag_) {
				// A bool is always 2 bytes with its tag, even when false, as long as StateFlag_ is
				// set.
				size += 1 + 1;
			}
			if (Value1Flag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Value1);
			}
			if (Value2Flag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Value2);
			}
			if (Value3Flag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Value3);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						Key = input.ReadInt32();
						KeyFlag_ = true;
						break;
					}
					case 16: {
						// ReadBool reads a varint and treats any nonzero value as true.
						State = input.ReadBool();
						StateFlag_ = true;
						break;
					}
					case 40: {
						Value1 = input.ReadInt32();
						Value1Flag_ = true;
						break;
					}
					case 48: {
						Value2 = input.ReadInt32();
						Value2Flag_ = true;
						break;
					}
					case 56: {
						Value3 = input.ReadInt32();
						Value3Flag_ = true;
						break;
					}
					default:
						// Tags for fields 3 and 4, or any other field, are skipped without
						// changing this record.
						input.SkipLastField();
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// A list of setting records under field 1 with tag 10; each record is length-prefixed by its
	/// own CalculateSize.
	/// </summary>
	public sealed class AckFightingSetting : pb::IMessage {
		private static readonly pb::MessageParser<AckFightingSetting> _parser = new pb::MessageParser<AckFightingSetting>(() => new AckFightingSetting());
		public static pb::MessageParser<AckFightingSetting> Parser { get { return _parser; } }
		private readonly pbc::RepeatedField<global::ProtoVO.SettingItemInfo> items_ = new pbc::RepeatedField<global::ProtoVO.SettingItemInfo>();
		private static readonly pb::FieldCodec<global::ProtoVO.SettingItemInfo> _repeated_items_codec
			= pb::FieldCodec.ForMessage(10, global::ProtoVO.SettingItemInfo.Parser);
		
		public bool ItemsFlag_ = false;
		/// <summary>
		/// Raises ItemsFlag_ on every read, so the flag reflects access to the list, not whether it
		/// holds entries.
		/// </summary>
		public pbc::RepeatedField<global::ProtoVO.SettingItemInfo> Items {
			get {
				ItemsFlag_ = true;
				return items_;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (ItemsFlag_) {
				items_.WriteTo(output, _repeated_items_codec);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (ItemsFlag_) {
				size += items_.CalculateSize(_repeated_items_codec);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 10: {
						items_.AddEntriesFrom(input, _repeated_items_codec);
						ItemsFlag_ = true;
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
	/// Has the same layout as AckFightingSetting, a list of setting records under field 1 with tag
	/// 10, so bytes from one parse as the other.
	/// </summary>
	public sealed class ReqFightingSettingItem : pb::IMessage {
		private static readonly pb::MessageParser<ReqFightingSettingItem> _parser = new pb::MessageParser<ReqFightingSettingItem>(() => new ReqFightingSettingItem());
		public static pb::MessageParser<ReqFightingSettingItem> Parser { get { return _parser; } }
		private readonly pbc::RepeatedField<global::ProtoVO.SettingItemInfo> item_ = new pbc::RepeatedField<global::ProtoVO.SettingItemInfo>();
		private static readonly pb::FieldCodec<global::ProtoVO.SettingItemInfo> _repeated_item_codec
			= pb::FieldCodec.ForMessage(10, global::ProtoVO.SettingItemInfo.Parser);
		
		public bool ItemFlag_ = false;
		public pbc::RepeatedField<global::ProtoVO.SettingItemInfo> Item {
			get {
				ItemFlag_ = true;
				return item_;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (ItemFlag_) {
				item_.WriteTo(output, _repeated_item_codec);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (ItemFlag_) {
				size += item_.CalculateSize(_repeated_item_codec);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 10: {
						// Each tag-10 occurrence appends records to item_, keeping entries added
						// earlier.
						item_.AddEntriesFrom(input, _repeated_item_codec);
						ItemFlag_ = true;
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
	/// An int code under field 1 with tag 8, written only when CodeFlag_ is set.
	/// </summary>
	public sealed class AckFightingSettingItem : pb::IMessage {
		private static readonly pb::MessageParser<AckFightingSettingItem> _parser = new pb::MessageParser<AckFightingSettingItem>(() => new AckFightingSettingItem());
		public static pb::MessageParser<AckFightingSettingItem> Parser { get { return _parser; } }
		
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
	/// Two strings, Password under field 1 (tag 10) and PointOut under field 2 (tag 18), each
	/// written only when flagged.
	/// </summary>
	public sealed class ReqConfirmPwdLock : pb::IMessage {
		private static readonly pb::MessageParser<ReqConfirmPwdLock> _parser = new pb::MessageParser<ReqConfirmPwdLock>(() => new ReqConfirmPwdLock());
		public static pb::MessageParser<ReqConfirmPwdLock> Parser { get { return _parser; } }
		
		public bool PasswordFlag_ = false;
		private string password_ = "";
		public string Password {
			get { return password_; }
			set {
				// Null is rejected before storing, so the empty-string default is replaced only by
				// a non-null value and the flag is raised.
				password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				PasswordFlag_ = true;
			}
		}
		
		public bool PointOutFlag_ = false;
		private string pointOut_ = "";
		public string PointOut {
			get { return pointOut_; }
			set {
				pointOut_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				PointOutFlag_ = true;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (PasswordFlag_) {
				output.WriteRawTag(10);
				// The string goes out as its UTF-8 length followed by its bytes, with no other
				// transformation here.
				output.WriteString(Password);
			}
			if (PointOutFlag_) {
				output.WriteRawTag(18);
				output.WriteString(PointOut);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (PasswordFlag_) {
				// Counts the tag, the length varint and the UTF-8 bytes; a 6-byte string gives
				// 1+1+6 = 8.
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
			}
			if (PointOutFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(PointOut);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 10: {
						Password = input.ReadString();
						PasswordFlag_ = true;
						break;
					}
					case 18: {
						PointOut = input.ReadString();
						PointOutFlag_ = true;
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
	/// An int status under field 1 (tag 8) and a string under field 2 (tag 18), the same field 2
	/// tag ReqConfirmPwdLock uses for PointOut.
	/// </summary>
	public sealed class AckConfirmPwdInfo : pb::IMessage {
		private static readonly pb::MessageParser<AckConfirmPwdInfo> _parser = new pb::MessageParser<AckConfirmPwdInfo>(() => new AckConfirmPwdInfo());
		public static pb::MessageParser<AckConfirmPwdInfo> Parser { get { return _parser; } }
		
		public bool StatusFlag_ = false;
		private int status_;
		public int Status {
			get { return status_; }
			set {
				status_ = value;
				StatusFlag_ = true;
			}
		}
		
		public bool PointOutFlag_ = false;
		private string pointOut_ = "";
		public string PointOut {
			get { return pointOut_; }
			set {
				// Rejects null like the other string setters, so WriteString never sees null.
				pointOut_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
				PointOutFlag_ = true;
			}
		}
		
		public void WriteTo(pb::CodedOutputStream output) {
			if (StatusFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Status);
			}
			if (PointOutFlag_) {
				output.WriteRawTag(18);
				output.WriteString(PointOut);
			}
		}
		
		public int CalculateSize() {
			int size = 0;
			if (StatusFlag_) {
				// A negative Status is encoded as a 10-byte varint, giving 11 bytes with its tag.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
			}
			if (PointOutFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(PointOut);
			}
			return size;
		}
		
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					case 8: {
						Status = input.ReadInt32();
						StatusFlag_ = true;
						break;
					}
					case 18: {
						// A later tag 18 replaces the earlier string rather than concatenating.
						PointOut = input.ReadString();
						PointOutFlag_ = true;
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
