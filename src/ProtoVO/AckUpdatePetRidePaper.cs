/*
 * Carries one repeated list of KeyValueMap entries as protobuf field 1 and converts it to and from
 * wire bytes. RidePapersFlag_ decides whether WriteTo and CalculateSize touch the list. The getter
 * raises that flag on any access, so a list that was never read is neither sized nor written.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class AckUpdatePetRidePaper : IMessage {
		public static MessageParser<AckUpdatePetRidePaper> Parser 
		{
			get {return _parser;}
		}
			
		private readonly RepeatedField<KeyValueMap> ridePapers_ = new RepeatedField<KeyValueMap>();
		public bool RidePapersFlag_;
		public RepeatedField<KeyValueMap> RidePapers
		{
			get { RidePapersFlag_ = true; return ridePapers_; }
		}

		public void WriteTo(CodedOutputStream output) {
			if(RidePapersFlag_) {
				ridePapers_.WriteTo(output, _repeated_ridePapers_codec);
			}
		}
		public int CalculateSize() {
			int size = 0;
			if(RidePapersFlag_) {
				size += ridePapers_.CalculateSize(_repeated_ridePapers_codec);
			}
			return size;
		}
		public void MergeFrom(CodedInputStream input) {
			uint tag;
			while((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 10: {
						ridePapers_.AddEntriesFrom(input, _repeated_ridePapers_codec);
						RidePapersFlag_ = true;
						break;
					}
				}
			}
		}
		
		private static readonly MessageParser<AckUpdatePetRidePaper> _parser = new MessageParser<AckUpdatePetRidePaper>(() => new AckUpdatePetRidePaper());
		/// <summary>
		/// Tag 10 is field 1 with the length-delimited wire type. Each entry is written with its
		/// own tag and length prefix.
		/// </summary>
		private static readonly FieldCodec<KeyValueMap> _repeated_ridePapers_codec = FieldCodec.ForMessage(10, KeyValueMap.Parser);
	}
}
