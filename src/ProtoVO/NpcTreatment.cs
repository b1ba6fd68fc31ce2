/*
 * Declares six wire messages built on Google.Protobuf's coded streams. Two requests name an NPC by
 * int32 NpcId, and a reply holds an int32 NoticeIndex. Two further requests share a layout pairing
 * an int32 FightNpcId with an int64 Id, and a reply holds an int32 Result and FightNpcId. Each
 * field keeps a value and a public Flag_ bool raised by its setter; WriteTo and CalculateSize
 * include a field only when its flag is true, and CalculateSize counts exactly the bytes WriteTo
 * emits. MergeFrom loops until ReadTag returns 0, routes recognised tags to setters and skips the
 * rest.
 */
namespace ProtoVO
{
    public sealed class ReqNpcTreatment : global::Google.Protobuf.IMessage
    {
        /// <summary>
        /// Shared per type. The factory gives each parse a new instance with every flag false.
        /// </summary>
        private static readonly global::Google.Protobuf.MessageParser<ReqNpcTreatment> _parser = new global::Google.Protobuf.MessageParser<ReqNpcTreatment>(() => new ReqNpcTreatment());

        public static global::Google.Protobuf.MessageParser<ReqNpcTreatment> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// NpcIdFlag_ is the presence marker checked by WriteTo and CalculateSize. An NpcId of 0
        /// assigned through the setter is still sent, while a default instance sends nothing.
        /// </summary>
        public bool NpcIdFlag_;
        private int npcId_;

        public int NpcId
        {
            get { return npcId_; }
            set
            {
                npcId_ = value;
                NpcIdFlag_ = true;
            }
        }

