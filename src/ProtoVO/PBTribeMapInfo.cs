/*
 * Describes one map entry: two int32 values and a list of int32 values, each with a presence flag.
 * Instances are elements of the map list in the map-overview reply. The int list uses packed
 * encoding on write but accepts both packed and one-value-per-tag input on read.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO{
    public sealed class PBTribeMapInfo : IMessage {
    
        public bool IdFlag_;
        public int Id{ 
            get{
                return id_; 
            } 
            set{
                id_ = value;
				IdFlag_ = true;
            }
        }
    
        private int id_;
        public bool BelongFlag_;
        public int Belong{ 
            get{
                return belong_; 
            } 
            set{
                belong_ = value;
				BelongFlag_ = true;
            }
        }
    
        private int belong_;
        public bool OccupyFlag_;
        /// <summary>
        /// The getter raises OccupyFlag_ whenever the list is accessed.
        /// </summary>
        public RepeatedField<int> Occupy{ 
            get {
                OccupyFlag_ = true;
                return occupy_;
            }
        }
        
        private readonly RepeatedField<int> occupy_ = new RepeatedField<int>();
        
        public static MessageParser<PBTribeMapInfo> Parser { get { return _parser; } }
        private static readonly MessageParser<PBTribeMapInfo> _parser = new MessageParser<PBTribeMapInfo>(() => new PBTribeMapInfo());
        
        public void WriteTo(CodedOutputStream output) {
            if(IdFlag_){
                output.WriteRawTag(8);
                output.WriteInt32(Id);
            }
            if(BelongFlag_){
                output.WriteRawTag(16);
                output.WriteInt32(Belong);
            }
            // Written packed under tag 26: one tag, a byte length, then all varints back to back;
            // an empty list writes nothing.
            if(OccupyFlag_){
                occupy_.WriteTo(output, _repeated_occupy_codec);
            }
        }
        
        public int CalculateSize() {
            int size = 0;
            if (IdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Id);
            }
            if (BelongFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Belong);
            }
            if (OccupyFlag_) {
                size += occupy_.CalculateSize(_repeated_occupy_codec);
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
                        Id = input.ReadInt32();
                        IdFlag_ = true;
                        break;
                    }
                    case 16: {
                        Belong = input.ReadInt32();
                        BelongFlag_ = true;
                        break;
                    }
                // Tag 24 is field 3 as a single varint, tag 26 is the same field packed;
                // AddEntriesFrom reads one value or the whole packed run according to the tag's
                // wire type.
                case 24:
                case 26: {
                        occupy_.AddEntriesFrom(input, _repeated_occupy_codec);
                        OccupyFlag_ = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Wire type 2 in tag 26 is what makes the codec pack the values, e.g. [1, 2] encodes as
        /// 26, 2, 1, 2.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_occupy_codec = FieldCodec.ForInt32(26);
    }
}
