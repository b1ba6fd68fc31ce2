/*
 * A request carrying three int32 values as fields 1 to 3, each with a public presence flag raised
 * by its setter. WriteTo and CalculateSize include only flagged values, so a field left unassigned
 * is omitted from the request entirely. MergeFrom reads them back by tag and skips anything else.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO{
    public sealed class ReqTribeFlagOccupy : IMessage {
    
        public bool ConfigIdFlag_;
        public int ConfigId{ 
            get{
                return configId_; 
            } 
            set{
                configId_ = value;
				ConfigIdFlag_ = true;
            }
        }
    
        private int configId_;
        public bool TargetIdFlag_;
        public int TargetId{ 
            get{
                return targetId_; 
            } 
            set{
                targetId_ = value;
				TargetIdFlag_ = true;
            }
        }
    
        private int targetId_;
        public bool TargetServerIdFlag_;
        public int TargetServerId{ 
            get{
                return targetServerId_; 
            } 
            set{
                targetServerId_ = value;
				TargetServerIdFlag_ = true;
            }
        }
    
        private int targetServerId_;
        
        public static MessageParser<ReqTribeFlagOccupy> Parser { get { return _parser; } }
        private static readonly MessageParser<ReqTribeFlagOccupy> _parser = new MessageParser<ReqTribeFlagOccupy>(() => new ReqTribeFlagOccupy());
        
        /// <summary>
        /// Field order 1, 2, 3 yields tags 8, 16 and 24; a value set to 0 is still sent because the
        /// flag decides presence.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if(ConfigIdFlag_){
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }
            if(TargetIdFlag_){
                output.WriteRawTag(16);
                output.WriteInt32(TargetId);
            }
            if(TargetServerIdFlag_){
                output.WriteRawTag(24);
                output.WriteInt32(TargetServerId);
            }
        }
        
        /// <summary>
        /// Example: ConfigId = 1001 and TargetId = 7 flagged, server id unset, gives (1 + 2) + (1 +
        /// 1) = 5 bytes.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (ConfigIdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if (TargetIdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(TargetId);
            }
            if (TargetServerIdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(TargetServerId);
            }
            return size;
        }
            
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // Loops until ReadTag returns 0 at end of input; repeated tags overwrite earlier
            // values.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        ConfigId = input.ReadInt32();
                        ConfigIdFlag_ = true;
                        break;
                    }
                    case 16: {
                        TargetId = input.ReadInt32();
                        TargetIdFlag_ = true;
                        break;
                    }
                    // Tag 24 is field 3 as a varint ((3 << 3) | 0).
                    case 24: {
                        TargetServerId = input.ReadInt32();
                        TargetServerIdFlag_ = true;
                        break;
                    }
                }
            }
        }
    }
}
