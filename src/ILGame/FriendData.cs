/*
 * Wraps one player for the friend feature, built from a friend entry, a friend application or a
 * bare player info. Each constructor fills only the fields its source carries and leaves the rest
 * at their defaults.
 */
using ProtoVO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    class FriendData
    {
        public int Status { get; set; }

        public int ApplyStatus { get; set; }

        public long ApplyCreateTimeMillis { get; set; }

        public string MessageId { get; set; }
        public bool IsBlack { get; set; }

        public SimplePlayerInfo RoleInfo { get; set; }

        private List<ChatData> ChatDatas
        {
            get
            {
                if (null != RoleInfo)
                {
                    List<ChatData> chatDatas = HotSingleton<ChatModel>.Ins.FriendMsg[RoleInfo.RoleId];

                    return null;
                }

                return null;
            }
        }

        public FriendData(PBFriendInfo data)
        {
            Status = data.Status;
            RoleInfo = new SimplePlayerInfo(data.RoleInfo);
        }

        /// <summary>
        /// Application entries keep the message id and creation time, while Status and IsBlack stay
        /// at their defaults.
        /// </summary>
        public FriendData(PBApplyFriendInfo data)
        {
            ApplyStatus = data.ApplyStatus;
            ApplyCreateTimeMillis = data.CreateTimeMillis;
            MessageId = data.MessageId;
            RoleInfo = new SimplePlayerInfo(data.RoleInfo);
        }

        public FriendData(SimplePlayerInfo data)
        {
            RoleInfo = data;
        }
    }
}
