/*
 * Carries an optional partner id and an optional command as int32 protobuf fields 1 and 2, with a
 * presence flag for each. Setting a property raises its flag. WriteTo and CalculateSize skip
 * unflagged fields, so a field set to 0 is still sent while an unset one is omitted. MergeFrom
 * assigns known fields until the end of input and skips the rest, overwriting values already held.
 */
using System.Collections.Concurrent;
using Google.Protobuf;
namespace ProtoVO{
public sealed  class ReqSetPartnerCommand : IMessage   {
        /// <summary>
        /// These flags are public, so clearing one drops its field from output without changing the
        /// stored value.
        /// </summary>
        public bool PartnerIdFlag_  = false;
        private int partnerId_ ;
        public bool CommandFlag_  = false;
        private int command_ ;
        public static MessageParser<ReqSetPartnerCommand> Parser{ get{ return _parser; } }

        public int PartnerId{
            get {return partnerId_;}
            set {
                partnerId_ = value;
                PartnerIdFlag_ = true;
            }
        }

        public int Command{
            get {return command_;}
            set {
                command_ = value;
                CommandFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output) {
            if (PartnerIdFlag_) {
                output.WriteRawTag(8);
                output.WriteInt32(PartnerId);
            }
            if (CommandFlag_) {
                output.WriteRawTag(16);
                output.WriteInt32(Command);
            }
        }
        public int CalculateSize() {
            int size = 0;
            if (PartnerIdFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(PartnerId);
            }
            if (CommandFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(Command);
            }
            return size;
        }
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // If a field number appears more than once, the last value read wins.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    case 8: {
                        PartnerId = input.ReadInt32();
                        PartnerIdFlag_ = true;
                        break;
                    }
                    case 16: {
                        Command = input.ReadInt32();
                        CommandFlag_ = true;
                        break;
                    }
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        /// <summary>
        /// The parser creates each message through this factory, so parsing starts with both flags
        /// false.
        /// </summary>
        private static readonly MessageParser<ReqSetPartnerCommand> _parser = new MessageParser<ReqSetPartnerCommand> (()=>new ReqSetPartnerCommand());

}
}
