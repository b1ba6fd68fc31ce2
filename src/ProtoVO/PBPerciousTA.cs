/*
 * Declares PBPerciousTA, a single message of eleven fields numbered 1 to 11: nine int32 values, a
 * bool Over at field 7 and a string Name at field 8. Each field has a private value and a public
 * Flag_ bool raised by its setter. Only flagged fields are counted by CalculateSize or written by
 * WriteTo, in field-number order. MergeFrom reads tags until ReadTag returns 0, maps each known
 * tag to its setter and skips any other, so a partial message leaves the unsent fields at their
 * current values with their flags unchanged.
 */
namespace ProtoVO
{
    /* 珍贵任务管理器*/
    public sealed class PBPerciousTA : global::Google.Protobuf.IMessage
    {
        /// <summary>
        /// Shared per type. The factory gives each parse a new instance whose flags all start
        /// false.
        /// </summary>
        private static readonly global::Google.Protobuf.MessageParser<PBPerciousTA> _parser = new global::Google.Protobuf.MessageParser<PBPerciousTA>(() => new PBPerciousTA());

        public static global::Google.Protobuf.MessageParser<PBPerciousTA> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// Like every Flag_ field here, MapIdFlag_ is public, so callers can check whether a value
        /// arrived or was set. WriteTo and CalculateSize test only these flags, never the values.
        /// </summary>
        public bool MapIdFlag_;
        private int mapId_;

        public int MapId
        {
            get { return mapId_; }
            set
            {
                mapId_ = value;
                MapIdFlag_ = true;
            }
        }

        public bool XFlag_;
        private int x_;

        public int X
        {
            get { return x_; }
            set
            {
                x_ = value;
                XFlag_ = true;
            }
        }

        public bool YFlag_;
        private int y_;

        public int Y
        {
            get { return y_; }
            set
            {
                y_ = value;
                YFlag_ = true;
            }
        }

        public bool CurrentCountFlag_;
        private int currentCount_;

        public int CurrentCount
        {
            get { return currentCount_; }
            set
            {
                currentCount_ = value;
                CurrentCountFlag_ = true;
            }
        }

        public bool AttackNpcIdFlag_;
        private int attackNpcId_;

        public int AttackNpcId
        {
            get { return attackNpcId_; }
            set
            {
                attackNpcId_ = value;
                AttackNpcIdFlag_ = true;
            }
        }

        public bool TaskLibIdFlag_;
        private int taskLibId_;

        public int TaskLibId
        {
            get { return taskLibId_; }
            set
            {
                taskLibId_ = value;
                TaskLibIdFlag_ = true;
            }
        }

        public bool OverFlag_;
        /// <summary>
        /// Over is a bool at field 7. Once flagged, false is still written and costs 1 + 1 bytes.
        /// </summary>
        private bool over_;

        public bool Over
        {
            get { return over_; }
            set
            {
                over_ = value;
                OverFlag_ = true;
            }
        }

        public bool NameFlag_;
        /// <summary>
        /// Initialised to an empty string. The setter throws ArgumentNullException on null through
        /// CheckNotNull, so Name stays non-null.
        /// </summary>
        private string name_ = "";

        public string Name
        {
            get { return name_; }
            set
            {
                name_ = global::Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                NameFlag_ = true;
            }
        }

        public bool ChallengeNumFlag_;
        private int challengeNum_;

        public int ChallengeNum
        {
            get { return challengeNum_; }
            set
            {
                challengeNum_ = value;
                ChallengeNumFlag_ = true;
            }
        }

        /* 50必杀npc食谱.50阴谋npc食谱.50满足npc食谱.50智取npc食谱.50包藏npc食谱.50驻足Npc.50 客户端  挑战npc*/


        public bool TaskTypeFlag_;
        private int taskType_;

        public int TaskType
        {
            get { return taskType_; }
            set
            {
                taskType_ = value;
                TaskTypeFlag_ = true;
            }
        }

        public bool ItemNumFlag_;
        private int itemNum_;

