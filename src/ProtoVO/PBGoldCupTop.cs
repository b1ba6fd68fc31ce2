/*
 * Holds a ranking entry: an int index (field 1), a nested PBSimplePlayerInfo (field 2) and an int
 * status (field 3). The setters raise presence flags that WriteTo and CalculateSize read, so only
 * assigned fields are sent. MergeFrom overwrites the index and status. A repeated player record,
 * however, is merged into the existing player object, which is created only when none is present.
 */
using Google.Protobuf;

namespace ProtoVO
{
    public sealed partial class PBGoldCupTop : IMessage
    {
        public bool IndexFlag_;
        private int index_;
        public int Index
        {
            get { return index_; }
            set
            {
                index_ = value;
                IndexFlag_ = true;
            }
        }

        public bool PlayerFlag_;
        /// <summary>
        /// Null until it is set or read; later merges reuse the same instance.
        /// </summary>
        private PBSimplePlayerInfo player_;
        public PBSimplePlayerInfo Player
        {
            get { return player_; }
            set
            {
                player_ = value;
                PlayerFlag_ = true;
            }
        }

        public bool StatusFlag_;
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

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (IndexFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Index);
            }

            if (PlayerFlag_)
            {
                // Tag 18 is field 2 with the length-delimited wire type: 2 << 3 | 2.
                output.WriteRawTag(18);
                output.WriteMessage(Player);
            }

            if (StatusFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Status);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (IndexFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Index);
            }
            if (PlayerFlag_)
            {
                // Adds the length prefix to the player's own size: a 20-byte player counts 1 + 1 +
                // 20 = 22.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Player);
            }
            if (StatusFlag_)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Status);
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
                    case 8:
                        {
                            Index = input.ReadInt32();
                            IndexFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            // Merging into an existing player keeps any of its flagged fields that
                            // the incoming record does not overwrite.
                            if (player_ == null)
                            {
                                player_ = new PBSimplePlayerInfo();
                            }
                            input.ReadMessage(player_);
                            // Set explicitly because player_ is filled directly rather than
                            // through the setter.
                            PlayerFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            Status = input.ReadInt32();
                            StatusFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