        /// <summary>
        /// Tag 8 is field 1 with varint wire type ((1 &lt;&lt; 3) | 0).
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (NpcIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(NpcId);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (NpcIdFlag_)
            {
                // NpcId 100 encodes as a 1-byte varint, 2 bytes in all. 200 needs 2 varint bytes,
                // 3 in all. Any negative id needs 10, 11 in all.
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(NpcId);
            }

            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // If tag 8 appears twice, the last value wins. Any other tag, including field 1
                // sent with a non-varint wire type, is skipped.
                switch (tag)
                {
                    case 8:
                        {
                            NpcId = input.ReadInt32();
                            NpcIdFlag_ = true;
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// This request has the same single-field layout as ReqNpcTreatment, so the encoded bytes of
    /// the two cannot be told apart; only the parser chosen decides the type.
    /// </summary>
    public sealed class ReqNpcAugur : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<ReqNpcAugur> _parser = new global::Google.Protobuf.MessageParser<ReqNpcAugur>(() => new ReqNpcAugur());

        public static global::Google.Protobuf.MessageParser<ReqNpcAugur> Parser
        {
            get { return _parser; }
        }

        public bool NpcIdFlag_;
        private int npcId_;

        public int NpcId
        {
            get { return npcId_; }
            set
            {
                npcId_ = value;
                NpcIdFlag_ = true;
            }
        }

        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (NpcIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(NpcId);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (NpcIdFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(NpcId);
            }

            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            NpcId = input.ReadInt32();
                            NpcIdFlag_ = true;
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// A reply with one int32 NoticeIndex as field 1. When its flag is false the encoding is empty,
    /// and parsing empty input yields NoticeIndex 0 with NoticeIndexFlag_ false.
    /// </summary>
    public sealed class AckNpcAugur : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<AckNpcAugur> _parser = new global::Google.Protobuf.MessageParser<AckNpcAugur>(() => new AckNpcAugur());

        public static global::Google.Protobuf.MessageParser<AckNpcAugur> Parser
        {
            get { return _parser; }
        }

        public bool NoticeIndexFlag_;
        private int noticeIndex_;

        public int NoticeIndex
        {
            get { return noticeIndex_; }
            set
            {
                noticeIndex_ = value;
                NoticeIndexFlag_ = true;
            }
        }

        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (NoticeIndexFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(NoticeIndex);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (NoticeIndexFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(NoticeIndex);
            }

            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            NoticeIndex = input.ReadInt32();
                            NoticeIndexFlag_ = true;
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// A request with FightNpcId as field 1 (int32) and Id as field 2 (int64). ReqNpcChallengeOver
    /// repeats this layout exactly.
    /// </summary>
    public sealed class ReqNpcChallenge : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<ReqNpcChallenge> _parser = new global::Google.Protobuf.MessageParser<ReqNpcChallenge>(() => new ReqNpcChallenge());

        public static global::Google.Protobuf.MessageParser<ReqNpcChallenge> Parser
        {
            get { return _parser; }
        }

        public bool FightNpcIdFlag_;
        private int fightNpcId_;

        public int FightNpcId
        {
            get { return fightNpcId_; }
            set
            {
                fightNpcId_ = value;
                FightNpcIdFlag_ = true;
            }
        }

        /// <summary>
        /// IdFlag_ is independent of FightNpcIdFlag_, so either field can be sent alone, and an
        /// instance with neither set encodes to zero bytes.
        /// </summary>
        public bool IdFlag_;
        private long id_;

        /* 挑战*/


        public long Id
        {
            get { return id_; }
            set
            {
                id_ = value;
                IdFlag_ = true;
            }
        }

        /// <summary>
        /// Fields are written in field-number order, tag 8 then tag 16, but MergeFrom accepts them
        /// in either order.
        /// </summary>
        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (FightNpcIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(FightNpcId);
            }

            if (IdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt64(Id);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (FightNpcIdFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(FightNpcId);
            }

            if (IdFlag_)
            {
                // Id uses the int64 varint size. Id 1 costs 1 + 1 bytes, and Id 1000000 costs 1 +
                // 3, since each varint byte carries 7 bits.
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(Id);
            }

            return size;
        }

        /// <summary>
        /// A field absent from the input keeps its current value and flag, so merging into a reused
        /// instance can leave values from earlier input in place.
        /// </summary>
        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            FightNpcId = input.ReadInt32();
                            FightNpcIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Id = input.ReadInt64();
                            IdFlag_ = true;
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Same wire layout as ReqNpcChallenge: tag 8 carries the int32 FightNpcId and tag 16 the int64
    /// Id.
    /// </summary>
    public sealed class ReqNpcChallengeOver : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<ReqNpcChallengeOver> _parser = new global::Google.Protobuf.MessageParser<ReqNpcChallengeOver>(() => new ReqNpcChallengeOver());

        public static global::Google.Protobuf.MessageParser<ReqNpcChallengeOver> Parser
        {
            get { return _parser; }
        }

        public bool FightNpcIdFlag_;
        private int fightNpcId_;

        public int FightNpcId
        {
            get { return fightNpcId_; }
            set
            {
                fightNpcId_ = value;
                FightNpcIdFlag_ = true;
            }
        }

        public bool IdFlag_;
        private long id_;

        public long Id
        {
            get { return id_; }
            set
            {
                id_ = value;
                IdFlag_ = true;
            }
        }

        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (FightNpcIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(FightNpcId);
            }

            if (IdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt64(Id);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (FightNpcIdFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(FightNpcId);
            }

            if (IdFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt64Size(Id);
            }

            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            FightNpcId = input.ReadInt32();
                            FightNpcIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Id = input.ReadInt64();
                            IdFlag_ = true;
                            break;
                        }
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// A reply with Result as field 1 and FightNpcId as field 2, both int32. Here FightNpcId is
    /// field 2, whereas in the two challenge requests it is field 1, so tag numbers do not line up
    /// across request and reply.
    /// </summary>
    public sealed class AckNpcChallenge : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<AckNpcChallenge> _parser = new global::Google.Protobuf.MessageParser<AckNpcChallenge>(() => new AckNpcChallenge());

        public static global::Google.Protobuf.MessageParser<AckNpcChallenge> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// ResultFlag_ separates a Result of 0 that was sent from one that was absent; the Result
        /// getter alone returns 0 in both cases.
        /// </summary>
        public bool ResultFlag_;
        private int result_;

        /* 挑战结果*/


        public int Result
        {
            get { return result_; }
            set
            {
                result_ = value;
                ResultFlag_ = true;
            }
        }

        public bool FightNpcIdFlag_;
        private int fightNpcId_;

        public int FightNpcId
        {
            get { return fightNpcId_; }
            set
            {
                fightNpcId_ = value;
                FightNpcIdFlag_ = true;
            }
        }

        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (ResultFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Result);
            }

            if (FightNpcIdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(FightNpcId);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (ResultFlag_)
            {
                // Result -1 takes 1 + 10 bytes, because int32 negatives are sign-extended to 64
                // bits on the wire.
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(Result);
            }

            if (FightNpcIdFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(FightNpcId);
            }

            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            Result = input.ReadInt32();
                            ResultFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            FightNpcId = input.ReadInt32();
                            FightNpcIdFlag_ = true;
                            break;
                        }
                    // Any other tag is discarded along with its value; unknown fields are not
                    // retained.
                    default:
                        {
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }
}
