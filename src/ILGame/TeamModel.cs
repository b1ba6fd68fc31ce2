/*
 * Keeps the client's copy of the player's team as the server sends it: the members, the player's
 * own entry, join limits, pending applications and the team and invite lists. SetData rebuilds the
 * member list from one team-info message. It then sets the player's leader flag, the limit data,
 * the online follow subset and the follow state, pushes each member to ThingMgr, and finally trims
 * or clears applications. Most queries read memberList and mMyInfo, so their answers reflect the
 * last SetData. HP/MP messages patch member entries in place. Destroy clears the team state, while
 * Init resets the scalars and builds the level-range table.
 */
using System;
using System.Collections.Generic;
using Zero;
using BrinoVex;
namespace ILGame
{
    class TeamModel : HotSingleton<TeamModel>
    {

        /// <summary>
        /// 0 means no team; GetInTeamState treats any positive id as being in a team.
        /// </summary>
        public int TeamId { get; set; } //队伍id
        /// <summary>
        /// Cached copy of the player's own Follow flag, refreshed only by UpdateFollow. Until that
        /// runs it still holds the previous value, which UpdateFollow relies on.
        /// </summary>
        public bool IsFollow { get; set; }//是否跟随

        public bool IsAutoJoin { get; set; }//是否自动加入

        /// <summary>
        /// Copied raw from the server; unlike teamLimit, this is not forced to -1 when a friend or
        /// clan limit is on.
        /// </summary>
        public int MinLevel { get; set; } //最小等级

        public int MaxLevel { get; set; } //最大等级

        /// <summary>
        /// The player's own entry, the same object that sits in memberList. It is null when the
        /// last team data did not contain the player's role id, and IsLeader and IsFollowState both
        /// read it.
        /// </summary>
        public ProtoVO.PBTeamMember mMyInfo = null;//自己是的信息
        /// <summary>
        /// Replaced wholesale on every SetData and emptied by Destroy; nothing in this class reads
        /// it back.
        /// </summary>
        List<int> callIds = new List<int>();//召集id

        /// <summary>
        /// The level range is -1/-1 whenever a friend or clan limit is set, so it lines up with
        /// entries 4 and 5 of teamLevelRoundDataDic when GetCurLimitIndex looks it up.
        /// </summary>
        TeamLimit teamLimit;

        /// <summary>
        /// 当前队伍限制数据
        /// </summary>
        public TeamLimit CurTeamLimit { get { return teamLimit; } }
        /// <summary>
        /// Subset of memberList holding online members who follow or lead, keyed by role id. The
        /// values are the same objects held in memberList, and AllNormalMemberList rebuilds it.
        /// </summary>
        Dictionary<int, ProtoVO.PBTeamMember> memberNormalDic = new Dictionary<int, ProtoVO.PBTeamMember>();//队伍成员dic

        /// <summary>
        /// Keyed by role id; an application from the same role replaces the earlier one.
        /// </summary>
        Dictionary<int, ProtoVO.PBSimplePlayerInfo> applyMemberDic = new Dictionary<int, ProtoVO.PBSimplePlayerInfo>(); //队伍申请成员

        /// <summary>
        /// Keyed by the role id of each entry's player info and rebuilt by SetTeamList.
        /// </summary>
        Dictionary<int, ProtoVO.PBTeamListInfo> teamListInfosDic = new Dictionary<int, ProtoVO.PBTeamListInfo>();//可邀请
        /// <summary>
        /// Keyed by arrival position 0..n-1 rather than by any id, so entries with equal ids can
        /// coexist.
        /// </summary>
        Dictionary<int, ProtoVO.PBTeamListInfo> teamInviteListInfoDic = new Dictionary<int, ProtoVO.PBTeamListInfo>();//邀请队伍信息

        /// <summary>
        /// Level-range presets with keys 0 to 5, filled by GetTeamLevelRound.
        /// </summary>
        Dictionary<int, TeamLimit> teamLevelRoundDataDic = new Dictionary<int, TeamLimit>();//队伍限制数据