        public int ItemNum
        {
            get { return itemNum_; }
            set
            {
                itemNum_ = value;
                ItemNumFlag_ = true;
            }
        }

        /* 50 任务物品数量*/


        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            // Tags follow (field << 3) | wire type. They run from 8 to 88 in steps of 8 for varint
            // fields 1 to 11, except 66, which is field 8 as a length-delimited string ((8 << 3) |
            // 2).
            if (MapIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(MapId);
            }

            if (XFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(X);
            }

            if (YFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Y);
            }

            if (CurrentCountFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(CurrentCount);
            }

            if (AttackNpcIdFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(AttackNpcId);
            }

            if (TaskLibIdFlag_)
            {
                output.WriteRawTag(48);
                output.WriteInt32(TaskLibId);
            }

            if (OverFlag_)
            {
                output.WriteRawTag(56);
                output.WriteBool(Over);
            }

            if (NameFlag_)
            {
                output.WriteRawTag(66);
                output.WriteString(Name);
            }

            if (ChallengeNumFlag_)
            {
                output.WriteRawTag(72);
                output.WriteInt32(ChallengeNum);
            }

            if (TaskTypeFlag_)
            {
                output.WriteRawTag(80);
                output.WriteInt32(TaskType);
            }

            if (ItemNumFlag_)
            {
                output.WriteRawTag(88);
                output.WriteInt32(ItemNum);
            }
        }

        public int CalculateSize()
        {
            // Every tag here is below 128, so each costs exactly one byte, which is the leading 1
            // in each term.
            var size = 0;
            if (MapIdFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(MapId);
            }

            if (XFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(X);
            }

            if (YFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(Y);
            }

            if (CurrentCountFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(CurrentCount);
            }

            if (AttackNpcIdFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(AttackNpcId);
            }

            if (TaskLibIdFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(TaskLibId);
            }

            if (OverFlag_)
            {
                size += 1 + 1;
            }

            if (NameFlag_)
            {
                // A Name of 3 ASCII characters adds 1 tag byte + 1 length byte + 3 = 5 bytes. A
                // non-ASCII character counts its full UTF-8 length.
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
            }

            if (ChallengeNumFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(ChallengeNum);
            }

            if (TaskTypeFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(TaskType);
            }

            if (ItemNumFlag_)
            {
                // ItemNum 50 adds 2 bytes, while 150 adds 3, since each varint byte holds 7 bits.
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(ItemNum);
            }

            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Matching on the full tag means a field arriving with an unexpected wire type,
                // such as tag 64 for field 8, is skipped instead of misread.
                switch (tag)
                {
                    case 8:
                        {
                            MapId = input.ReadInt32();
                            MapIdFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            X = input.ReadInt32();
                            XFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Y = input.ReadInt32();
                            YFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            CurrentCount = input.ReadInt32();
                            CurrentCountFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            AttackNpcId = input.ReadInt32();
                            AttackNpcIdFlag_ = true;
                            break;
                        }
                    case 48:
                        {
                            TaskLibId = input.ReadInt32();
                            TaskLibIdFlag_ = true;
                            break;
                        }
                    case 56:
                        {
                            Over = input.ReadBool();
                            OverFlag_ = true;
                            break;
                        }
                    case 66:
                        {
                            // ReadString decodes a length-prefixed UTF-8 value and passes it
                            // through the Name setter, which also raises NameFlag_.
                            Name = input.ReadString();
                            NameFlag_ = true;
                            break;
                        }
                    case 72:
                        {
                            ChallengeNum = input.ReadInt32();
                            ChallengeNumFlag_ = true;
                            break;
                        }
                    case 80:
                        {
                            TaskType = input.ReadInt32();
                            TaskTypeFlag_ = true;
                            break;
                        }
                    case 88:
                        {
                            ItemNum = input.ReadInt32();
                            ItemNumFlag_ = true;
                            break;
                        }
                    default:
                        {
                            // Unrecognised tags are consumed and dropped; they are not kept for
                            // re-serialization.
                            input.SkipLastField();
                            break;
                        }
                }
            }
        }
    }
}
