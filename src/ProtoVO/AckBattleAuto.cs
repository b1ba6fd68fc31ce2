/*
 * Serializes one optional bool, AutoBattle, as field 1 of a protobuf message. The setter marks the
 * field present, the output methods include it only when it is marked, and MergeFrom restores both
 * the value and the mark.
 */
using System;
using HeroData = System.String;
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class AckBattleAuto : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<AckBattleAuto> _parser = new pb::MessageParser<AckBattleAuto>(() => new AckBattleAuto());

        public static pb::MessageParser<AckBattleAuto> Parser { get { return _parser; } }

        /// <summary>
        /// Becomes true on every write to AutoBattle, even a write of the default false, and never
        /// resets by itself. Both WriteTo and CalculateSize check it, which keeps their results in
        /// agreement.
        /// </summary>
        public bool AutoBattleFlag_ = false;
        private bool autoBattle_ = default(bool);
        public bool AutoBattle
        {
            get { return autoBattle_; }
            set
            {
                autoBattle_ = value;
                AutoBattleFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (AutoBattleFlag_)
            {
                // Raw tag 8 is field number 1 shifted left by 3, combined with wire type 0
                // (varint).
                output.WriteRawTag(8);
                output.WriteBool(AutoBattle);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (AutoBattleFlag_)
            {
                size += 1 + 1;
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop. Tags other than 8 are
            // skipped rather than rejected.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            AutoBattle = input.ReadBool();
                            break;
                        }
                }
            }
        }
    }
}
