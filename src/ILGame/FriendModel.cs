/*
 * Holds the friend feature's client lists: the search result, incoming applications, friends and
 * the blacklist, each keyed by role id. Every Set method clears its dictionary, refills it from
 * the server message and raises EventID events so views can redraw. The public dictionary
 * properties return the live dictionaries, not copies. Destroy empties all four dictionaries, and
 * Init sets VerifyState to -1.
 */
using ProtoVO;
using System.Collections.Generic;
using System.Linq;
using BrinoVex;

namespace ILGame
{
    class FriendModel : HotSingleton<FriendModel>
    {
        private Dictionary<int, SimplePlayerInfo> searchDic = new Dictionary<int, SimplePlayerInfo>();
        private Dictionary<int, PBApplyFriendInfo> applyDic = new Dictionary<int, PBApplyFriendInfo>();
        private Dictionary<int, PBFriendInfo> friendDic = new Dictionary<int, PBFriendInfo>();
        private Dictionary<int, SimplePlayerInfo> blackDic = new Dictionary<int, SimplePlayerInfo>();

        

        public Dictionary<int, PBFriendInfo> FriendDic
        {
            get
            {
                return friendDic;
            }
        }

        public Dictionary<int, PBApplyFriendInfo> ApplyDic
        {
            get
            {
                return applyDic;
            }
        }
        public Dictionary<int, SimplePlayerInfo> BlackDic
        {
            get
            {
                return blackDic;
            }
        }

        public int VerifyState { get; set; }
            
        public override void Destroy()
        {
            searchDic?.Clear();
            applyDic?.Clear();
            friendDic?.Clear();
            blackDic?.Clear();
        }

        protected override void Init()
        {
            VerifyState = -1;
            TestFriend();
        }

        public SimplePlayerInfo GetSearchPlayer()
        {
            if (searchDic.Count > 0)
            {
                
                // SetSearchPlayerInfo clears searchDic before adding, so there is at most one
                // entry, and this returns it.
                return searchDic.Values.ToList()[0];
            }
            return null;
        }

        public void SetSearchPlayerInfo(PBSimplePlayerInfo data)
        {
            searchDic?.Clear();
            // Clear runs first, so this Add cannot collide with an earlier search result.
            searchDic.Add(data.RoleId, new SimplePlayerInfo(data));
            EventID.FRIEND_SEARCH_INFO.gameEventNotifyAll();
            EventID.FRIEND_INFO_CARD.gameEventNotifyAll();
        }

        public void SetApplyPlayerInfo(AckFriendApplyList data)
        {
            applyDic.Clear();
            // Entries are keyed by RoleInfo.RoleId. Dictionary.Add throws ArgumentException if one
            // message lists the same role id twice.
            foreach (var d in data.ApplyFriendInfos)
            {
                applyDic.Add(d.RoleInfo.RoleId, d);
            }
            EventID.FRIEND_APPLY_LIST.gameEventNotifyAll();
        }

        public void SetFriendInfo(AckFriendInfoList data)
        {
            friendDic.Clear();
            foreach (var d in data.FriendInfos)
            {
                friendDic.Add(d.RoleInfo.RoleId, d);
            }
            EventID.FRIEND_INFO_LIST.gameEventNotifyAll();
        }

        public void SetFriendOnlineStatus(AckFriendOnlineStatus onlineStatus)
        {
            Zero.Log.Zero2("更新好友在线状态ID={0},status={1}", onlineStatus.RoleId, onlineStatus.Online);
            // Online is changed on the stored protobuf object in place. Unknown role ids are
            // ignored, but FRIEND_INFO_LIST still fires.
            if (friendDic.ContainsKey(onlineStatus.RoleId))
            {
                friendDic[onlineStatus.RoleId].RoleInfo.Online = onlineStatus.Online;
            }
            EventID.FRIEND_INFO_LIST.gameEventNotifyAll();
        }

        public void SetFriendBlackInfo(AckFriendBlackList data)
        {
            blackDic.Clear();
            foreach (var d in data.BlackList)
            {
                blackDic.Add(d.RoleId, new SimplePlayerInfo(d));
            }
            // After the blacklist is rebuilt, both the friend list event and the blacklist event
            // are raised.
            EventID.FRIEND_INFO_LIST.gameEventNotifyAll();
            EventID.FRIEND_BLACK_LIST.gameEventNotifyAll();
        }

        public int ApplyFriendNum()
        {
            int num = 0;
            // Counting by iteration gives the same number as applyDic.Count.
            foreach (var d in applyDic.Values)
            {
                num += 1;
            }
            return num;
        }

        public int FriendNum()
        {
            int num = 0;
            foreach (var d in friendDic.Values)
            {
                num += 1;
            }
            return num;
        }

        public bool IsInBlack(int roleId)
        {
            if (blackDic.ContainsKey(roleId))
            {
                return true;
            }
            return false;
        }

        public bool IsFriend(int roleId)
        {
            // Because SetFriendInfo keys entries by RoleInfo.RoleId, this scan gives the same
            // result as friendDic.ContainsKey(roleId).
            foreach (var d in friendDic.Values)
            {
                if (d.RoleInfo.RoleId == roleId)
                {
                    return true;
                }
            }
            return false;
        }

        public PBFriendInfo GetFriendByRoleId(int roleId)
        {
            foreach(var d in friendDic.Values)
            {
                if(d.RoleInfo.RoleId == roleId)
                {
                    return d;
                }
            }
            return null;
        }


        private void TestFriend()
        {
        }
        
    }
}
