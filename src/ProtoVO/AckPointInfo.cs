/*
 * Holds one protobuf message of eighteen fields: int32 counts and states, strings, and repeated
 * KeyValueMap messages, in two groups named Sx and Ad. Every field has a public flag that marks it
 * for writing. Setters raise the flag, and MergeFrom raises it through the setters, or directly
 * for repeated fields. WriteTo and CalculateSize emit only flagged fields, in ascending field
 * order. The two must agree byte for byte, since a size that differs from the written bytes breaks
 * any buffer or length prefix built from it.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class AckPointInfo : IMessage {
		public static MessageParser<AckPointInfo> Parser 
		{
			get {return _parser;}
		}
			
		/// <summary>
		/// Each tag is the field number shifted left three bits plus the wire type, so SxUsed,
		/// field 1 with varint type 0, gives 8.
		/// </summary>
		public bool SxUsedFlag_;
		private int sxUsed_;
		public int SxUsed
		{
			get { return sxUsed_; }
			set {
				sxUsed_ = value;
				SxUsedFlag_ = true;
			}
		}
		public bool AdUsedFlag_;
		private int adUsed_;
		public int AdUsed
		{
			get { return adUsed_; }
			set {
				adUsed_ = value;
				AdUsedFlag_ = true;
			}
		}
		public bool SxName1Flag_;
		private string sxName1_ = "";
		public string SxName1
		{
			get { return sxName1_; }
			set {
				// CheckNotNull throws ArgumentNullException for null, so a string field can't be
				// cleared to null. An empty string is accepted and is still written, because the
				// flag is raised.
				sxName1_ = ProtoPreconditions.CheckNotNull(value, "value");
				SxName1Flag_ = true;
			}
		}
		/// <summary>
		/// Codec tag 34 is field 4 with wire type 2, length-delimited: each KeyValueMap is written
		/// as its own tag, a length, then its bytes.
		/// </summary>
		private static readonly FieldCodec<KeyValueMap> _repeated_sxAttrs1_codec = FieldCodec.ForMessage(34, KeyValueMap.Parser);
		public bool SxAttrs1Flag_;
		private readonly RepeatedField<KeyValueMap> sxAttrs1_ = new RepeatedField<KeyValueMap>();
		public RepeatedField<KeyValueMap> SxAttrs1
		{
			get {
				// Reading the collection raises the flag even when nothing is added. An empty
				// collection writes nothing and adds 0 to the size, so the bytes don't change.
				SxAttrs1Flag_ = true;
				return sxAttrs1_;
			}
		}
		public bool SxName2Flag_;
		private string sxName2_ = "";
		public string SxName2
		{
			get { return sxName2_; }
			set {
				sxName2_ = ProtoPreconditions.CheckNotNull(value, "value");
				SxName2Flag_ = true;
			}
		}
		private static readonly FieldCodec<KeyValueMap> _repeated_sxAttrs2_codec = FieldCodec.ForMessage(50, KeyValueMap.Parser);
		public bool SxAttrs2Flag_;
		private readonly RepeatedField<KeyValueMap> sxAttrs2_ = new RepeatedField<KeyValueMap>();
		public RepeatedField<KeyValueMap> SxAttrs2
		{
			get {
				SxAttrs2Flag_ = true;
				return sxAttrs2_;
			}
		}
		public bool SxState2Flag_;
		private int sxState2_;
		public int SxState2
		{
			get { return sxState2_; }
			set {
				sxState2_ = value;
				SxState2Flag_ = true;
			}
		}
		public bool SxName3Flag_;
		private string sxName3_ = "";
		public string SxName3
		{
			get { return sxName3_; }
			set {
				sxName3_ = ProtoPreconditions.CheckNotNull(value, "value");
				SxName3Flag_ = true;
			}
		}
		private static readonly FieldCodec<KeyValueMap> _repeated_sxAttrs3_codec = FieldCodec.ForMessage(74, KeyValueMap.Parser);
		public bool SxAttrs3Flag_;
		private readonly RepeatedField<KeyValueMap> sxAttrs3_ = new RepeatedField<KeyValueMap>();
		public RepeatedField<KeyValueMap> SxAttrs3
		{
			get {
				SxAttrs3Flag_ = true;
				return sxAttrs3_;
			}
		}
		public bool SxState3Flag_;
		private int sxState3_;
		public int SxState3
		{
			get { return sxState3_; }
			set {
				sxState3_ = value;
				SxState3Flag_ = true;
			}
		}
		public bool AdName1Flag_;
		private string adName1_ = "";
		public string AdName1
		{
			get { return adName1_; }
			set {
				adName1_ = ProtoPreconditions.CheckNotNull(value, "value");
				AdName1Flag_ = true;
			}
		}
		private static readonly FieldCodec<KeyValueMap> _repeated_adAttrs1_codec = FieldCodec.ForMessage(98, KeyValueMap.Parser);
		public bool AdAttrs1Flag_;
		private readonly RepeatedField<KeyValueMap> adAttrs1_ = new RepeatedField<KeyValueMap>();
		public RepeatedField<KeyValueMap> AdAttrs1
		{
			get {
				AdAttrs1Flag_ = true;
				return adAttrs1_;
			}
		}
		public bool AdName2Flag_;
		private string adName2_ = "";
		public string AdName2
		{
			get { return adName2_; }
			set {
				adName2_ = ProtoPreconditions.CheckNotNull(value, "value");
				AdName2Flag_ = true;
			}
		}
		private static readonly FieldCodec<KeyValueMap> _repeated_adAttrs2_codec = FieldCodec.ForMessage(114, KeyValueMap.Parser);
		public bool AdAttrs2Flag_;
		private readonly RepeatedField<KeyValueMap> adAttrs2_ = new RepeatedField<KeyValueMap>();
		public RepeatedField<KeyValueMap> AdAttrs2
		{
			get {
				AdAttrs2Flag_ = true;
				return adAttrs2_;
			}
		}
		public bool AdState2Flag_;
		private int adState2_;
		public int AdState2
		{
			get { return adState2_; }
			set {
				adState2_ = value;
				AdState2Flag_ = true;
			}
		}
		public bool AdName3Flag_;
		private string adName3_ = "";
		public string AdName3
		{
			get { return adName3_; }
			set {
				adName3_ = ProtoPreconditions.CheckNotNull(value, "value");
				AdName3Flag_ = true;
			}
		}
		/// <summary>
		/// Field 17 with wire type 2 gives 17 × 8 + 2 = 138; the codec writes and sizes that tag in
		/// its two-byte form itself.
		/// </summary>
		private static readonly FieldCodec<KeyValueMap> _repeated_adAttrs3_codec = FieldCodec.ForMessage(138, KeyValueMap.Parser);
		public bool AdAttrs3Flag_;
		private readonly RepeatedField<KeyValueMap> adAttrs3_ = new RepeatedField<KeyValueMap>();
		public RepeatedField<KeyValueMap> AdAttrs3
		{
			get {
				AdAttrs3Flag_ = true;
				return adAttrs3_;
			}
		}
		public bool AdState3Flag_;
		private int adState3_;
		public int AdState3
		{
			get { return adState3_; }
			set {
				adState3_ = value;
				AdState3Flag_ = true;
			}
		}

		public void WriteTo(CodedOutputStream output) {
			// Scalar and string fields are written only when flagged, so an unset field is absent
			// from the bytes, while one set to 0 or empty is still written.
			if(SxUsedFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(SxUsed);
			}
			if(AdUsedFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(AdUsed);
			}
			if(SxName1Flag_) {
				output.WriteRawTag(26);
				output.WriteString(SxName1);
			}
			// Each repeated field writes all its entries together, one tag per entry, at its place
			// in field order.
			if(SxAttrs1Flag_) {
				sxAttrs1_.WriteTo(output, _repeated_sxAttrs1_codec);
			}
			if(SxName2Flag_) {
				output.WriteRawTag(42);
				output.WriteString(SxName2);
			}
			if(SxAttrs2Flag_) {
				sxAttrs2_.WriteTo(output, _repeated_sxAttrs2_codec);
			}
			if(SxState2Flag_) {
				output.WriteRawTag(56);
				output.WriteInt32(SxState2);
			}
			if(SxName3Flag_) {
				output.WriteRawTag(66);
				output.WriteString(SxName3);
			}
			if(SxAttrs3Flag_) {
				sxAttrs3_.WriteTo(output, _repeated_sxAttrs3_codec);
			}
			if(SxState3Flag_) {
				output.WriteRawTag(80);
				output.WriteInt32(SxState3);
			}
			if(AdName1Flag_) {
				output.WriteRawTag(90);
				output.WriteString(AdName1);
			}
			if(AdAttrs1Flag_) {
				adAttrs1_.WriteTo(output, _repeated_adAttrs1_codec);
			}
			if(AdName2Flag_) {
				output.WriteRawTag(106);
				output.WriteString(AdName2);
			}
			if(AdAttrs2Flag_) {
				adAttrs2_.WriteTo(output, _repeated_adAttrs2_codec);
			}
			if(AdState2Flag_) {
				output.WriteRawTag(120);
				output.WriteInt32(AdState2);
			}
			if(AdName3Flag_) {
				// Tags of 128 or more need two varint bytes. Field 16 with wire type 2 is 130,
				// written as 130 (low seven bits 2 plus the continuation bit) and then 1 (130 >>
				// 7).
				output.WriteRawTag(130, 1);
				output.WriteString(AdName3);
			}
			if(AdAttrs3Flag_) {
				adAttrs3_.WriteTo(output, _repeated_adAttrs3_codec);
			}
			if(AdState3Flag_) {
				// Field 18 with varint type is 144, written as 144 then 1 by the same rule.
				output.WriteRawTag(144, 1);
				output.WriteInt32(AdState3);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(SxUsedFlag_) {
				// One byte for the tag plus the value's varint length; a negative int32 takes ten
				// bytes, so SxUsed = -1 adds 11.
				size += 1 + CodedOutputStream.ComputeInt32Size(SxUsed);
			}
			if(AdUsedFlag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(AdUsed);
			}
			if(SxName1Flag_) {
				// ComputeStringSize covers the length prefix and the UTF-8 bytes: "abc" gives 4,
				// so this field adds 5.
				size += 1 + CodedOutputStream.ComputeStringSize(SxName1);
			}
			if(SxAttrs1Flag_) {
				// The codec's size counts each entry's tag, length prefix and body.
				size += sxAttrs1_.CalculateSize(_repeated_sxAttrs1_codec);
			}
			if(SxName2Flag_) {
				size += 1 + CodedOutputStream.ComputeStringSize(SxName2);
			}
			if(SxAttrs2Flag_) {
				size += sxAttrs2_.CalculateSize(_repeated_sxAttrs2_codec);
			}
			if(SxState2Flag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(SxState2);
			}
			if(SxName3Flag_) {
				size += 1 + CodedOutputStream.ComputeStringSize(SxName3);
			}
			if(SxAttrs3Flag_) {
				size += sxAttrs3_.CalculateSize(_repeated_sxAttrs3_codec);
			}
			if(SxState3Flag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(SxState3);
			}
			if(AdName1Flag_) {
				size += 1 + CodedOutputStream.ComputeStringSize(AdName1);
			}
			if(AdAttrs1Flag_) {
				size += adAttrs1_.CalculateSize(_repeated_adAttrs1_codec);
			}
			if(AdName2Flag_) {
				size += 1 + CodedOutputStream.ComputeStringSize(AdName2);
			}
			if(AdAttrs2Flag_) {
				size += adAttrs2_.CalculateSize(_repeated_adAttrs2_codec);
			}
			if(AdState2Flag_) {
				size += 1 + CodedOutputStream.ComputeInt32Size(AdState2);
			}
			if(AdName3Flag_) {
				// The tag counts 2 here, not 1, because tag 130 takes two bytes, as WriteTo writes
				// it.
				size += 2 + CodedOutputStream.ComputeStringSize(AdName3);
			}
			if(AdAttrs3Flag_) {
				size += adAttrs3_.CalculateSize(_repeated_adAttrs3_codec);
			}
			if(AdState3Flag_) {
				// The same two-byte tag rule applies to tag 144.
				size += 2 + CodedOutputStream.ComputeInt32Size(AdState3);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop. A two-byte tag
			// arrives as one value, so cases 130, 138 and 144 match directly.
			while((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						// Unknown fields are skipped and not kept, so they are lost if the message
						// is written again.
						input.SkipLastField();
						break;
					case 8: {
						// Reading through the setters raises the flags, so a parsed message writes
						// back every field it received. A field that appears twice in the input
						// keeps its last value.
						SxUsed = input.ReadInt32();
						break;
					}
					case 16: {
						AdUsed = input.ReadInt32();
						break;
					}
					case 26: {
						SxName1 = input.ReadString();
						break;
					}
					case 34: {
						// Repeated entries are appended to what the collection already holds, so
						// merging the same bytes twice into one object doubles the list.
						sxAttrs1_.AddEntriesFrom(input, _repeated_sxAttrs1_codec);
						SxAttrs1Flag_ = true;
						break;
					}
					case 42: {
						SxName2 = input.ReadString();
						break;
					}
					case 50: {
						sxAttrs2_.AddEntriesFrom(input, _repeated_sxAttrs2_codec);
						SxAttrs2Flag_ = true;
						break;
					}
					case 56: {
						SxState2 = input.ReadInt32();
						break;
					}
					case 66: {
						SxName3 = input.ReadString();
						break;
					}
					case 74: {
						sxAttrs3_.AddEntriesFrom(input, _repeated_sxAttrs3_codec);
						SxAttrs3Flag_ = true;
						break;
					}
					case 80: {
						SxState3 = input.ReadInt32();
						break;
					}
					case 90: {
						AdName1 = input.ReadString();
						break;
					}
					case 98: {
						adAttrs1_.AddEntriesFrom(input, _repeated_adAttrs1_codec);
						AdAttrs1Flag_ = true;
						break;
					}
					case 106: {
						AdName2 = input.ReadString();
						break;
					}
					case 114: {
						adAttrs2_.AddEntriesFrom(input, _repeated_adAttrs2_codec);
						AdAttrs2Flag_ = true;
						break;
					}
					case 120: {
						AdState2 = input.ReadInt32();
						break;
					}
					case 130: {
						AdName3 = input.ReadString();
						break;
					}
					case 138: {
						adAttrs3_.AddEntriesFrom(input, _repeated_adAttrs3_codec);
						AdAttrs3Flag_ = true;
						break;
					}
					case 144: {
						AdState3 = input.ReadInt32();
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<AckPointInfo> _parser = new MessageParser<AckPointInfo>(() => new AckPointInfo());
	}
}