        /// <summary>
        /// Members in the order the server sent them, including entries without PlayerSimpleInfo.
        /// </summary>
        List<ProtoVO.PBTeamMember> memberList = new List<ProtoVO.PBTeamMember>();

        /// <summary>
        /// The properties below hand out the live collections, so a caller that changes them
        /// changes the model's state directly.
        /// </summary>
        public List<ProtoVO.PBTeamMember> MemberList { get { return memberList; } }
        public Dictionary<int, ProtoVO.PBTeamMember> MemberNormalDic { get { return memberNormalDic; } }

        public Dictionary<int, ProtoVO.PBSimplePlayerInfo> ApplyMemberDic { get { return applyMemberDic; } }

        public Dictionary<int, ProtoVO.PBTeamListInfo> TeamListInfosDic { get { return teamListInfosDic; } }

        public Dictionary<int, ProtoVO.PBTeamListInfo> TeamInviteListInfoDic { get { return teamInviteListInfoDic; } }

        public Dictionary<int, TeamLimit> TeamLevelRoundDataDic { get { return teamLevelRoundDataDic; } }




        /// <summary>
        /// Leaves teamLevelRoundDataDic and isCanTeribeMove untouched, and does not reset the
        /// movement or follow state held by playerMgr.
        /// </summary>
        public override void Destroy()
        {
            IsFollow = false;
            IsAutoJoin = false;
            TeamId = 0;
            MinLevel = 0;
            MaxLevel = 0;
            // A 0..0 range with no flags, which GetCurLimitIndex maps to preset 0.
            teamLimit = new TeamLimit(0, 0, false,false);
            mMyInfo = null;
            callIds?.Clear();
            memberNormalDic?.Clear();
            applyMemberDic?.Clear();
            teamListInfosDic?.Clear();
            teamInviteListInfoDic?.Clear();
            memberList?.Clear();
            Zero.Log.Zero2("清除队伍信息，队员数量{0}", memberList.Count);
        }

        /// <summary>
        /// Unlike Destroy, this leaves the collections as they are. It rebuilds the preset table,
        /// so calling it again is harmless.
        /// </summary>
        protected override void Init()
        {
            IsFollow = false;
            IsAutoJoin = false;
            TeamId = 0;
            MinLevel = 0;
            MaxLevel = 0;
            teamLimit = new TeamLimit(0, 0, false,false);
            GetTeamLevelRound();                    
        }



