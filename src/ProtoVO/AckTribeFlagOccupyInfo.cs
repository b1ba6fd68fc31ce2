/*
 * Holds one occupation-status reply: a list of player records and five int32 values, each with a
 * public presence flag. Assigning a scalar, or merely reading the list, raises its flag.
 * Serialization and sizing emit only the flagged fields, in ascending field order, so they stay
 * consistent as long as no flag changes between the two calls. MergeFrom walks tags until the
 * input ends, appends list entries, overwrites scalars and drops unknown fields.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO{
    public sealed class AckTribeFlagOccupyInfo : IMessage {
    
        /// <summary>
        /// Raised by the PlayerInfos getter itself, so even a read-only access marks the list
        /// present; an empty list still serializes to nothing.
        /// </summary>
        public bool PlayerInfosFlag_;
        public RepeatedField<PBSimplePlayerInfo> PlayerInfos{ 
            get {
                PlayerInfosFlag_ = true;
                return playerInfos_;
            }
        }
        
        /// <summary>
        /// Readonly, so the same list object persists for the instance's life.
        /// </summary>
        private readonly RepeatedField<PBSimplePlayerInfo> playerInfos_ = new RepeatedField<PBSimplePlayerInfo>();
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
        public bool ProcessFlag_;
        public int Process{ 
            get{
                return process_; 
            } 
            set{
                process_ = value;
				ProcessFlag_ = true;
            }
        }
    
        private int process_;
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
        public bool SpeedFlag_;
        public int Speed{ 
            get{
                return speed_; 
            } 
            set{
                speed_ = value;
				SpeedFlag_ = true;
            }
        }
    
        private int speed_;
        public bool NpcIdFlag_;
        public int NpcId{ 
            get{
                return npcId_; 
            } 
            set{
                npcId_ = value;
				NpcIdFlag_ = true;
            }
        }
    
        private int npcId_;
        
        public static MessageParser<AckTribeFlagOccupyInfo> Parser { get { return _parser; } }
        private static readonly MessageParser<AckTribeFlagOccupyInfo> _parser = new MessageParser<AckTribeFlagOccupyInfo>(() => new AckTribeFlagOccupyInfo());
        
        /// <summary>
        /// A flagged value is always written, including 0, which lets the receiver tell an explicit
        /// zero from an absent field.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if(PlayerInfosFlag_){
                playerInfos_.WriteTo(output, _repeated_playerInfos_codec);
            }
            if(BelongFlag_){
                // Field numbers 2 to 6 map to tags 16, 24, 32, 40 and 48, each computed as number
                // << 3 with varint wire type 0.
                output.WriteRawTag(16);
                output.WriteInt32(Belong);
            }
            if(ProcessFlag_){
                output.WriteRawTag(24);
                output.WriteInt32(Process);
            }
            if(IdFlag_){
                output.WriteRawTag(32);
                output.WriteInt32(Id);
            }
            if(SpeedFlag_){
                output.WriteRawTag(40);
                output.WriteInt32(Speed);
            }
            if(NpcIdFlag_){
                output.WriteRawTag(48);
                output.WriteInt32(NpcId);
            }
        }
        
        /// <summary>
        /// Each scalar costs 1 tag byte plus its varint size, e.g. Id = 5 adds 2 bytes and Id = -1
        /// adds 11; the list adds the sum of its tagged, length-prefixed entries.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (PlayerInfosFlag_) {
                size += playerInfos_.CalculateSize(_repeated_playerInfos_codec);
            }
            if (BelongFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Belong);
            }
            if (ProcessFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Process);
            }
            if (IdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Id);
            }
            if (SpeedFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Speed);
            }
            if (NpcIdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(NpcId);
            }
            return size;
        }
            
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // A zero tag marks end of input and stops the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Skips the unknown field's payload so the next ReadTag lands on a field
                        // boundary.
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Adds to any entries already present, so merging twice concatenates the
                        // two player lists.
                        playerInfos_.AddEntriesFrom(input, _repeated_playerInfos_codec);
                        PlayerInfosFlag_ = true;
                        break;
                    }
                    case 16: {
                        Belong = input.ReadInt32();
                        BelongFlag_ = true;
                        break;
                    }
                    case 24: {
                        Process = input.ReadInt32();
                        ProcessFlag_ = true;
                        break;
                    }
                    case 32: {
                        Id = input.ReadInt32();
                        IdFlag_ = true;
                        break;
                    }
                    case 40: {
                        Speed = input.ReadInt32();
                        SpeedFlag_ = true;
                        break;
                    }
                    case 48: {
                        NpcId = input.ReadInt32();
                        NpcIdFlag_ = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Tag 10 is field 1, length-delimited; the codec uses PBSimplePlayerInfo.Parser to build
        /// each entry.
        /// </summary>
        private static readonly FieldCodec<PBSimplePlayerInfo> _repeated_playerInfos_codec = FieldCodec.ForMessage<PBSimplePlayerInfo>(10, PBSimplePlayerInfo.Parser);
    }
}
