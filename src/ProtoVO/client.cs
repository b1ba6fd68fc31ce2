/*
 * Protocol Buffers message classes that encode and decode themselves by hand, tracking field
 * presence with one public boolean flag per field instead of comparing values with defaults. A
 * field's flag is turned on when a scalar property is set, when a list property is read, or when
 * MergeFrom decodes that field. WriteTo and CalculateSize emit only flagged fields, so a value of
 * zero that was set is still sent. Both methods walk the fields in the same order under the same
 * conditions, so the reported size matches the bytes written. Nested messages decode through the
 * static Parser of the inner type, handed to a FieldCodec.ForMessage codec, so PBChiefRoleInfo
 * entries decode inside PBChiefJobInfo, which decodes inside AckChief.
 */
namespace ProtoVO
{

    /// <summary>
    /// Carries three repeated lists of CustomerServiceInfo as fields 1, 2 and 3. Each list is a
    /// length-delimited field and is guarded by its own flag.
    /// </summary>
    public sealed class AckCustomerService : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Set by the FriendsQQList getter as well as by decoding. Any read of the property, even
        /// one that only inspects the list, marks the field for WriteTo.
        /// </summary>
        public bool FriendsQQListFlag_ = false;


        public bool TradesQQListFlag_ = false;


        public bool ServicesQQListFlag_ = false;



        /// <summary>
        /// The factory gives MessageParser a fresh, all-unflagged instance for each parse.
        /// MessageParser then fills that instance through MergeFrom.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<AckCustomerService> _parser = new Google.Protobuf.MessageParser<AckCustomerService>(()=>new AckCustomerService());

        public static Google.Protobuf.MessageParser<AckCustomerService> Parser { get { return _parser; } }

        /// <summary>
        /// The backing list is readonly, so callers change its contents through the returned
        /// reference. Because that reference is only reachable through this getter, any caller who
        /// adds entries has already set the flag.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<CustomerServiceInfo> FriendsQQList
        {
            get
            {
                FriendsQQListFlag_ = true;
                return this.friendsQQList_;
            }
        }

        public Google.Protobuf.Collections.RepeatedField<CustomerServiceInfo> TradesQQList
        {
            get
            {
                TradesQQListFlag_ = true;
                return this.tradesQQList_;
            }
        }

        public Google.Protobuf.Collections.RepeatedField<CustomerServiceInfo> ServicesQQList
        {
            get
            {
                ServicesQQListFlag_ = true;
                return this.servicesQQList_;
            }
        }

        private readonly Google.Protobuf.Collections.RepeatedField<CustomerServiceInfo> friendsQQList_ = new Google.Protobuf.Collections.RepeatedField<CustomerServiceInfo>();

        /// <summary>
        /// Tag 10 is (1 &lt;&lt; 3) | 2, which is field 1 with the length-delimited wire type. The
        /// codec writes each element as this tag, a length prefix and the body of the
        /// CustomerServiceInfo.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<CustomerServiceInfo> _repeated_friendsQQList_codec = Google.Protobuf.FieldCodec.ForMessage<CustomerServiceInfo>(10, CustomerServiceInfo.Parser);



        private readonly Google.Protobuf.Collections.RepeatedField<CustomerServiceInfo> tradesQQList_ = new Google.Protobuf.Collections.RepeatedField<CustomerServiceInfo>();

        /// <summary>
        /// Tag 18 is (2 &lt;&lt; 3) | 2, which is field 2, length-delimited. Elements are decoded
        /// through CustomerServiceInfo.Parser.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<CustomerServiceInfo> _repeated_tradesQQList_codec = Google.Protobuf.FieldCodec.ForMessage<CustomerServiceInfo>(18, CustomerServiceInfo.Parser);



        private readonly Google.Protobuf.Collections.RepeatedField<CustomerServiceInfo> servicesQQList_ = new Google.Protobuf.Collections.RepeatedField<CustomerServiceInfo>();