        //设置队伍信息
        public void SetData(ProtoVO.AckTeamInfo data)
        {
            Zero.Log.Zero2("======更新组队信息======");
            // Cleared first so that a player missing from the new list ends up with no own entry,
            // and IsLeader and IsFollowState then return false.
            mMyInfo = null;

            memberList.Clear();

            // Reset before the loop and set again only when the player's own entry is found.
            HotSingleton<PlayerModel>.Ins.PlayerData.Leader = false;
            for (int i = 0; i < data.TeamMembers.Count; i++)
            {                
                // An entry without player info is still added to memberList, but it can never
                // become mMyInfo.
                ProtoVO.PBSimplePlayerInfo p = data.TeamMembers[i].PlayerSimpleInfo;
                if (p != null)
                {
                    if (p.RoleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
                    {
                        mMyInfo = data.TeamMembers[i];
                        HotSingleton<PlayerModel>.Ins.PlayerData.Leader = mMyInfo.Leader;
                    }
                }

                memberList.Add(data.TeamMembers[i]);
            }        

            TeamId = data.TeamId;
            IsAutoJoin = data.AutoJoin;
            MinLevel = data.MinLevel;
            MaxLevel = data.MaxLevel;

            teamLimit.friendLimit = data.FriendLimit;
            teamLimit.clanLimit = data.FamilyLimit;
            teamLimit.minLevel = data.MinLevel;
            teamLimit.maxLevel = data.MaxLevel;


            // Example: the server sends 61..110 with FriendLimit. teamLimit becomes -1/-1 with
            // friendLimit set, while MinLevel and MaxLevel keep 61 and 110.
            if (teamLimit.friendLimit || teamLimit.clanLimit)
            {
                teamLimit.minLevel = -1;
                teamLimit.maxLevel = -1;
            }

            callIds.Clear();
            foreach (int n in data.CallIds)
            {
                callIds.Add(n);
            }
            // These three calls come after TeamId, mMyInfo and memberList are set, because each
            // one reads them. AllNormalMemberList must run on the new memberList before any HP/MP
            // patch touches memberNormalDic.
            UpdateHeadTeamStatue();
            AllNormalMemberList();
            UpdateFollow();


            // Only members with player info are pushed to ThingMgr.
            for (int i = 0; i < memberList.Count; i++)
            {
                if (memberList[i].PlayerSimpleInfo != null)
                {
                    ThingMgr.Ins.teamMemberInfoUpdate(memberList[i]);

                }
            }


            // A leader keeps pending applications except those from players now in the team.
            // Anyone else, including a player who has just left, drops them all.
            if (TeamId > 0 && IsLeader())
            {
                RemoveApplyListOnMember();
            }
            else
            {
                RemoveAllApplyList();
            }


            EventID.CHAT_UPDATE_COMMON_CONTENT.gameEventNotifyAll();
        }


        //更新跟随状态
        public void UpdateFollow()
        {
            // With an own entry, the new Follow flag comes from the server. Without one, following
            // is switched off.
            if (mMyInfo != null)
            {
                // IsFollow still holds the old value here. If the player was following and the
                // character syncs position, movement is stopped before the new state is applied.
                if (IsFollow)
                {
                    if (GameStone.XSingleton<GameStone.PlayerMgr>.Singleton.Character != null && GameStone.XSingleton<GameStone.PlayerMgr>.Singleton.Character.syncModule.isSyncPos)
                    {
                        GlobalMgr.playerMgr.SetMovable(false);
                    }
                }
                IsFollow = mMyInfo.Follow;
                GlobalMgr.playerMgr.AlterNowFollowState(IsFollow);
                // Movement is re-enabled only when not following. When following, it stays as it
                // was, which may be the false set just above.
                if (!IsFollow)
                {
                    GlobalMgr.playerMgr.SetMovable(true);
                }
            }
            else
            {
                // After this branch the player always ends up movable and not following.
                if (GameStone.XSingleton<GameStone.PlayerMgr>.Singleton.Character != null && GameStone.XSingleton<GameStone.PlayerMgr>.Singleton.Character.syncModule.isSyncPos)
                {
                    GlobalMgr.playerMgr.SetMovable(false);
                }
                GlobalMgr.playerMgr.AlterNowFollowState(false);
                GlobalMgr.playerMgr.SetMovable(true);
            }
        }


        //是否在跟随状态
        public bool IsFollowState()
        {
            // Reads the server flag directly, so it can differ from IsFollow until UpdateFollow
            // runs.
            return mMyInfo != null && mMyInfo.Follow;
        }

        //更新头顶组队状态
        public void UpdateHeadTeamStatue()
        {
            if (ThingMgr.gRole==null)
            {
                return;
            }
            // Only a team leader shows the head status; members and solo players have it hidden.
            if (TeamId > 0 && IsLeader())
            {              
                ThingMgr.gRole.showTeamHeadTopStatue();
            }
            else
            {
                ThingMgr.gRole.hideHeadStatue();
            }
        }

        public bool GetInTeamState()
        {
            return TeamId > 0;
        }

        public bool IsMemberAndFollow()
        {
            // Uses the cached IsFollow rather than mMyInfo.Follow.
            if (IsMember() && IsFollow)
            {
                return true;
            }
            else
            {
                return false;
            }
        }        

        /// <summary>
        /// Not read or written by any other method here, Destroy included.
        /// </summary>
        bool _isCanTeribeMove = false;
        public bool isCanTeribeMove { get { return _isCanTeribeMove; } set { _isCanTeribeMove = value; } }


        //是否是成员（非队长）
        public bool IsMember()
        {
            // True when TeamId > 0 and IsLeader is false, which also covers a positive TeamId with
            // mMyInfo null.
            if (GetInTeamState() && !IsLeader())
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Merges into the existing applications rather than replacing them, and notifies even for
        /// an empty list.
        /// </summary>
        public void SetApplyList(ProtoVO.AckTeamApplyList data)
        {
            foreach (ProtoVO.PBSimplePlayerInfo p in data.ApplyList)
            {
                if (applyMemberDic.ContainsKey(p.RoleId))
                {
                    applyMemberDic[p.RoleId] = p;
                }
                else
                {
                    applyMemberDic.Add(p.RoleId, p);
                }
            }
            EventID.TEAM_APPLY.gameEventNotifyAll();
        }

        public void UpdateApplyList(ProtoVO.PBSimplePlayerInfo player)
        {
            if (player == null)
            {
                return;
            }
            // Only a leader stores the applicant, but the event fires either way.
            if (IsLeader())
            {

                if (applyMemberDic.ContainsKey(player.RoleId))
                {
                    applyMemberDic[player.RoleId] = player;
                }
                else
                {
                    applyMemberDic.Add(player.RoleId, player);
                }                
            }
            EventID.TEAM_APPLY.gameEventNotifyAll();
        }

        public void RemoveAllApplyList()
        {
            applyMemberDic.Clear();
            EventID.TEAM_APPLY.gameEventNotifyAll();
        }

        public void RemoveApplyListById(int roleId)
        {
            // The event fires only when an entry was actually removed.
            if (applyMemberDic.ContainsKey(roleId))
            {
                applyMemberDic.Remove(roleId);
                EventID.TEAM_APPLY.gameEventNotifyAll();
            }
        }

        /// <summary>
        /// Drops applications from players who already appear in the member list, and notifies only
        /// if at least one was dropped.
        /// </summary>
        public void RemoveApplyListOnMember()
        {
            bool isUpdate = false;
            for (int i = 0; i < MemberList.Count; i++)
            {
                ProtoVO.PBSimplePlayerInfo p = MemberList[i].PlayerSimpleInfo;
                if (p != null)
                {                    
                    if (applyMemberDic.ContainsKey(p.RoleId))
                    {
                        applyMemberDic.Remove(p.RoleId);
                        isUpdate = true;
                    }
                }
            }
            if (isUpdate)
            {
                EventID.TEAM_APPLY.gameEventNotifyAll();
            }
        }

        public void SetTeamList(ProtoVO.AckTeamList data)
        {
            // Rebuilt from scratch. Add throws on two entries with the same role id, and an entry
            // with null PlayerSimpleInfo throws on the key lookup.
            teamListInfosDic.Clear();
            foreach (ProtoVO.PBTeamListInfo p in data.TeamListInfos)
            {
                teamListInfosDic.Add(p.PlayerSimpleInfo.RoleId, p);
            }
            EventID.TEAM_INVITE_LIST.gameEventNotifyAll();
        }

        public void SetInviteTeamList(ProtoVO.AckTeamInviteList data)
        {
            teamInviteListInfoDic.Clear();
            int i = 0;
            // The keys follow message order, so the invite list keeps the server's ordering.
            foreach (ProtoVO.PBTeamListInfo p in data.TeamListInfos)
            {                
               teamInviteListInfoDic.Add(i, p);
                i++;
            }
            EventID.TEAM_INVITE_LIST.gameEventNotifyAll();
        }

        //是否是队长
        public bool IsLeader()
        {
            // Depends on mMyInfo, so it stays false until a SetData containing the player.
            return mMyInfo != null && mMyInfo.Leader; 

        }

        public int GetLeaderId()
        {
            // Uses the first leader found in memberList; with no leader it returns 0.
            var member = GetLeader();
            if (member != null && member.PlayerSimpleInfo != null)
            {
                // A leader entry without PlayerSimpleInfo gives 0, like the member lookups which
                // skip null info.
                return member.PlayerSimpleInfo.RoleId;
            }
            return 0;
        }

        public ProtoVO.PBTeamMember GetLeader()
        {
            // Returns the first entry flagged Leader in list order, or null when none is flagged.
            for (int i = 0; i < memberList.Count; i++)
            {
                if (memberList[i].Leader)
                {
                    return memberList[i];
                }
            }
            return null;
        }

        public int GetLeaderLevel()
        {
            // Returns 0 when there is no leader or the leader has no player info.
            var member = GetLeader();
            if (member != null && member.PlayerSimpleInfo != null)
            {
                return member.PlayerSimpleInfo.Level;
            }
            return 0;
        }

        public bool GetInTeamByRoleId(int roleId)
        {
            // Entries without player info never match.
            for (int i = 0; i < memberList.Count; i++)
            {
                ProtoVO.PBSimplePlayerInfo p = memberList[i].PlayerSimpleInfo;
                if (p != null)
                {
                    if (roleId == p.RoleId)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public ProtoVO.PBTeamMember GetTeamMemberByRoleId(int roleId)
        {
            // Returns the shared entry, so changing it also changes memberList and, for an online
            // follower or leader, memberNormalDic.
            for (int i = 0; i < memberList.Count; i++)
            {
                ProtoVO.PBSimplePlayerInfo p = memberList[i].PlayerSimpleInfo;
                if (p != null)
                {
                    if (roleId == p.RoleId)
                    {
                        return memberList[i];
                    }
                }
            }
            return null;
        }



        //保留队伍成员
        public void AllNormalMemberList()
        {
            // An offline leader is excluded, as is an online member who neither follows nor leads.
            // Add throws if two entries share a role id.
            memberNormalDic.Clear();
            for (int i = 0; i < memberList.Count; i++)
            {
                ProtoVO.PBTeamMember tMember = memberList[i];
                ProtoVO.PBSimplePlayerInfo pMember = memberList[i].PlayerSimpleInfo;
                if (pMember != null)
                {
                    if (pMember.Online)
                    {
                        if (tMember.Follow || tMember.Leader)
                        {
                            memberNormalDic.Add(pMember.RoleId, tMember);
                        }
                    }
                }
            }
        }


        //队伍跟随时是否所有的队员都掉线了
        public bool IsMemberOffline()
        {
            // Only entries with Follow set are counted, so a leader without that flag is ignored.
            // Three followers all offline gives true; no followers gives false.
            int memberSum = 0;
            int offlineMemberSum = 0;
            for (int i = 0; i < memberList.Count; i++)
            {
                ProtoVO.PBTeamMember tMember = memberList[i];
                ProtoVO.PBSimplePlayerInfo pMember = memberList[i].PlayerSimpleInfo;
                if (pMember != null)
                {
                    if (tMember.Follow)
                    {
                        memberSum++;
                    }
                    if (!pMember.Online && tMember.Follow)
                    {
                        offlineMemberSum++;
                    }
                }
            }

            return memberSum != 0 && memberSum == offlineMemberSum;
        }

        //更新队伍hp mp
        public void UpdateTeamHpOrMp(ProtoVO.AckTeamUpdateHpMp data)
        {
            if (data == null)
            {
                return;
            }
            int roleId = data.MemberId;
            // memberNormalDic holds the same objects as memberList, so for an online follower both
            // blocks write the same entry. Each block logs when its own lookup misses.
            var teamMember = GetTeamMemberByRoleId(roleId);
            if (teamMember != null)
            {                
                teamMember.Mp = data.Mp;
                teamMember.Hp = data.Hp;
                teamMember.MaxHp = data.MaxHp;
                teamMember.MaxMp = data.MaxMp;
            }
            else
            {
                Log.Zero1("当前队友不存在队友列表中");
            }          
            if (memberNormalDic.ContainsKey(roleId))
            {
                memberNormalDic[roleId].Mp = data.Mp;
                memberNormalDic[roleId].Hp = data.Hp;
                memberNormalDic[roleId].MaxHp = data.MaxHp;
                memberNormalDic[roleId].MaxMp = data.MaxMp;
            }
            else
            {
               Log.Zero1("当前队友不在加血队友列表中");                
            }
            // The event fires even when neither lookup matched.
            EventID.TEAM_MEMBER_HP_MP_UPDATE.gameEventNotifyAll();
        }

        public void UpdateTeamMyHpOrMp(ProtoVO.PBTeamMember data)
        {
            // Only type 11 entries are applied, and only Hp and Mp, not the maxima. mMyInfo takes
            // the values without any check against the entry's role id. PlayerSimpleInfo must be
            // non-null here.
            if (data.MemberType == 11)
            {
                int roleId = data.PlayerSimpleInfo.RoleId;
                if (mMyInfo!=null)
                {
                    mMyInfo.Hp = data.Hp;
                    mMyInfo.Mp = data.Mp;
                }
                if (memberNormalDic.ContainsKey(roleId))
                {
                    memberNormalDic[roleId].Hp = data.Hp;
                    memberNormalDic[roleId].Mp = data.Mp;
                }
            }
            EventID.TEAM_MEMBER_HP_MP_UPDATE.gameEventNotifyAll();
        }

        public void GetTeamLevelRound()
        {
            // Cleared first so a second Init does not throw on Add. Preset 0 means no limit, 1 to
            // 3 are level bands, 4 is friends only and 5 is clan only.
            teamLevelRoundDataDic.Clear();

            teamLevelRoundDataDic.Add(0,new TeamLimit(0,0,false, false));
            teamLevelRoundDataDic.Add(1, new TeamLimit(0, 60,false, false));
            teamLevelRoundDataDic.Add(2, new TeamLimit(61, 110, false, false));
            teamLevelRoundDataDic.Add(3, new TeamLimit(111, 140, false, false));                
            teamLevelRoundDataDic.Add(4, new TeamLimit(-1,-1, true, false));
            teamLevelRoundDataDic.Add(5, new TeamLimit(-1, -1, false, true));
        }


        public int GetCurLimitIndex()
        {
            // The friend limit wins when both flags are set.
            if (teamLimit.friendLimit)
            {
                return 4;
            }
            if (teamLimit.clanLimit)
            {
                return 5;
            }
            // Needs an exact min/max match. For example, 61..110 gives 2, 50..110 falls through to
            // 0, and -1/-1 without flags also gives 0.
            foreach (var dic in teamLevelRoundDataDic)
            {
                if (teamLimit.minLevel > -1)
                {
                    if (teamLimit.minLevel == dic.Value.minLevel && teamLimit.maxLevel == dic.Value.maxLevel)
                    {
                        return dic.Key;
                    }
                }
            }
            return 0;
        }

        //获取跟随队员数
        public int GetActiveMemberCount(bool active)
        {
            int count = 0;
            // With active set, followers plus the leader are counted regardless of online state;
            // otherwise it returns every entry.
            if (active)
            {
                for (int i = 0; i < memberList.Count; i++)
                {
                    if (memberList[i].Follow || memberList[i].Leader)
                    {
                        count++;
                    }
                }
                return count;
            }
            else
            {
                return memberList.Count;
            }               
        }

        //获取跟随队员数
        public int GetActiveMemberCount()
        {
            // Unlike the overload, this one checks online state and member type. A leader, an
            // online type-11 follower and an offline follower give 2.
            int count = 0;
            for (int i = 0; i < memberList.Count; i++)
            {
                ProtoVO.PBTeamMember tMember = memberList[i];
                ProtoVO.PBSimplePlayerInfo pMember = memberList[i].PlayerSimpleInfo;
                // Leaders always count; others only when following, type 11 and online.
                // A follower without PlayerSimpleInfo is not counted.
                if (tMember.Follow && tMember.MemberType == 11 && pMember != null && pMember.Online)
                {
                    count++;
                }
                else if (tMember.Leader)
                {
                    count++;
                }
                
            }
            return count;
        }

        public List<ProtoVO.PBTeamMember> GetAllMembers()
        {
            // A new list on each call, in memberList order, with type-11 entries and the leader;
            // the Follow flag is not checked.
            List<ProtoVO.PBTeamMember> followMember = new List<ProtoVO.PBTeamMember>();
            for (int i = 0; i < memberList.Count; i++)
            {
                ProtoVO.PBTeamMember tMember = memberList[i];
                if (tMember.MemberType == 11 || tMember.Leader)
                {
                    followMember.Add(tMember);
                }

            }
            return followMember;
        }
    }




}
