/*
 * Wraps one optional nested role record as field 1, written only when its flag is set and parsed
 * from tag 10.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO{
    public sealed class AckTribeRoleInfo : IMessage {
    
        public bool InfoFlag_;
        public PBTribeRoleInfo Info{ 
            get{
                return info_; 
            } 
            set{
                info_ = value;
				InfoFlag_ = true;
            }
        }
    
        private PBTribeRoleInfo info_;
        
        public static MessageParser<AckTribeRoleInfo> Parser { get { return _parser; } }
        private static readonly MessageParser<AckTribeRoleInfo> _parser = new MessageParser<AckTribeRoleInfo>(() => new AckTribeRoleInfo());
        
        /// <summary>
        /// WriteMessage writes the nested record's length before its bytes; ComputeMessageSize in
        /// CalculateSize counts the same prefix.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if(InfoFlag_){
                output.WriteRawTag(10);
                output.WriteMessage(Info);
            }
        }
        
        public int CalculateSize() {
            int size = 0;
            if (InfoFlag_) {
                size += 1 + CodedOutputStream.ComputeMessageSize(Info);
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
                        // Creates the record only on first sight; later tag-10 entries merge into
                        // the same instance.
                        if (info_ == null) {
                            info_ = new PBTribeRoleInfo();
                        }
                        input.ReadMessage(info_);
                        InfoFlag_ = true;
                        break;
                    }
                }
            }
        }
    }
}
