/*
 * Stores one optional bool, AutoEnemy, as protobuf field 1. Assigning the property records
 * presence in AutoEnemyFlag_. WriteTo and CalculateSize emit the field only when that flag is set.
 * MergeFrom reads the value back through the setter, so a decoded instance writes the field again.
 */
using System;
using HeroData = System.String;
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
namespace ProtoVO
{
    public sealed class AckAutoEnemy : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<AckAutoEnemy> _parser = new pb::MessageParser<AckAutoEnemy>(() => new AckAutoEnemy());

        public static pb::MessageParser<AckAutoEnemy> Parser { get { return _parser; } }

        /// <summary>
        /// Public presence marker, raised by any assignment to AutoEnemy, including false, so an
        /// explicit false is still sent. Clearing it by hand drops the field from the output.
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
                // The field always costs exactly 2 bytes: tag 8 fits in one byte, and a bool is
                // the single varint byte 0 or 1.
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
                            AutoEnemy = input.ReadBool();
                            break;
                        }
                }
            }
        }
    }
}
