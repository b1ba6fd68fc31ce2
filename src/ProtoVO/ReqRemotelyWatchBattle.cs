/*
 * Carries two optional int32 fields, BattleId as field 1 and ConfigId as field 2. Each is written
 * and counted only once its setter has marked it present. MergeFrom decodes through the same
 * setters, so a parsed instance re-serializes whatever it received.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class ReqRemotelyWatchBattle : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<ReqRemotelyWatchBattle> _parser = new pb::MessageParser<ReqRemotelyWatchBattle>(() => new ReqRemotelyWatchBattle());

        public static pb::MessageParser<ReqRemotelyWatchBattle> Parser { get { return _parser; } }

        /// <summary>
        /// Raised on any assignment to BattleId, including 0. It is independent of ConfigIdFlag_,
        /// so either field can be sent alone.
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
            if (BattleIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(BattleId);
            }
            // Tag 16 is field 2 with wire type 0 (varint). Fields are written in field-number
            // order.
            if (ConfigIdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(ConfigId);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            // Example: BattleId 10 and ConfigId 200 give (1+1) + (1+2) = 5 bytes. A negative value
            // would take 10 varint bytes.
            if (BattleIdFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleId);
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
                        // Fields other than 1 and 2 are skipped, and a field seen twice keeps its
                        // last value.
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            BattleId = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            ConfigId = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
