/*
 * Carries a single list of player records as field 1. Reading the list through its getter raises
 * the flag that makes WriteTo and CalculateSize include it, and MergeFrom appends each tag-10
 * entry.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO{
    public sealed class AckTribeRoleInfoListInMap : IMessage {
    
        /// <summary>
        /// Set by the Players getter, since the list itself is never reassigned.
        /// </summary>
        public bool PlayersFlag_;
        public RepeatedField<PBSimplePlayerInfo> Players{ 
            get {
                PlayersFlag_ = true;
                return players_;
            }
        }
        
        private readonly RepeatedField<PBSimplePlayerInfo> players_ = new RepeatedField<PBSimplePlayerInfo>();
        
        public static MessageParser<AckTribeRoleInfoListInMap> Parser { get { return _parser; } }
        private static readonly MessageParser<AckTribeRoleInfoListInMap> _parser = new MessageParser<AckTribeRoleInfoListInMap>(() => new AckTribeRoleInfoListInMap());
        
        public void WriteTo(CodedOutputStream output) {
            if(PlayersFlag_){
                players_.WriteTo(output, _repeated_players_codec);
            }
        }
        
        public int CalculateSize() {
            int size = 0;
            // An empty list contributes 0 bytes even when flagged, so a message whose list is
            // empty encodes to zero bytes.
            if (PlayersFlag_) {
                size += players_.CalculateSize(_repeated_players_codec);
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
                        // Entries accumulate across calls; MergeFrom never clears the list first.
                        players_.AddEntriesFrom(input, _repeated_players_codec);
                        PlayersFlag_ = true;
                        break;
                    }
                }
            }
        }
        private static readonly FieldCodec<PBSimplePlayerInfo> _repeated_players_codec = FieldCodec.ForMessage<PBSimplePlayerInfo>(10, PBSimplePlayerInfo.Parser);
    }
}
