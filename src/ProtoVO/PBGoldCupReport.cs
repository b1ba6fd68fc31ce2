/*
 * Holds one report row: an enemy name string, a win boolean, a 64-bit time and an int point value
 * on fields 1 to 4. Each setter raises a public presence flag, and WriteTo and CalculateSize
 * include exactly the flagged fields. MergeFrom overwrites fields as their tags arrive and skips
 * unknown tags. AckGoldCupPlayerReport reads its Infos entries through this type's parser.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class PBGoldCupReport : IMessage
    {
        public bool EnemyFlag_;
        /// <summary>
        /// Empty by default with the flag down. The setter rejects null with ArgumentNullException
        /// before the flag is touched.
        /// </summary>
        private string enemy_ = "";
        public string Enemy
        {
            get { return enemy_; }
            set
            {
                enemy_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                EnemyFlag_ = true;
            }
        }

        public bool IsWinFlag_;
        private bool isWin_;
        public bool IsWin
        {
            get { return isWin_; }
            set
            {
                isWin_ = value;
                IsWinFlag_ = true;
            }
        }

        /// <summary>
        /// Raised on any assignment, so a Time of 0 still produces the two bytes 18 00.
        /// </summary>
        public bool TimeFlag_;
        private long time_;
        public long Time
        {
            get { return time_; }
            set
            {
                time_ = value;
                TimeFlag_ = true;
            }
        }

        public bool PointFlag_;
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

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // An Enemy assigned as "" is still written, as 0A 00.
            if (EnemyFlag_)
            {
                output.WriteRawTag(10);
                output.WriteString(Enemy);
            }

            if (IsWinFlag_)
            {
                output.WriteRawTag(16);
                output.WriteBool(IsWin);
            }

            if (TimeFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Time);
            }

            if (PointFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Point);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (EnemyFlag_)
            {
                // Enemy = "abc" counts 1 tag byte + 1 length byte + 3 bytes = 5.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Enemy);
            }
            if (IsWinFlag_)
            {
                // A bool has a fixed size: one tag byte plus one value byte.
                size += 2;
            }
            if (TimeFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Time);
            }
            if (PointFlag_)
            {
                // A negative Point takes 10 varint bytes, so 11 in total.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Point);
            }
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            // The loop ends when ReadTag returns 0, either at the end of the stream or at the end
            // of the enclosing length-delimited record when this is read as a list entry.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            Enemy = input.ReadString();
                            EnemyFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            IsWin = input.ReadBool();
                            IsWinFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Time = input.ReadInt64();
                            TimeFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            Point = input.ReadInt32();
                            PointFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
