/*
 * Wraps one PBFamilyGuardianComponent as a length-delimited protobuf field 1, gated by a public
 * presence flag. The Component setter and MergeFrom both raise the flag, so WriteTo and
 * CalculateSize include the component once it has been assigned or parsed. Unknown tags are
 * skipped on input.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class AckFamilyGuardianMeditate : pb::IMessage {
		private static readonly pb::MessageParser<AckFamilyGuardianMeditate> _parser = new pb::MessageParser<AckFamilyGuardianMeditate>(() => new AckFamilyGuardianMeditate());
		public static pb::MessageParser<AckFamilyGuardianMeditate> Parser { get { return _parser; } }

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
				// Counts one tag byte plus the length-prefixed component. This must equal what
				// WriteMessage writes, since outer messages use it for their own length prefix.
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
						// A fresh component is created only when none is held; otherwise incoming
						// bytes merge into the object already referenced by Component.
						if (component_ == null) {
							component_ = new PBFamilyGuardianComponent();
						}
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
