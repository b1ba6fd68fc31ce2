/*
 * Encodes two int32 fields, Type (field 1, tag 8) and ConfigId (field 2, tag 16), as varints. The
 * public flag beside each backing field is raised by the setter and read by WriteTo and
 * CalculateSize. Fields are therefore emitted in field order and only once assigned, even when
 * assigned 0.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class ReqFamilyBossBuyBuff : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<ReqFamilyBossBuyBuff> Parser { get { return _parser; } }
		static readonly pb::MessageParser<ReqFamilyBossBuyBuff> _parser = new pb::MessageParser<ReqFamilyBossBuyBuff>(() => new ReqFamilyBossBuyBuff());
		public bool TypeFlag_ = false;
		int type_ = default;
		#endregion
		public bool ConfigIdFlag_ = false;
		int configId_ = default;
		#endregion

#region Properties
		public int Type {
			get { return type_; }
			set {
				type_ = value;
				TypeFlag_ = true;
			}
		}

		public int ConfigId {
			get { return configId_; }
			set {
				configId_ = value;
				ConfigIdFlag_ = true;
			}
		}

#endregion


#region Constructors
		public ReqFamilyBossBuyBuff() {
		}
#endregion

#region Serialization
		public void WriteTo(pb::CodedOutputStream output) {
			if (TypeFlag_) {
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}

			if (ConfigIdFlag_) {
				output.WriteRawTag(16);
				output.WriteInt32(ConfigId);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (TypeFlag_) {
				// Each field costs one tag byte plus its varint; Type = 1 and ConfigId = -1 give 2
				// + 11 = 13, since a negative int32 is sign-extended to 10 bytes.
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
			}

			if (ConfigIdFlag_) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
			}

			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Type = input.ReadInt32();
						TypeFlag_ = true;
						break;
					}
					case 16: {
						ConfigId = input.ReadInt32();
						ConfigIdFlag_ = true;
						break;
					}
				}
			}
		}
#endregion


	}
}
