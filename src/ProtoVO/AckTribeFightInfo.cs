/*
 * Holds one fight-status reply as protobuf fields: a list of camp entries and five int32 values.
 * Each value has a public presence flag beside it. The setter raises the flag, and for the list,
 * so does simply reading it. WriteTo and CalculateSize emit only the flagged fields, so both must
 * see the same flags between a size call and a write. MergeFrom reads tags until the stream ends,
 * assigns each known field through its setter and skips unknown ones. Nothing clears a flag once
 * it is set, so a merged instance keeps every field it has ever received.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO{
    public sealed class AckTribeFightInfo : IMessage {
    
        /// <summary>
        /// The getter below sets this flag before returning the list, so any caller that only reads
        /// CampInfo still marks it present; an empty list then adds no bytes anyway.
        /// </summary>
        public bool CampInfoFlag_;
        public RepeatedField<PBTribeCampFightInfo> CampInfo{ 
            get {
                CampInfoFlag_ = true;
                return campInfo_;
            }
        }
        
        /// <summary>
        /// Readonly, so the same list instance lives for the whole object; callers change its
        /// contents but cannot replace it.
        /// </summary>
        private readonly RepeatedField<PBTribeCampFightInfo> campInfo_ = new RepeatedField<PBTribeCampFightInfo>();
        public bool SecondFlag_;
        public int Second{ 
            get{
                return second_; 
            } 
            set{
                second_ = value;
				SecondFlag_ = true;
            }
        }
    
        private int second_;
        public bool MyPointFlag_;
        public int MyPoint{ 
            get{
                return myPoint_; 
            } 
            set{
                myPoint_ = value;
				MyPointFlag_ = true;
            }
        }
    
        private int myPoint_;
        public bool MyCampMaterialFlag_;
        public int MyCampMaterial{ 
            get{
                return myCampMaterial_; 
            } 
            set{
                myCampMaterial_ = value;
				MyCampMaterialFlag_ = true;
            }
        }
    
        private int myCampMaterial_;
        public bool CanCrossFlag_;
        public int CanCross{ 
            get{
                return canCross_; 
            } 
            set{
                canCross_ = value;
				CanCrossFlag_ = true;
            }
        }
    
        private int canCross_;
        public bool JumpCountFlag_;
        public int JumpCount{ 
            get{
                return jumpCount_; 
            } 
            set{
                jumpCount_ = value;
				JumpCountFlag_ = true;
            }
        }
    
        private int jumpCount_;
        
        public static MessageParser<AckTribeFightInfo> Parser { get { return _parser; } }
        /// <summary>
        /// The factory builds a fresh instance for each parse, so parsed messages share no list or
        /// flag state.
        /// </summary>
        private static readonly MessageParser<AckTribeFightInfo> _parser = new MessageParser<AckTribeFightInfo>(() => new AckTribeFightInfo());
        
        /// <summary>
        /// Fields go out in ascending field-number order; a flagged int32 is written even when its
        /// value is 0.
        /// </summary>
        public void WriteTo(CodedOutputStream output) {
            if(CampInfoFlag_){
                campInfo_.WriteTo(output, _repeated_campInfo_codec);
            }
            if(SecondFlag_){
                // Tag 16 is field 2 shifted left by 3 with wire type 0 (varint), i.e. (2 << 3) |
                // 0.
                output.WriteRawTag(16);
                output.WriteInt32(Second);
            }
            if(MyPointFlag_){
                output.WriteRawTag(24);
                output.WriteInt32(MyPoint);
            }
            if(MyCampMaterialFlag_){
                output.WriteRawTag(32);
                output.WriteInt32(MyCampMaterial);
            }
            if(CanCrossFlag_){
                output.WriteRawTag(40);
                output.WriteInt32(CanCross);
            }
            if(JumpCountFlag_){
                output.WriteRawTag(48);
                output.WriteInt32(JumpCount);
            }
        }
        
        /// <summary>
        /// Must mirror WriteTo flag for flag, or a length prefix computed here will disagree with
        /// the bytes written.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (CampInfoFlag_) {
                size += campInfo_.CalculateSize(_repeated_campInfo_codec);
            }
            if (SecondFlag_) {
                // One byte for the tag plus the varint length, e.g. Second = 300 gives 1 + 2 = 3
                // bytes; any negative value takes 10 varint bytes, so 11.
                size += 1 + CodedOutputStream.ComputeInt32Size(Second);
            }
            if (MyPointFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(MyPoint);
            }
            if (MyCampMaterialFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(MyCampMaterial);
            }
            if (CanCrossFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(CanCross);
            }
            if (JumpCountFlag_) {
                size += 1 + CodedOutputStream.ComputeInt32Size(JumpCount);
            }
            return size;
        }
            
        public void MergeFrom(CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown tags are skipped and discarded, so they are not written back out
                        // by WriteTo.
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Appends to the existing entries rather than replacing them, so merging
                        // two payloads concatenates their camp lists.
                        campInfo_.AddEntriesFrom(input, _repeated_campInfo_codec);
                        CampInfoFlag_ = true;
                        break;
                    }
                    case 16: {
                        // Scalars are overwritten, so if a tag repeats, the last value read wins.
                        Second = input.ReadInt32();
                        SecondFlag_ = true;
                        break;
                    }
                    case 24: {
                        MyPoint = input.ReadInt32();
                        MyPointFlag_ = true;
                        break;
                    }
                    case 32: {
                        MyCampMaterial = input.ReadInt32();
                        MyCampMaterialFlag_ = true;
                        break;
                    }
                    case 40: {
                        CanCross = input.ReadInt32();
                        CanCrossFlag_ = true;
                        break;
                    }
                    case 48: {
                        JumpCount = input.ReadInt32();
                        JumpCountFlag_ = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Tag 10 is field 1 with wire type 2 (length-delimited); each camp entry is written with
        /// this tag and its own length prefix.
        /// </summary>
        private static readonly FieldCodec<PBTribeCampFightInfo> _repeated_campInfo_codec = FieldCodec.ForMessage<PBTribeCampFightInfo>(10, PBTribeCampFightInfo.Parser);
    }
}
