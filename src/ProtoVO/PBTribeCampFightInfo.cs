/*
 * Describes one camp's fight status: three int32 values and a list of key/value entries, each with
 * a public presence flag. This type is the element of the camp list in the fight-status reply and
 * is parsed through its static Parser. WriteTo and CalculateSize both emit only flagged fields,
 * and MergeFrom overwrites scalars and appends list entries.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO{
    public sealed class PBTribeCampFightInfo : IMessage {
    
        public bool ChiefIdFlag_;
        public int ChiefId{ 
            get{
                return chiefId_; 
            } 
            set{
                chiefId_ = value;
				ChiefIdFlag_ = true;
            }
        }
    
        private int chiefId_;
        public bool PointFlag_;
        public int Point{ 
            get{
                return point_; 
            } 
            set{
                point_ = value;
				PointFlag_ = true;
            }
        }
    
        private int point_;
        public bool BufferLvFlag_;
        public int BufferLv{ 
            get{
                return bufferLv_; 
            } 
            set{
                bufferLv_ = value;
				BufferLvFlag_ = true;
            }
        }
    
        private int bufferLv_;
        public bool BufferInfoLvFlag_;
        public RepeatedField<KeyValueMap> BufferInfoLv{ 
            get {
                BufferInfoLvFlag_ = true;
                return bufferInfoLv_;
            }
        }
        
        private readonly RepeatedField<KeyValueMap> bufferInfoLv_ = new RepeatedField<KeyValueMap>();
        
        public static MessageParser<PBTribeCampFightInfo> Parser { get { return _parser; } }
        private static readonly MessageParser<PBTribeCampFightInfo> _parser = new MessageParser<PBTribeCampFightInfo>(() => new PBTribeCampFightInfo());
        
        public void WriteTo(CodedOutputStream output) {
            if(ChiefIdFlag_){
                // Tag 8 is field 1 as a varint: (1 << 3) | 0.
                output.WriteRawTag(8);
                output.WriteInt32(ChiefId);
            }
            if(PointFlag_){
                output.WriteRawTag(16);
                output.WriteInt32(Point);
            }
            if(BufferLvFlag_){
                output.WriteRawTag(24);
                output.WriteInt32(BufferLv);
            }
            // The list is field 4 and goes last; each entry carries tag 34 and its own length
            // prefix.
            if(BufferInfoLvFlag_){
                bufferInfoLv_.WriteTo(output, _repeated_bufferInfoLv_codec);
            }
        }
        
        /// <summary>
        /// Each flagged scalar costs 1 + varint bytes, e.g. Point = 127 gives 2 and Point = 128
        /// gives 3, since varints hold 7 bits per byte.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (ChiefIdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(ChiefId);
            }
            if (PointFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Point);
            }
            if (BufferLvFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(BufferLv);
            }
            if (BufferInfoLvFlag_) {
                size += bufferInfoLv_.CalculateSize(_repeated_bufferInfoLv_codec);
            }
            return size;
        }
            
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        ChiefId = input.ReadInt32();
                        ChiefIdFlag_ = true;
                        break;
                    }
                    case 16: {
                        Point = input.ReadInt32();
                        PointFlag_ = true;
                        break;
                    }
                    case 24: {
                        BufferLv = input.ReadInt32();
                        BufferLvFlag_ = true;
                        break;
                    }
                    // Tag 34 is field 4, length-delimited ((4 << 3) | 2), matching the codec
                    // below.
                    case 34: {
                        bufferInfoLv_.AddEntriesFrom(input, _repeated_bufferInfoLv_codec);
                        BufferInfoLvFlag_ = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Its tag must stay 34 so WriteTo and MergeFrom agree on the list's field.
        /// </summary>
        private static readonly FieldCodec<KeyValueMap> _repeated_bufferInfoLv_codec = FieldCodec.ForMessage<KeyValueMap>(34, KeyValueMap.Parser);
    }
}
