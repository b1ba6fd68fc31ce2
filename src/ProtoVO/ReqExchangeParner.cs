/*
 * Holds two optional int32 fields, a partner id and a place, and converts them to and from
 * protobuf wire format. Each property setter marks its field present. WriteTo and CalculateSize
 * include only present fields, and MergeFrom fills fields through the same setters, so a parsed
 * message writes back the fields it read.
 */
using System.Collections.Concurrent;
using Google.Protobuf;
namespace ProtoVO{
public sealed  class ReqExchangeParner : IMessage   {
        public bool PartnerIdFlag_  = false;
        private int partnerId_ ;
        public bool PlaceFlag_  = false;
        private int place_ ;
        public static MessageParser<ReqExchangeParner> Parser{ get{ return _parser; } }

        public int PartnerId{
            get {return partnerId_;}
            set {
                partnerId_ = value;
                PartnerIdFlag_ = true;
            }
        }

        public int Place{
            get {return place_;}
            set {
                place_ = value;
                PlaceFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output) {
            if (PartnerIdFlag_) {
                // Tag 8 is field 1 with varint wire type (1 << 3 | 0), and 16 below is field 2.
                output.WriteRawTag(8);
                output.WriteInt32(PartnerId);
            }
            if (PlaceFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(Place);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (PartnerIdFlag_) {
                // Each field costs one tag byte plus its varint length. For example, PartnerId 5
                // adds 2 and Place 300 adds 3, for a total of 5. A negative int32 takes 10 bytes.
                size += 1 + CodedOutputStream.ComputeInt32Size(PartnerId);
            }
            if (PlaceFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Place);
            }
            return size;
        }
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at end of input, and unknown tags are skipped so extra fields do
            // not stop parsing.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    case 8: {
                        PartnerId = input.ReadInt32();
                        PartnerIdFlag_ = true;
                        break;
                    }
                    case 16: {
                        Place = input.ReadInt32();
                        PlaceFlag_ = true;
                        break;
                    }
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        private static readonly MessageParser<ReqExchangeParner> _parser = new MessageParser<ReqExchangeParner> (()=>new ReqExchangeParner());

}
}
