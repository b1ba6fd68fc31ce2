/*
 * Carries a single optional nested player record as field 1. WriteTo and CalculateSize include it
 * only when its flag is set, and MergeFrom fills it from a length-delimited tag-10 entry.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO{
    public sealed class AckTribeFlagAskReplace : IMessage {
    
        public bool TargetFlag_;
        public PBSimplePlayerInfo Target{ 
            get{
                return target_; 
            } 
            set{
                target_ = value;
				TargetFlag_ = true;
            }
        }
    
        private PBSimplePlayerInfo target_;
        
        public static MessageParser<AckTribeFlagAskReplace> Parser { get { return _parser; } }
        private static readonly MessageParser<AckTribeFlagAskReplace> _parser = new MessageParser<AckTribeFlagAskReplace>(() => new AckTribeFlagAskReplace());
        
        /// <summary>
        /// Tag 10 means field 1, length-delimited; WriteMessage adds the nested size prefix, which
        /// CalculateSize counts through ComputeMessageSize.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if(TargetFlag_){
                output.WriteRawTag(10);
                output.WriteMessage(Target);
            }
        }
        
        public int CalculateSize() {
            int size = 0;
            if (TargetFlag_) {
                size += 1 + CodedOutputStream.ComputeMessageSize(Target);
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
                        // An existing Target is reused, so a second tag-10 entry merges into the
                        // first record instead of replacing it.
                        if (target_ == null) {
                            target_ = new PBSimplePlayerInfo();
                        }
                        input.ReadMessage(target_);
                        TargetFlag_ = true;
                        break;
                    }
                }
            }
        }
    }
}
