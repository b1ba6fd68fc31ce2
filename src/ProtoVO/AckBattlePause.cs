/*
 * Encodes one optional bool, PauseFight, as protobuf field 1. Whether the field was set is tracked
 * apart from its value, so false can be sent explicitly.
 */
using System;
using HeroData = System.String;
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class AckBattlePause : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<AckBattlePause> _parser = new pb::MessageParser<AckBattlePause>(() => new AckBattlePause());

        public static pb::MessageParser<AckBattlePause> Parser { get { return _parser; } }

        /// <summary>
        /// Raised only through the PauseFight setter, which MergeFrom also uses. While it is false,
        /// WriteTo writes nothing and CalculateSize returns 0.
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
                output.WriteRawTag(8);
                output.WriteBool(PauseFight);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (PauseFightFlag_)
            {
                // Two bytes: one for tag 8 and one for the bool value.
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
                    // Unknown fields are skipped by their wire type, so input with extra fields
                    // still parses and only field 1 is kept. If tag 8 appears twice, the last
                    // value wins.
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            PauseFight = input.ReadBool();
                            break;
                        }
                }
            }
        }
    }
}
