/*
 * Defines an empty protobuf message whose WriteTo writes nothing and whose CalculateSize is always
 * 0. MergeFrom consumes the whole input by skipping each field it meets, leaving the instance
 * unchanged whatever the bytes contained.
 */
using pb = global::Google.Protobuf;

namespace ProtoVO
{
	public sealed class ReqFamilyBossBuffInfo : pb::IMessage {

		#region Static variables
		#region Parse
		public static pb::MessageParser<ReqFamilyBossBuffInfo> Parser { get { return _parser; } }
		static readonly pb::MessageParser<ReqFamilyBossBuffInfo> _parser = new pb::MessageParser<ReqFamilyBossBuffInfo>(() => new ReqFamilyBossBuffInfo());
		#endregion
		#endregion


#region Constructors
		public ReqFamilyBossBuffInfo() {
		}
#endregion

#region Serialization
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
#endregion


	}
}