        /// <summary>
        /// Tag 26 is (3 &lt;&lt; 3) | 2, which is field 3, length-delimited.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<CustomerServiceInfo> _repeated_servicesQQList_codec = Google.Protobuf.FieldCodec.ForMessage<CustomerServiceInfo>(26, CustomerServiceInfo.Parser);


        /// <summary>
        /// Lists are written in field order 1, 2, 3, each element under its own tag. A flagged list
        /// with no entries contributes no bytes, because RepeatedField.WriteTo writes nothing for
        /// an empty list.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (FriendsQQListFlag_)
            {
                this.friendsQQList_.WriteTo(output, _repeated_friendsQQList_codec);
            }

            if (TradesQQListFlag_)
            {
                this.tradesQQList_.WriteTo(output, _repeated_tradesQQList_codec);
            }

            if (ServicesQQListFlag_)
            {
                this.servicesQQList_.WriteTo(output, _repeated_servicesQQList_codec);
            }
        }

        /// <summary>
        /// Must test the same flags with the same codecs as WriteTo. If a field is added to one
        /// method and not the other, the size a caller allocates will not match the bytes actually
        /// written.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (FriendsQQListFlag_)
            {
                size += this.friendsQQList_.CalculateSize(_repeated_friendsQQList_codec);
            }

            if (TradesQQListFlag_)
            {
                size += this.tradesQQList_.CalculateSize(_repeated_tradesQQList_codec);
            }

             if (ServicesQQListFlag_)
            {
                size += this.servicesQQList_.CalculateSize(_repeated_servicesQQList_codec);
            }

            return size;
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0, which happens at the end of the input or at the end
        /// of an enclosing length-limited message. Decoded entries are appended to the existing
        /// lists, so merging the same bytes twice doubles every list. Tags not handled below are
        /// skipped with SkipLastField, and decoding goes on.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // Each tag-10 occurrence on the wire holds one element. AddEntriesFrom
                            // reads that element and appends it, so a list split across several
                            // places in the stream still ends up whole.
                            this.friendsQQList_.AddEntriesFrom(input, _repeated_friendsQQList_codec);
                            // The backing field is used here rather than the getter, so the flag
                            // has to be set explicitly. Setting it lets a decoded message
                            // serialize its list again.
                            FriendsQQListFlag_ = true;
                            break;
                        }

                    case 18:
                        {
                            this.tradesQQList_.AddEntriesFrom(input, _repeated_tradesQQList_codec);
                            TradesQQListFlag_ = true;
                            break;
                        }

                    case 26:
                        {
                            this.servicesQQList_.AddEntriesFrom(input, _repeated_servicesQQList_codec);
                            ServicesQQListFlag_ = true;
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Carries FriendId as field 1, an int32 varint, and Ids as field 2, a repeated int64.
    /// </summary>
    public sealed class ReqFriendChatMardRead : Google.Protobuf.IMessage
    {
        public bool FriendIdFlag_ = false;
        private int friendId_ ;
        public int FriendId
        {
            get { return friendId_; }
            set
            {
                // The setter flags the field whatever the value, so FriendId = 0 is still written.
                // That costs two bytes: tag 8 followed by the varint 0.
                friendId_ = value;
                FriendIdFlag_ = true;
            }
        }


        private readonly static Google.Protobuf.MessageParser<ReqFriendChatMardRead> _parser
            = new Google.Protobuf.MessageParser<ReqFriendChatMardRead>(() => new ReqFriendChatMardRead());

        public static Google.Protobuf.MessageParser<ReqFriendChatMardRead> Parser { get { return _parser; } }

        public bool IdsFlag_ = false;


        private readonly Google.Protobuf.Collections.RepeatedField<long> ids_ = new Google.Protobuf.Collections.RepeatedField<long>();
        /// <summary>
        /// Tag 18 gives field 2 the length-delimited wire type. The codec therefore writes all the
        /// ids packed into one length-prefixed block instead of tagging each value separately.
        /// </summary>
        private readonly static Google.Protobuf.FieldCodec<long> _repeated_ids_codec
            = Google.Protobuf.FieldCodec.ForInt64(18);
        public Google.Protobuf.Collections.RepeatedField<long> Ids
        {
            get
            {
                IdsFlag_ = true;
                return ids_;
            }
        }


        /// <summary>
        /// Tag 8 is (1 &lt;&lt; 3) | 0, which is field 1 with the varint wire type. That one tag
        /// byte is followed by the varint-encoded FriendId.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (FriendIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(FriendId);
            }

            if (IdsFlag_)
            {
                ids_.WriteTo(output, _repeated_ids_codec);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (FriendIdFlag_)
            {
                // The leading 1 counts the single tag byte. For FriendId = 5 the total is 1 + 1 =
                // 2. For FriendId = -1 it is 1 + 10 = 11, because a negative int32 is
                // sign-extended to a ten-byte varint.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FriendId);
            }
            if (IdsFlag_)
            {
                // For a packed list this counts the tag, the length prefix and every varint in the
                // block. For an empty list it counts nothing.
                size += ids_.CalculateSize(_repeated_ids_codec);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // A later occurrence of tag 8 overwrites an earlier one, so the last FriendId
                    // in the stream wins.
                    case 8:
                        {
                            FriendId = input.ReadInt32();
                            FriendIdFlag_ = true;
                            break;
                        }
                    // Both tags are accepted for field 2. Tag 16 carries one unpacked varint and
                    // tag 18 carries a packed block, and AddEntriesFrom picks the decoding from
                    // the tag just read. Either way the values are appended to Ids.
                    case 16:
                    case 18:
                        {
                            ids_.AddEntriesFrom(input, _repeated_ids_codec);
                            IdsFlag_ = true;
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Uses the same field numbers and wire types as ReqFriendChatMardRead, so the bytes of one
    /// decode as the other. Only the type name separates the two.
    /// </summary>
    public sealed class AckFriendChatMardRead : Google.Protobuf.IMessage
    {
        public bool FriendIdFlag_ = false;
        private int friendId_ ;
        public int FriendId
        {
            get { return friendId_; }
            set
            {
                friendId_ = value;
                FriendIdFlag_ = true;
            }
        }

        /// <summary>
        /// Each parse starts from a new AckFriendChatMardRead with both flags false.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<AckFriendChatMardRead> _parser
            = new Google.Protobuf.MessageParser<AckFriendChatMardRead>(() => new AckFriendChatMardRead());


        public static Google.Protobuf.MessageParser<AckFriendChatMardRead> Parser { get { return _parser; } }


        public bool IdsFlag_ = false;

        private readonly Google.Protobuf.Collections.RepeatedField<long> ids_ = new Google.Protobuf.Collections.RepeatedField<long>();

        private static readonly Google.Protobuf.FieldCodec<long> _repeated_ids_codec
            = Google.Protobuf.FieldCodec.ForInt64(18);


        public Google.Protobuf.Collections.RepeatedField<long> Ids
        {
            get
            {
                IdsFlag_ = true;
                return ids_;
            }
        }


        /// <summary>
        /// FriendId is written before Ids, following field-number order.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (FriendIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(FriendId);
            }

            if (IdsFlag_)
            {
                ids_.WriteTo(output, _repeated_ids_codec);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (FriendIdFlag_)
            {
                // One tag byte plus the varint length of FriendId. For example, a value of 200
                // needs a two-byte varint, giving 3.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FriendId);
            }
            if (IdsFlag_)
            {
                size += ids_.CalculateSize(_repeated_ids_codec);
            }
            return size;
        }

        /// <summary>
        /// Follows the same merge rules as ReqFriendChatMardRead: FriendId takes the last value
        /// read, and Ids are appended from either the unpacked tag 16 or the packed tag 18.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            FriendId = input.ReadInt32();
                            FriendIdFlag_ = true;
                            break;
                        }
                    case 16:
                    case 18:
                        {
                            ids_.AddEntriesFrom(input, _repeated_ids_codec);
                            IdsFlag_ = true;
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Carries a nested PBSimplePlayerInfo as field 1, plus Point and Fight as int32 fields 2 and
    /// 3.
    /// </summary>
    public sealed class PBChiefRoleInfo : Google.Protobuf.IMessage
    {
        public bool RoleFlag_ = false;
        private PBSimplePlayerInfo role_ ;
        public PBSimplePlayerInfo Role
        {
            get { return role_; }
            // The setter flags the field even when the value is null. Role must hold an object
            // whenever RoleFlag_ is true, because WriteTo and CalculateSize hand it to
            // WriteMessage and ComputeMessageSize.
            set
            {
                role_ = value;
                RoleFlag_ = true;
            }
        }

        public bool PointFlag_ = false;
        private int point_;
        public int Point
        {
            get { return point_; }
            set
            {
                point_ = value;
                PointFlag_ = true;
            }
        }

        public bool FightFlag_ = false;
        private int fight_;
        public int Fight
        {
            get { return fight_; }
            set
            {
                fight_ = value;
                FightFlag_ = true;
            }
        }

 

        private readonly static Google.Protobuf.MessageParser<PBChiefRoleInfo> _parser
            = new Google.Protobuf.MessageParser<PBChiefRoleInfo>(() => new PBChiefRoleInfo());

        public static Google.Protobuf.MessageParser<PBChiefRoleInfo> Parser { get { return _parser; } }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (RoleFlag_)
            {
                output.WriteRawTag(10);
                // WriteMessage writes the nested message's length as a varint and then its bytes,
                // which makes field 1 length-delimited under tag 10.
                output.WriteMessage(Role);
            }

            if (PointFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Point);
            }

            if (FightFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Fight);
            }
        }

        public int CalculateSize()
        {
            int size = 0;

            if (RoleFlag_)
            {
                // ComputeMessageSize includes the length prefix. A Role whose body is 20 bytes
                // gives 1 tag byte + 1 length byte + 20 = 22.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Role);
            }

            if (PointFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Point);
            }

            if (FightFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Fight);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // An existing role_ is reused, so a second tag-10 occurrence merges
                            // its fields into the same object rather than replacing it. That
                            // matches protobuf's rule for merging repeated occurrences of a
                            // message field.
                            if (role_ == null)
                            {
                                role_ = new PBSimplePlayerInfo();
                            }
                            // ReadMessage reads the length prefix and limits the input to that
                            // many bytes. Within that limit, the nested MergeFrom's ReadTag
                            // returns 0 once the inner message ends.
                            input.ReadMessage(role_);
                            // role_ was written directly, bypassing the Role setter, so the flag
                            // is set here.
                            RoleFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            // Tag 16 is field 2, varint. As with any scalar here, the last
                            // occurrence in the stream wins.
                            Point = input.ReadInt32();
                            PointFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Fight = input.ReadInt32();
                            FightFlag_ = true;
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Carries JobId as field 1, a repeated list of PBChiefRoleInfo as field 2, and three int32
    /// reward values as fields 3 to 5.
    /// </summary>
    public sealed class PBChiefJobInfo : Google.Protobuf.IMessage
    {
 
        public bool JobIdFlag_ = false;
        private int jobId_;
        public int JobId
        {
            get { return jobId_; }
            set
            {
                jobId_ = value;
                JobIdFlag_ = true;
            }
        }

        public bool PlayersFlag_ = false;


        private readonly Google.Protobuf.Collections.RepeatedField<PBChiefRoleInfo> players_ = new Google.Protobuf.Collections.RepeatedField<PBChiefRoleInfo>();

        /// <summary>
        /// Tag 18 is field 2, length-delimited. Each player entry is decoded by
        /// PBChiefRoleInfo.Parser into a new PBChiefRoleInfo, which sets that entry's own flags.
        /// </summary>
        private readonly static Google.Protobuf.FieldCodec<PBChiefRoleInfo> _repeated_players_codec
            = Google.Protobuf.FieldCodec.ForMessage<PBChiefRoleInfo>(18, PBChiefRoleInfo.Parser);

        /// <summary>
        /// Reading Players flags the list even when the caller adds nothing. Since an empty list
        /// writes no bytes, the wire output is unchanged in that case.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<PBChiefRoleInfo> Players
        {
            get
            {
                PlayersFlag_ = true;
                return players_;
            }
        }

        public bool FirstRewardFlag_ = false;
        private int firstReward_;
        public int FirstReward
        {
            get { return firstReward_; }
            set
            {
                firstReward_ = value;
                FirstRewardFlag_ = true;
            }
        }

        public bool ContinueRewardFlag_ = false;
        private int continueReward_ ;
        public int ContinueReward
        {
            get { return continueReward_; }
            set
            {
                continueReward_ = value;
                ContinueRewardFlag_ = true;
            }
        }

        public bool RewardFlag_ = false;
        private int reward_ ;
        public int Reward
        {
            get { return reward_; }
            set
            {
                reward_ = value;
                RewardFlag_ = true;
            }
        }

 

 
        private readonly static Google.Protobuf.MessageParser<PBChiefJobInfo> _parser
            = new Google.Protobuf.MessageParser<PBChiefJobInfo>(() => new PBChiefJobInfo());

        public static Google.Protobuf.MessageParser<PBChiefJobInfo> Parser { get { return _parser; } }

        /// <summary>
        /// Fields are written in ascending field-number order. Tags 8, 24, 32 and 40 are fields 1,
        /// 3, 4 and 5 shifted left by three with the varint wire type.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (JobIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(JobId);
            }

            if (PlayersFlag_)
            {
                players_.WriteTo(output, _repeated_players_codec);
            }

            if (FirstRewardFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(FirstReward);
            }

            if (ContinueRewardFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(ContinueReward);
            }

            if (RewardFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Reward);
            }
        }

         

        /// <summary>
        /// Each scalar is counted as one tag byte plus its varint length; the tag fits in one byte
        /// because every tag here is below 128. The Players list is counted by its codec, including
        /// each entry's tag and length prefix.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (JobIdFlag_)
            { 
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(JobId); 
            }

            if (PlayersFlag_)
            {
                size += players_.CalculateSize(_repeated_players_codec);
            }

            if (FirstRewardFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FirstReward); 
            }
            if (ContinueRewardFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ContinueReward); 
            }
            if (RewardFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Reward); 
            }
            return size;
        }

 
        /// <summary>
        /// Each decoded scalar overwrites the value held before, while player entries are appended
        /// to Players. Unknown tags are skipped.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            JobId = input.ReadInt32();
                            JobIdFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            // Each tag-18 occurrence is one length-prefixed PBChiefRoleInfo,
                            // decoded and then appended.
                            players_.AddEntriesFrom(input, _repeated_players_codec);
                            PlayersFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            FirstReward = input.ReadInt32();
                            FirstRewardFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            ContinueReward = input.ReadInt32();
                            ContinueRewardFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            Reward = input.ReadInt32();
                            RewardFlag_ = true;
                            break;
                        }
                }
            }
        } 
    }

    /// <summary>
    /// Carries two int32 fields: ConfigId as field 1 (tag 8) and Status as field 2 (tag 16).
    /// </summary>
    public sealed class PBChiefRaceSchedule : Google.Protobuf.IMessage
    {
        /// <summary>
        /// The parser's factory only constructs an instance, so declaring the parser before the
        /// other members has no effect on initialization order.
        /// </summary>
        private readonly static Google.Protobuf.MessageParser<PBChiefRaceSchedule> _parser = new Google.Protobuf.MessageParser<PBChiefRaceSchedule>(() => new PBChiefRaceSchedule());

        public bool ConfigIdFlag_ = false;
        private int configId_ ;
        public int ConfigId
        {
            get { return configId_; }
            set
            {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        public bool StatusFlag_ = false;
        private int status_ ;
        public int Status
        {
            get { return status_; }
            set
            {
                status_ = value;
                StatusFlag_ = true;
            }
        }



        public static Google.Protobuf.MessageParser<PBChiefRaceSchedule> Parser { get { return _parser; } }

        /// <summary>
        /// ConfigId comes before Status. Either field is left out when its flag is false, so a
        /// message with neither field set writes zero bytes.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (ConfigIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ConfigId);
            }
            if (StatusFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Status);
            }
        }

        /// <summary>
        /// For ConfigId = 3 and Status = 1, the size is (1 + 1) + (1 + 1) = 4.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (ConfigIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            if (StatusFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Status);
            }
            return size;
        }

        /// <summary>
        /// Each decoded scalar goes through its setter, which already sets the flag. The explicit
        /// flag assignment after it leaves that state unchanged.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            ConfigId = input.ReadInt32();
                            ConfigIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Status = input.ReadInt32();
                            StatusFlag_ = true;
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Carries a repeated list of PBChiefRaceSchedule as field 1 and an int32 Session as field 2.
    /// </summary>
    public sealed class AckChiefRaceScheduleInfo : Google.Protobuf.IMessage
    {
  
        private readonly Google.Protobuf.Collections.RepeatedField<PBChiefRaceSchedule> infos_ = new Google.Protobuf.Collections.RepeatedField<PBChiefRaceSchedule>();

        /// <summary>
        /// Tag 10 is field 1, length-delimited. Each schedule entry is decoded through
        /// PBChiefRaceSchedule.Parser.
        /// </summary>
        private readonly static Google.Protobuf.FieldCodec<PBChiefRaceSchedule> _repeated_infos_codec
            = Google.Protobuf.FieldCodec.ForMessage<PBChiefRaceSchedule>(10, PBChiefRaceSchedule.Parser);

        private readonly static Google.Protobuf.MessageParser<AckChiefRaceScheduleInfo> _parser = new Google.Protobuf.MessageParser<AckChiefRaceScheduleInfo>(() => new AckChiefRaceScheduleInfo());

        public bool InfosFlag_ = false;


        /// <summary>
        /// As with the other list getters, any read sets InfosFlag_.
        /// </summary>
        public Google.Protobuf.Collections.RepeatedField<PBChiefRaceSchedule> Infos
        {
            get
            {
                InfosFlag_ = true;
                return infos_;
            }
        }

        public bool SessionFlag_ = false;
        private int session_ ;
        public int Session
        {
            get { return session_; }
            set
            {
                session_ = value;
                SessionFlag_ = true;
            }
        }



        public static Google.Protobuf.MessageParser<AckChiefRaceScheduleInfo> Parser { get { return _parser; } }

        /// <summary>
        /// Every schedule entry is written as tag 10, a length and its body, and then Session
        /// follows under tag 16.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (InfosFlag_)
            {
                infos_.WriteTo(output, _repeated_infos_codec);
            }
            if (SessionFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Session);
            }
        }

        /// <summary>
        /// A single entry with ConfigId = 3 and Status = 1 has a four-byte body, so the list costs
        /// 1 + 1 + 4 = 6 bytes. Adding Session = 2 brings the total to 6 + 2 = 8.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (InfosFlag_)
            {
                size += infos_.CalculateSize(_repeated_infos_codec);
            }
            if (SessionFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Session);
            }
            return size;
        }

        /// <summary>
        /// Schedule entries are appended to Infos in the order they are read, and Session takes the
        /// last value seen.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            infos_.AddEntriesFrom(input, _repeated_infos_codec);
                            InfosFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Session = input.ReadInt32();
                            SessionFlag_ = true;
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Has no fields, so it always serializes to zero bytes. Decoding one consumes and discards
    /// whatever fields the input holds.
    /// </summary>
    public sealed class ReqChiefRaceScheduleInfo : Google.Protobuf.IMessage
    {
        private readonly static Google.Protobuf.MessageParser<ReqChiefRaceScheduleInfo> _parser = new Google.Protobuf.MessageParser<ReqChiefRaceScheduleInfo>(() => new ReqChiefRaceScheduleInfo());
        public static Google.Protobuf.MessageParser<ReqChiefRaceScheduleInfo> Parser { get { return _parser; } }

        /// <summary>
        /// Writes nothing, because the message has no fields to emit.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        /// <summary>
        /// Reports zero, matching the empty WriteTo.
        /// </summary>
        public int CalculateSize()
        {
            return 0;
        }


        /// <summary>
        /// Every tag falls to the default case, so each field is skipped until ReadTag returns 0.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Carries ten fields: ChiefId as field 1, a repeated list of PBChiefJobInfo as field 2, and
    /// eight int32 values as fields 3 to 10.
    /// </summary>
    public sealed class AckChief : Google.Protobuf.IMessage
    {
        public bool ChiefIdFlag_ = false;
        private int chiefId_ ;
        public int ChiefId
        {
            get { return chiefId_; }
            set
            {
                chiefId_ = value;
                ChiefIdFlag_ = true;
            }
        }

        public bool InfosFlag_ = false;


        private readonly Google.Protobuf.Collections.RepeatedField<PBChiefJobInfo> infos_ = new Google.Protobuf.Collections.RepeatedField<PBChiefJobInfo>();

        /// <summary>
        /// Tag 18 is field 2, length-delimited. Each entry is decoded by PBChiefJobInfo.Parser,
        /// which in turn decodes its own PBChiefRoleInfo players.
        /// </summary>
        private readonly static Google.Protobuf.FieldCodec<PBChiefJobInfo> _repeated_infos_codec
            = Google.Protobuf.FieldCodec.ForMessage<PBChiefJobInfo>(18, PBChiefJobInfo.Parser);

        public Google.Protobuf.Collections.RepeatedField<PBChiefJobInfo> Infos
        {
            get
            {
                InfosFlag_ = true;
                return infos_;
            }
        }

        public bool LastPointFlag_ = false;
        private int lastPoint_;
        public int LastPoint
        {
            get { return lastPoint_; }
            set
            {
                lastPoint_ = value;
                LastPointFlag_ = true;
            }
        }

        public bool LastFightFlag_ = false;
        private int lastFight_;
        public int LastFight
        {
            get { return lastFight_; }
            set
            {
                lastFight_ = value;
                LastFightFlag_ = true;
            }
        }


        public bool StatusFlag_ = false;
        private int status_;
        public int Status
        {
            get { return status_; }
            set
            {
                status_ = value;
                StatusFlag_ = true;
            }
        }

        public bool FightFlag_ = false;
        private int fight_ ;
        public int Fight
        {
            get { return fight_; }
            set
            {
                fight_ = value;
                FightFlag_ = true;
            }
        }

        public bool LastJobFlag_ = false;
        private int lastJob_ ;
        public int LastJob
        {
            get { return lastJob_; }
            set
            {
                lastJob_ = value;
                LastJobFlag_ = true;
            }
        }

        public bool LastChiefFlag_ = false;
        private int lastChief_ ;
        public int LastChief
        {
            get { return lastChief_; }
            set
            {
                lastChief_ = value;
                LastChiefFlag_ = true;
            }
        }

        public bool ChiefMemberFlag_ = false;
        private int chiefMember_ ;
        public int ChiefMember
        {
            get { return chiefMember_; }
            set
            {
                chiefMember_ = value;
                ChiefMemberFlag_ = true;
            }
        }


        public bool BattleCountDownFlag_ = false;
        private int battleCountDown_;
        public int BattleCountDown
        {
            get { return battleCountDown_; }
            set
            {
                battleCountDown_ = value;
                BattleCountDownFlag_ = true;
            }
        }

 


        private readonly static Google.Protobuf.MessageParser<AckChief> _parser
            = new Google.Protobuf.MessageParser<AckChief>(() => new AckChief());


        public static Google.Protobuf.MessageParser<AckChief> Parser { get { return _parser; } }


        /// <summary>
        /// Tags 8, 24, 32 and so on up to 80 are field numbers 1 and 3 to 10 shifted left by three
        /// with the varint wire type. Field 2 is written between them through its codec.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (ChiefIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ChiefId);
            }

            if (InfosFlag_)
            {
                infos_.WriteTo(output, _repeated_infos_codec);
            }
            if (LastPointFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(LastPoint);
            }
            if (LastFightFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(LastFight);
            }
            if (StatusFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Status);
            }
            if (FightFlag_)
            {
                output.WriteRawTag(48);
                output.WriteInt32(Fight);
            }
            if (LastJobFlag_)
            {
                output.WriteRawTag(56);
                output.WriteInt32(LastJob);
            }
            if (LastChiefFlag_)
            {
                output.WriteRawTag(64);
                output.WriteInt32(LastChief);
            }
            if (ChiefMemberFlag_)
            {
                output.WriteRawTag(72);
                output.WriteInt32(ChiefMember);
            }
            if (BattleCountDownFlag_)
            {
                // Tag 80 is (10 << 3) | 0. It is still below 128, so it fits in the single byte
                // that CalculateSize assumes.
                output.WriteRawTag(80);
                output.WriteInt32(BattleCountDown);
            }
        }


        /// <summary>
        /// The leading 1 for each scalar holds because all ten tags are below 128. For example, a
        /// message with only ChiefId = 1 and BattleCountDown = 300 gives (1 + 1) + (1 + 2) = 5.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (ChiefIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ChiefId);
            }

            if (InfosFlag_)
            {
                // This counts the whole nested tree: each job's tag, its length prefix and its
                // body, including the job's own player entries.
                size += infos_.CalculateSize(_repeated_infos_codec);
            }
            if (LastPointFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(LastPoint);
            }
            if (LastFightFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(LastFight);
            }
            if (StatusFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Status);
            }
            if (FightFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Fight);
            }
            if (LastJobFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(LastJob);
            }
            if (LastChiefFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(LastChief);
            }
            if (ChiefMemberFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ChiefMember);
            }
            if (BattleCountDownFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(BattleCountDown);
            }
            return size;
        }


        /// <summary>
        /// Scalars go through their setters, so the last value read wins, while job entries are
        /// appended to Infos. Tags other than the ten handled here are skipped.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            ChiefId = input.ReadInt32();
                            ChiefIdFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            // Each tag-18 occurrence is one complete PBChiefJobInfo, decoded
                            // through the nested parser and then appended.
                            infos_.AddEntriesFrom(input, _repeated_infos_codec);
                            InfosFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            LastPoint = input.ReadInt32();
                            LastPointFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            LastFight = input.ReadInt32();
                            LastFightFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            Status = input.ReadInt32();
                            StatusFlag_ = true;
                            break;
                        }
                    case 48:
                        {
                            Fight = input.ReadInt32();
                            FightFlag_ = true;
                            break;
                        }
                    case 56:
                        {
                            LastJob = input.ReadInt32();
                            LastJobFlag_ = true;
                            break;
                        }
                    case 64:
                        {
                            LastChief = input.ReadInt32();
                            LastChiefFlag_ = true;
                            break;
                        }
                    case 72:
                        {
                            ChiefMember = input.ReadInt32();
                            ChiefMemberFlag_ = true;
                            break;
                        }
                    case 80:
                        {
                            BattleCountDown = input.ReadInt32();
                            BattleCountDownFlag_ = true;
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Carries a single int32 ChiefId as field 1 (tag 8).
    /// </summary>
    public sealed class ReqChief : Google.Protobuf.IMessage
    {
 
        public bool ChiefIdFlag_ = false;
        private int chiefId_ ;
        public int ChiefId
        {
            get { return chiefId_; }
            set
            {
                chiefId_ = value;
                ChiefIdFlag_ = true;
            }
        }

         

        private readonly static Google.Protobuf.MessageParser<ReqChief> _parser
            = new Google.Protobuf.MessageParser<ReqChief>(() => new ReqChief());



        public static Google.Protobuf.MessageParser<ReqChief> Parser { get { return _parser; } }



        /// <summary>
        /// Writes nothing until ChiefId has been assigned, even if the value assigned is 0.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (ChiefIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ChiefId);
            }
        }


        /// <summary>
        /// Matches WriteTo: 0 when the field is unset, otherwise 1 tag byte plus the varint length
        /// of ChiefId, which is 10 bytes for any negative value.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (ChiefIdFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(ChiefId);
            }
            return size;
        }

        /// <summary>
        /// The last tag-8 value wins, and any other field in the input is skipped.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            ChiefId = input.ReadInt32();
                            ChiefIdFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
#pragma warning restore 1591, 0612, 3021
