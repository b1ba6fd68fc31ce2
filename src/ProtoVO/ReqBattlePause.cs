/*
 * Serializes one optional bool, PauseFight, as field 1. Whether it was set is kept apart from its
 * value, so false can be sent explicitly.
 */
using System;
using HeroData = System.String;
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class ReqBattlePause : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<ReqBattlePause> _parser = new pb::MessageParser<ReqBattlePause>(() => new ReqBattlePause());

        public static pb::MessageParser<ReqBattlePause> Parser { get { return _parser; } }

        /// <summary>
        /// Starts false on a new instance, so WriteTo writes nothing and CalculateSize returns 0
        /// until PauseFight is assigned or decoded.
        /// </summary>
        public bool PauseFightFlag_ = false;
        private bool pauseFight_ = default(bool);
        public bool PauseFight
        {
            get { return pauseFight_; }
            set
            {
                pauseFight_ = value;
                PauseFightFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (PauseFightFlag_)
            {
                // Tag 8 is (field 1 << 3) | wire type 0, the varint type used for bools.
                output.WriteRawTag(8);
                output.WriteBool(PauseFight);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (PauseFightFlag_)
            {
                // Two bytes: one for the tag and one for the 0 or 1 value.
                size += 1 + 1;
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
                            // A later tag 8 in the same input overwrites an earlier one.
                            PauseFight = input.ReadBool();
                            break;
                        }
                }
            }
        }
    }
}
