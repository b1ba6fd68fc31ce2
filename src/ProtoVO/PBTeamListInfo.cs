/*
 * Pairs a PBSimplePlayerInfo as field 1 with an int CurrentMember as field 2 and converts them to
 * and from protobuf bytes. Each property setter records presence in its public flag. WriteTo,
 * CalculateSize and MergeFrom all work from those flags, so a field assigned 0 is still written,
 * and one never assigned is left out.
 */
namespace ProtoVO
{
    using Google.Protobuf;
    using Google.Protobuf.Collections;
    using pb = global::Google.Protobuf;
    using scg = global::System.Collections.Generic;
    public sealed class PBTeamListInfo : pb::IMessage
    {
        private static readonly pb::MessageParser<PBTeamListInfo> _parser = new pb::MessageParser<PBTeamListInfo>(() => new PBTeamListInfo());
        public static pb::MessageParser<PBTeamListInfo> Parser { get { return _parser; } }

        #region Fields

        /// <summary>   队伍成员角色信息 </summary>
        public bool PlayerSimpleInfoFlag_;
        private PBSimplePlayerInfo playerSimpleInfo_;
        public PBSimplePlayerInfo PlayerSimpleInfo
        {
            get { return playerSimpleInfo_; }
            set
            {
                this.playerSimpleInfo_ = value;
                PlayerSimpleInfoFlag_ = true;
            }
        }

        public bool CurrentMemberFlag_;
        private int currentMember_;
        public int CurrentMember
        {
            get { return currentMember_; }
            set
            {
                this.currentMember_ = value;
                CurrentMemberFlag_ = true;
            }
        }

        #endregion


        #region IMessage

        public void WriteTo(pb::CodedOutputStream output)
        {
            if (PlayerSimpleInfoFlag_)
            {
                // Tag 10 is field 1, length-delimited; tag 16 is field 2, varint. Fields are
                // written in ascending number order.
                output.WriteRawTag(10);
                output.WriteMessage(PlayerSimpleInfo);
            }
            if (CurrentMemberFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(CurrentMember);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PlayerSimpleInfoFlag_)
            {
                // The leading 1 is the single tag byte, since both tags are under 128 and fit one
                // varint byte. For example, CurrentMember = 300 needs 2 value bytes, so field 2
                // adds 3.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(PlayerSimpleInfo);
            }
            if (CurrentMemberFlag_)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrentMember);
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
                    case 10:
                        {
                            // An existing instance is reused, so a second occurrence of field 1
                            // merges into the first instead of replacing it.
                            if (playerSimpleInfo_ == null)
                            {
                                playerSimpleInfo_ = new PBSimplePlayerInfo();
                            }
                            input.ReadMessage(playerSimpleInfo_);
                            PlayerSimpleInfoFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            // A later occurrence of field 2 overwrites an earlier one.
                            CurrentMember = input.ReadInt32();
                            CurrentMemberFlag_ = true;
                            break;
                        }
                }
            }
        }

        #endregion

    }
}
