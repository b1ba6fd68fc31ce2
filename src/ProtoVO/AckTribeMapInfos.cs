/*
 * Holds one map-overview reply: a list of map entries, a list of key/value leader entries and two
 * int32 values. Each field has a public presence flag that its setter raises, or, for a list, its
 * getter. WriteTo and CalculateSize follow the same flags in the same field order, and MergeFrom
 * routes each tag to its field while skipping unknown tags.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO{
    public sealed class AckTribeMapInfos : IMessage {
    
        public bool MapsFlag_;
        public RepeatedField<PBTribeMapInfo> Maps{ 
            get {
                MapsFlag_ = true;
                return maps_;
            }
        }
        
        private readonly RepeatedField<PBTribeMapInfo> maps_ = new RepeatedField<PBTribeMapInfo>();
        public bool MyPositionFlag_;
        public int MyPosition{ 
            get{
                return myPosition_; 
            } 
            set{
                myPosition_ = value;
				MyPositionFlag_ = true;
            }
        }
    
        private int myPosition_;
        public bool LeadersFlag_;
        /// <summary>
        /// Reading Leaders sets LeadersFlag_ as a side effect, just as Maps does for its own flag.
        /// </summary>
        public RepeatedField<KeyValueMap> Leaders{ 
            get {
                LeadersFlag_ = true;
                return leaders_;
            }
        }
        
        private readonly RepeatedField<KeyValueMap> leaders_ = new RepeatedField<KeyValueMap>();
        public bool LeaderJumpTargetFlag_;
        public int LeaderJumpTarget{ 
            get{
                return leaderJumpTarget_; 
            } 
            set{
                leaderJumpTarget_ = value;
				LeaderJumpTargetFlag_ = true;
            }
        }
    
        private int leaderJumpTarget_;
        
        public static MessageParser<AckTribeMapInfos> Parser { get { return _parser; } }
        private static readonly MessageParser<AckTribeMapInfos> _parser = new MessageParser<AckTribeMapInfos>(() => new AckTribeMapInfos());
        
        public void WriteTo(CodedOutputStream output) {
            if(MapsFlag_){
                maps_.WriteTo(output, _repeated_maps_codec);
            }
            if(MyPositionFlag_){
                output.WriteRawTag(16);
                output.WriteInt32(MyPosition);
            }
            // Written third, between the two scalars, keeping fields in ascending field-number
            // order: 1, 2, 3, 4.
            if(LeadersFlag_){
                leaders_.WriteTo(output, _repeated_leaders_codec);
            }
            if(LeaderJumpTargetFlag_){
                output.WriteRawTag(32);
                output.WriteInt32(LeaderJumpTarget);
            }
        }
        
        /// <summary>
        /// Sums the same flagged fields as WriteTo; the lists contribute their full encoded size,
        /// tags and length prefixes included.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (MapsFlag_) {
                size += maps_.CalculateSize(_repeated_maps_codec);
            }
            if (MyPositionFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(MyPosition);
            }
            if (LeadersFlag_) {
                size += leaders_.CalculateSize(_repeated_leaders_codec);
            }
            if (LeaderJumpTargetFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(LeaderJumpTarget);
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
                    case 10: {
                        maps_.AddEntriesFrom(input, _repeated_maps_codec);
                        MapsFlag_ = true;
                        break;
                    }
                    case 16: {
                        MyPosition = input.ReadInt32();
                        MyPositionFlag_ = true;
                        break;
                    }
                    // Tag 26 is field 3 with wire type 2, so leader entries arrive
                    // length-delimited and are appended to the list.
                    case 26: {
                        leaders_.AddEntriesFrom(input, _repeated_leaders_codec);
                        LeadersFlag_ = true;
                        break;
                    }
                    case 32: {
                        // Tag 32 is field 4 as a varint; a later repeat overwrites the earlier
                        // value.
                        LeaderJumpTarget = input.ReadInt32();
                        LeaderJumpTargetFlag_ = true;
                        break;
                    }
                }
            }
        }
        private static readonly FieldCodec<PBTribeMapInfo> _repeated_maps_codec = FieldCodec.ForMessage<PBTribeMapInfo>(10, PBTribeMapInfo.Parser);
        /// <summary>
        /// Codec tags must equal the case labels in MergeFrom (10 and 26) for lists to round-trip.
        /// </summary>
        private static readonly FieldCodec<KeyValueMap> _repeated_leaders_codec = FieldCodec.ForMessage<KeyValueMap>(26, KeyValueMap.Parser);
    }
}
