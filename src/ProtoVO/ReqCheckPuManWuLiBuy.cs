/*
 * Defines an empty protobuf request, whose WriteTo writes nothing and whose size is 0, and a reply
 * carrying one int32 Code as field 1 (tag 8). Code is written whenever its flag is set, including
 * when it is 0.
 */
using pb = global::Google.Protobuf;
namespace ProtoVO {
#region Messages

public sealed partial class ReqCheckPuManWuLiBuy : pb::IMessage {
	private static readonly pb::MessageParser<ReqCheckPuManWuLiBuy> _parser = new pb::MessageParser<ReqCheckPuManWuLiBuy>(() => new ReqCheckPuManWuLiBuy());
	public static pb::MessageParser<ReqCheckPuManWuLiBuy> Parser { get { return _parser; } }

	public void WriteTo(pb::CodedOutputStream output) {
	}

	public int CalculateSize() {
		int size = 0;
		return size;
	}

	public void MergeFrom(pb::CodedInputStream input) {
		uint tag;
		// With no fields of its own, parsing reads and skips every tag until ReadTag returns 0.
		while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
				default:
					input.SkipLastField();
					break;
			}
		}
	}
}

public sealed partial class AckCheckPuManWuLiBuy : pb::IMessage {
	private static readonly pb::MessageParser<AckCheckPuManWuLiBuy> _parser = new pb::MessageParser<AckCheckPuManWuLiBuy>(() => new AckCheckPuManWuLiBuy());
	public static pb::MessageParser<AckCheckPuManWuLiBuy> Parser { get { return _parser; } }

	public bool CodeFlag_;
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
			// Code -1 costs 11 bytes: one tag byte plus ten for the sign-extended varint; Code 1
			// costs 2.
			size += 1 + pb::CodedOutputStream.ComputeInt32Size(Code);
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
				case 8: {
					Code = input.ReadInt32();
					CodeFlag_ = true;
					break;
				}
			}
		}
	}
}

#endregion
}
