/*
 * Stores one optional bool, AutoEnemy, under field 1. Assignment marks it present, and only
 * present values are written or counted in the size.
 */
using System;
using HeroData = System.String;
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class ReqAutoEnemy : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<ReqAutoEnemy> _parser = new pb::MessageParser<ReqAutoEnemy>(() => new ReqAutoEnemy());

        public static pb::MessageParser<ReqAutoEnemy> Parser { get { return _parser; } }

        /// <summary>
        /// Raised by the setter whatever the value, so the field is written even when false.
        /// MergeFrom also raises it, because it assigns through the setter.
        /// </summary>
        public bool AutoEnemyFlag_ = false;
        private bool autoEnemy_ = default(bool);
        public bool AutoEnemy
        {
            get { return autoEnemy_; }
            set
            {
                autoEnemy_ = value;
                AutoEnemyFlag_ = true;
            }
        }

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (AutoEnemyFlag_)
            {
                output.WriteRawTag(8);
                output.WriteBool(AutoEnemy);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (AutoEnemyFlag_)
            {
                // Always 2 bytes: tag 8 takes one byte and the bool takes one varint byte.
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
                    // Tags other than 8 are skipped by wire type, so extra fields in the input do
                    // not stop the parse. ReadTag returns 0 at the end of input, which ends the
                    // loop.
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            AutoEnemy = input.ReadBool();
                            break;
                        }
                }
            }
        }
    }
}
