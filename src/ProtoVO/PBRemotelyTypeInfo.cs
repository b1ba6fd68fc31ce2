/*
 * Encodes six optional protobuf fields: int32 BattleId (1), nested WatcherInfo messages Atk (2)
 * and Def (3), and int32 AtkNum (4), DefNum (5) and ConfigId (6). Each property setter records
 * presence in a public flag. WriteTo emits the present fields in ascending field order, and
 * CalculateSize mirrors the same checks so a parent can prefix this message with its exact length.
 * MergeFrom routes each tag back to its field.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class PBRemotelyTypeInfo : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<PBRemotelyTypeInfo> _parser = new pb::MessageParser<PBRemotelyTypeInfo>(() => new PBRemotelyTypeInfo());

        public static pb::MessageParser<PBRemotelyTypeInfo> Parser { get { return _parser; } }

        /// <summary>
        /// Each Flag_ field below is raised by its setter on any assignment, including the default
        /// value. It decides whether the field appears in the output.
        /// </summary>
        public bool BattleIdFlag_ = false;
        private int battleId_ = default(int);
        public int BattleId
        {
            get { return battleId_; }
            set
            {
                battleId_ = value;
                BattleIdFlag_ = true;
            }
        }

        public bool AtkFlag_ = false;
        /// <summary>
        /// Stays null until it is assigned or tag 18 is decoded; at that point MergeFrom creates a
        /// new WatcherInfo if none exists.
        /// </summary>
        private ProtoVO.WatcherInfo atk_ = null;
        public ProtoVO.WatcherInfo Atk
        {
            get { return atk_; }
            set
            {
                atk_ = value;
                AtkFlag_ = true;
            }
        }

        public bool DefFlag_ = false;
        private ProtoVO.WatcherInfo def_ = null;
        public ProtoVO.WatcherInfo Def
        {
            get { return def_; }
            set
            {
                def_ = value;
                DefFlag_ = true;
            }
        }

        public bool AtkNumFlag_ = false;
        private int atkNum_ = default(int);
        public int AtkNum
        {
            get { return atkNum_; }
            set
            {
                atkNum_ = value;
                AtkNumFlag_ = true;
            }
        }

        public bool DefNumFlag_ = false;
        private int defNum_ = default(int);
        public int DefNum
        {
            get { return defNum_; }
            set
            {
                defNum_ = value;
                DefNumFlag_ = true;
            }
        }

        public bool ConfigIdFlag_ = false;
        private int configId_ = default(int);
        public int ConfigId
        {
            get { return configId_; }
            set
            {
                configId_ = value;
                ConfigIdFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            // Fields are written in field-number order, 1 through 6. Tags 8, 32, 40 and 48 are the
            // varint fields 1, 4, 5 and 6, while 18 and 26 are the length-delimited fields 2 and
            // 3.
            if (BattleIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(BattleId);
            }
            if (AtkFlag_)
            {
                output.WriteRawTag(18);
                // WriteMessage writes the nested message's length, taken from its CalculateSize,
                // before its bytes.
                output.WriteMessage(Atk);
            }
            if (DefFlag_)
            {
                output.WriteRawTag(26);
                output.WriteMessage(Def);
            }
            if (AtkNumFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(AtkNum);
            }
            if (DefNumFlag_)
            {
                output.WriteRawTag(40);
                output.WriteInt32(DefNum);
            }
            if (ConfigIdFlag_)
            {
                output.WriteRawTag(48);
                output.WriteInt32(ConfigId);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (BattleIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleId);
            }
            if (AtkFlag_)
            {
                // ComputeMessageSize covers both the length prefix and the nested body. For
                // example, a 5-byte Atk costs 1 tag + 1 length + 5 = 7 bytes.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Atk);
            }
            if (DefFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Def);
            }
            if (AtkNumFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AtkNum);
            }
            if (DefNumFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(DefNum);
            }
            if (ConfigIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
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
                            BattleId = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            // An existing atk_ is reused, so a second tag 18 merges into the same
                            // object instead of replacing it. An object assigned earlier through
                            // Atk is modified in place.
                            if (atk_ == null)
                            {
                                atk_ = new ProtoVO.WatcherInfo();
                            }
                            input.ReadMessage(atk_);
                            // Set by hand because atk_ is filled directly, bypassing the setter
                            // that would otherwise mark it present.
                            AtkFlag_ = true;
                            break;
                        }
                    case 26:
                        {
                            if (def_ == null)
                            {
                                def_ = new ProtoVO.WatcherInfo();
                            }
                            // As with Atk, the Def instance is created on demand and merged into
                            // on every occurrence of tag 26.
                            input.ReadMessage(def_);
                            DefFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            // Scalar fields go through their setters, so each decoded field
                            // becomes present. A repeated scalar tag keeps the last value.
                            AtkNum = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            DefNum = input.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            ConfigId = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
