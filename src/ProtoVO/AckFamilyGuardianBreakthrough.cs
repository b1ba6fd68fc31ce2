/*
 * Carries one embedded PBFamilyGuardianComponent at protobuf field 1, written and sized only while
 * ComponentFlag_ is set. Assigning Component raises the flag. MergeFrom parses field 1 into the
 * component object already held, creating one first if none exists, and skips every other field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class AckFamilyGuardianBreakthrough : pb::IMessage {
		private static readonly pb::MessageParser<AckFamilyGuardianBreakthrough> _parser = new pb::MessageParser<AckFamilyGuardianBreakthrough>(() => new AckFamilyGuardianBreakthrough());
		public static pb::MessageParser<AckFamilyGuardianBreakthrough> Parser { get { return _parser; } }

		public bool ComponentFlag_;
		private PBFamilyGuardianComponent component_;
		public PBFamilyGuardianComponent Component {
			get { return component_; }
			set {
				component_ = value;
				ComponentFlag_ = true;
			}
		}

		public void WriteTo(pb::CodedOutputStream output) {
			if (ComponentFlag_) {
				output.WriteRawTag(10);
				output.WriteMessage(Component);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ComponentFlag_) {
				// The 1 is the tag byte. ComputeMessageSize adds the length prefix plus the
				// component's own size, so the total must match what WriteTo emits for the same
				// state.
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(Component);
			}
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						if (component_ == null) {
							component_ = new PBFamilyGuardianComponent();
						}
						// Merges into the existing instance instead of replacing it, so a
						// component assigned earlier is updated in place and repeated field-1
						// entries combine into one object.
						input.ReadMessage(component_);
						ComponentFlag_ = true;
						break;
					}
				}
			}
		}

	}

}

#endregion Designer generated code
