/*
 * Holds a single embedded PBFamilyGuardianComponent at field 1, tagged 10 for a length-delimited
 * value. The field is serialized only after the setter or MergeFrom raises ComponentFlag_. Parsing
 * merges into any component already present rather than swapping it out, and ignores other fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace ProtoVO {

	public sealed class AckFamilyGuardianPerfect : pb::IMessage {
		private static readonly pb::MessageParser<AckFamilyGuardianPerfect> _parser = new pb::MessageParser<AckFamilyGuardianPerfect>(() => new AckFamilyGuardianPerfect());
		public static pb::MessageParser<AckFamilyGuardianPerfect> Parser { get { return _parser; } }

		public bool ComponentFlag_;
		private PBFamilyGuardianComponent component_;
		public PBFamilyGuardianComponent Component {
			get { return component_; }
			set {
				component_ = value;
				ComponentFlag_ = true;
			}
		}

		/// <summary>
		/// WriteMessage writes the component's size as a varint before its bytes. The size reported
		/// by CalculateSize therefore has to agree with this method.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output) {
			if (ComponentFlag_) {
				output.WriteRawTag(10);
				output.WriteMessage(Component);
			}
		}

		public int CalculateSize() {
			int size = 0;
			if (ComponentFlag_) {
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
						// Repeated occurrences of field 1 in one input are merged together into
						// the same component instance.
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
