/*
 * A request with no fields: it always encodes to zero bytes, and MergeFrom skips whatever tags it
 * meets.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO{
    public sealed class ReqTribeFlagOccupyInfo : IMessage {
    
        public static MessageParser<ReqTribeFlagOccupyInfo> Parser { get { return _parser; } }
        private static readonly MessageParser<ReqTribeFlagOccupyInfo> _parser = new MessageParser<ReqTribeFlagOccupyInfo>(() => new ReqTribeFlagOccupyInfo());
        
        /// <summary>
        /// Nothing is written, so the message body is empty.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
        }
        
        public int CalculateSize() {
            int size = 0;
            return size;
        }
            
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // Every tag goes to the default branch and is skipped until ReadTag returns 0.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
