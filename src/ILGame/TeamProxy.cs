/*
 * Handles team messages on the game TCP connection in both directions. Init binds seven incoming
 * message ids to handlers that decode the payload, then pass it to the TeamModel singleton or
 * raise game events; Destroy unbinds the same seven ids. The public request methods go the other
 * way: each fills a request object, serializes it with its message id and sends it through
 * TcpNetworkMgr. Three requests (refuse-all, leave and recall) read TeamModel first to decide
 * whether to send or whether to ask for confirmation. Leave and create also clear the local apply
 * list right after sending.
 */
using System;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
    public class TeamProxy : BaseProxy
    {
        /// <summary>
        /// Each registration pairs the game connection with a message id and a handler. Destroy
        /// removes the same seven pairs, so an id added here needs a matching Remove there.
        /// </summary>
        public override void Init()
        {
            //组队信息
            Add(TcpType.TcpGame, 2205, ResTeamInfo);
            //队伍提示
            Add(TcpType.TcpGame, 2208, ResTeamTip);
            //组队请求列表
            Add(TcpType.TcpGame, 2202, ResTeamApplyList);
            //组队列表 
            Add(TcpType.TcpGame, 2213, ResTeamList);
            //组队邀请列表
            Add(TcpType.TcpGame, 2215, ResTeamInviteList);
            //更新队伍
            Add(TcpType.TcpGame, 2223, ResTeamUpdateHpMp);
            //响应队伍召回
            Add(TcpType.TcpGame, 2219, ResTeamRecall);
        }

        public override void Destroy()
        {
            Remove(TcpType.TcpGame, 2205);
            Remove(TcpType.TcpGame, 2208);
            Remove(TcpType.TcpGame, 2202);
            Remove(TcpType.TcpGame, 2213);
            Remove(TcpType.TcpGame, 2215);
            Remove(TcpType.TcpGame, 2223);
            Remove(TcpType.TcpGame, 2219);
        }

        private void ResTeamInfo(ByteBuf buffer)
        {
            // The model is updated before TEAM_MEMBER_INFO_UPDATE is raised, so listeners that
            // read TeamModel on that event see the new member data.
            var msg = HotProtobufSerializer.Deserialize<AckTeamInfo>(buffer);
            HotSingleton<TeamModel>.Ins.SetData(msg);
            Log.Zero2("刷新队伍信息，队员数量{0}", msg.TeamMembers.Count);
            EventID.TEAM_MEMBER_INFO_UPDATE.gameEventNotifyAll();
        }

        private void ResTeamTip(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckTeamTip>(buffer);
            var data = new EffectTipsData();
            // A TipType of 0 builds an apply tip and any other value builds an invite tip; both
            // carry the sender's PlayerSimpleInfo.
            if (msg.TipType == 0)
            {
                data.Init(EffectTipsType.TeamApply, msg.PlayerSimpleInfo);
                // Apply tips are shown only when the local player is leader; for anyone else the
                // built data is dropped and no event fires.
                if (HotSingleton<TeamModel>.Ins.IsLeader()) EventID.SCENE_EFFECT_TIPS.gameEventNotifyAll(data);
            }
            else
            {
                data.Init(EffectTipsType.TeamInvite, msg.PlayerSimpleInfo);
                // Invite tips are raised for every receiver, leader or not.
                EventID.SCENE_EFFECT_TIPS.gameEventNotifyAll(data);
            }
        }

        /// <summary>
        /// This handler and the two list handlers below it only store the decoded message in
        /// TeamModel and raise no event of their own.
        /// </summary>
        private void ResTeamApplyList(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckTeamApplyList>(buffer);
            HotSingleton<TeamModel>.Ins.SetApplyList(msg);
        }

        private void ResTeamList(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckTeamList>(buffer);
            HotSingleton<TeamModel>.Ins.SetTeamList(msg);
        }

        private void ResTeamInviteList(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckTeamInviteList>(buffer);
            HotSingleton<TeamModel>.Ins.SetInviteTeamList(msg);
        }

        private void ResTeamUpdateHpMp(ByteBuf buffer)
        {
            // HP or MP changes for members go through the model only; no event is raised here.
            var msg = HotProtobufSerializer.Deserialize<AckTeamUpdateHpMp>(buffer);
            HotSingleton<TeamModel>.Ins.UpdateTeamHpOrMp(msg);
        }

        private void ResTeamRecall(ByteBuf buffer)
        {
            // Only the TEAM_RECALL event is raised; this handler changes no model state.
            var msg = HotProtobufSerializer.Deserialize<AckTeamRecall>(buffer);
            EventID.TEAM_RECALL.gameEventNotifyAll();
        }

        /// <summary>
        /// 请求响应组队请求
        /// </summary>
        /// <param name="roleId">0为全部</param>
        /// <param name="decision">-1 全部拒绝  0拒绝  1接受</param>
        public void ReqTeamApplyDeal(int roleId, int decision)
        {
            // Both arguments go to the server unchanged, with no local check of the roleId or
            // decision values.
            var msg = new ReqTeamApplyDeal();
            msg.RoleId = roleId;
            msg.Decision = decision;
            // RefusedAllTeamApply sends the same message type under the same id, 2201, with fixed
            // values.
            var buffer = ProtobufSerializer.Serialize<ReqTeamApplyDeal>(2201, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 自动跟随队长
        /// </summary>
        public void ReqTeamFollow(bool follow)
        {
            var msg = new ReqTeamFollow();
            // Only the flag is sent; this method changes no local state.
            msg.Follow = follow;
            var buffer = ProtobufSerializer.Serialize<ReqTeamFollow>(2216, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 自动接受队伍请求
        /// </summary>
        public void ReqTeamAutoJoin(bool isAutoJoin)
        {
            var msg = new ReqTeamAutoJoin();
            // As with following, only the flag is sent and nothing is changed locally.
            msg.AutoJoin = isAutoJoin;
            var buffer = ProtobufSerializer.Serialize<ReqTeamAutoJoin>(2217, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 设置队伍等级限制及好友 门派限制
        /// </summary>
        public void ReqTeamLevelSet(TeamLimit teamLimit)
        {
            // The four TeamLimit fields are copied one to one, with clanLimit going into
            // FamilyLimit; no range check is made on minLevel or maxLevel here.
            var msg = new ReqTeamLevelSet();
            msg.MinLevel = teamLimit.minLevel;
            msg.MaxLevel = teamLimit.maxLevel;
            msg.FamilyLimit = teamLimit.clanLimit;
            msg.FriendLimit = teamLimit.friendLimit;
            var buffer = ProtobufSerializer.Serialize<ReqTeamLevelSet>(2221, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 拒绝全部组队请求
        /// </summary>
        public void RefusedAllTeamApply()
        {
            // With no pending applications in ApplyMemberDic nothing is sent, so refusing an empty
            // list costs no round trip.
            if (HotSingleton<TeamModel>.Ins.ApplyMemberDic.Count == 0) return;
            var msg = new ReqTeamApplyDeal();
            // This is the same request that ReqTeamApplyDeal(-1, -1) would build.
            msg.RoleId = -1;
            msg.Decision = -1;
            var buffer = ProtobufSerializer.Serialize<ReqTeamApplyDeal>(2201, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求离开
        /// </summary>
        public void ReqTeamLeave()
        {
            // With exactly one member the leave is sent at once with no prompt. Any other count,
            // including zero, goes through a confirm window and sends only from its callback.
            if (HotSingleton<TeamModel>.Ins.MemberList.Count == 1)
            {
                var msg = new ReqTeamLeave();
                var buffer = ProtobufSerializer.Serialize<ReqTeamLeave>(2211, false, msg);
                HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
                // The local apply list is cleared right after the send, without waiting for a
                // reply.
                HotSingleton<TeamModel>.Ins.RemoveAllApplyList();
            }
            else
            {
                // IsMemberOffline only decides which notice id the window shows; both callbacks
                // send the same leave request and clear the apply list.
                if (HotSingleton<TeamModel>.Ins.IsMemberOffline())
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180046, () =>
                    {
                        var msg = new ReqTeamLeave();
                        var buffer = ProtobufSerializer.Serialize<ReqTeamLeave>(2211, false, msg);
                        HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
                        HotSingleton<TeamModel>.Ins.RemoveAllApplyList();
                    });
                else
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(114000, () =>
                    {
                        var msg = new ReqTeamLeave();
                        var buffer = ProtobufSerializer.Serialize<ReqTeamLeave>(2211, false, msg);
                        HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
                        HotSingleton<TeamModel>.Ins.RemoveAllApplyList();
                    });
            }
        }

        /// <summary>
        /// 请求创建队伍
        /// </summary>
        public void ReqTeamCreate()
        {
            var msg = new ReqTeamCreate();
            var buffer = ProtobufSerializer.Serialize<ReqTeamCreate>(2204, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
            // Creating a team also clears the local apply list immediately after the request is
            // sent.
            HotSingleton<TeamModel>.Ins.RemoveAllApplyList();
        }

        /// <summary>
        /// 请求提升为队长
        /// </summary>
        /// <param name="roleId"></param>
        public void ReqTeamApplyChangeLeader(int roleId)
        {
            var msg = new ReqTeamApplyChangeLeader();
            msg.RoleId = roleId;
            var buffer = ProtobufSerializer.Serialize<ReqTeamApplyChangeLeader>(2203, false, msg);
            // The roleId is logged before sending, as ReqTeamKick also does.
            Log.Zero1("请求提升队长roleId=" + roleId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求响应组队邀请
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="decision">1接受，0拒绝</param>
        public void ReqTeamInviteDeal(int roleId, int decision)
        {
            var msg = new ReqTeamInviteDeal();
            // Decision is passed as given; the summary's values 1 and 0 are not enforced here.
            msg.RoleId = roleId;
            msg.Decision = decision;
            var buffer = ProtobufSerializer.Serialize<ReqTeamInviteDeal>(2206, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求可加入列表
        /// </summary>
        /// <param name="mapId"></param>
        public void ReqTeamList(int mapId)
        {
            var msg = new ReqTeamList();
            msg.MapId = mapId;
            var buffer = ProtobufSerializer.Serialize<ReqTeamList>(2212, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求邀请列表
        /// </summary>
        public void ReqTeamInviteList()
        {
            var msg = new ReqTeamInviteList();
            var buffer = ProtobufSerializer.Serialize<ReqTeamInviteList>(2214, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 队员处理召回
        /// </summary>
        /// <param name="isAccept"></param>
        public void ReqTeamProcessRecall(bool isAccept)
        {
            var msg = new ReqTeamProcessRecall();
            msg.Accept = isAccept;
            var buffer = ProtobufSerializer.Serialize<ReqTeamProcessRecall>(2220, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求清空邀请列表
        /// </summary>
        public void ReqTeamInviteListClear()
        {
            var msg = new ReqTeamInviteListClear();
            var buffer = ProtobufSerializer.Serialize<ReqTeamInviteListClear>(2222, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }


        /// <summary>
        /// 请求踢出队伍
        /// </summary>
        /// <param name="roleId"></param>
        public void ReqTeamKick(int roleId)
        {
            var msg = new ReqTeamKick();
            // Kicking sends only the roleId; membership in TeamModel is not checked or changed
            // here.
            msg.RoleId = roleId;
            var buffer = ProtobufSerializer.Serialize<ReqTeamKick>(2210, false, msg);
            Zero.Log.Zero1("请求踢人roleId=" + roleId);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求申请入队
        /// </summary>
        /// <param name="roleId"></param>
        public void ReqTeamApply(int roleId)
        {
            // Unlike the refuse-all, leave and recall requests, applying and inviting check no
            // local state before sending the roleId.
            var msg = new ReqTeamApply();
            msg.RoleId = roleId;
            var buffer = ProtobufSerializer.Serialize<ReqTeamApply>(2225, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求邀请入队
        /// </summary>
        /// <param name="roleId"></param>
        public void ReqTeamInvite(int roleId)
        {
            var msg = new ReqTeamInvite();
            msg.RoleId = roleId;
            var buffer = ProtobufSerializer.Serialize<ReqTeamInvite>(2207, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求召回队员
        /// </summary>
        public void ReqReCallMember()
        {
            // An empty member list returns at once, before any message is built.
            if (HotSingleton<TeamModel>.Ins.MemberList.Count == 0) return;
            var msg = new ReqTeamRecall();
            var isRecall = false;
            // Each member that has PlayerSimpleInfo, is not the leader and is not following is
            // added to IdList. For example, with leader A, member B following and member C not
            // following, IdList becomes [C].
            foreach (var member in HotSingleton<TeamModel>.Ins.MemberList)
            {
                if (member.PlayerSimpleInfo != null
                    && member.PlayerSimpleInfo.RoleId != HotSingleton<TeamModel>.Ins.GetLeader().PlayerSimpleInfo.RoleId
                    && !member.Follow)
                {
                    msg.IdList.Add(member.PlayerSimpleInfo.RoleId);
                    isRecall = true;
                }
            }
            // When no member qualified, such as when every non-leader already follows, nothing is
            // sent.
            if (!isRecall) return;
            var buffer = ProtobufSerializer.Serialize<ReqTeamRecall>(2218, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }
        
        /// <summary>
        /// 请求宠物助战调度操作
        /// </summary>
        /// <param name="parnterId">宠物id</param>
        /// <param name="op">0休息1出站</param>
        /// <param name="targetId">目标玩家id</param>
        public void ReqTeamPartnerChangeOp(int parnterId,int op, int targetId)
        {

            var msg = new ReqTeamPartnerChangeOp();
            // The parnterId, op and targetId arguments are sent unchanged; op is not checked
            // against the summary's 0 and 1.
            msg.PartnerId = parnterId;
            msg.Op = op;
            msg.TargetId = targetId;
            var buffer = ProtobufSerializer.Serialize<ReqTeamPartnerChangeOp>(2224, false, msg);
            HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }
    }
}
