// Stands in for the game's server: friends, chat, mail and teams, with a few made-up players of the stand-in's own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ILGame;
using ProtoVO;

namespace GameServer
{
    public partial class Role
    {
        public readonly HashSet<int> Friends = new HashSet<int>();
        /// <summary>The PK entertainment type the role waits to be matched in (0: none), and its fights' reports.</summary>
        public int PkMatching;
        public readonly List<PBPKBattleMsg> PkReports = new List<PBPKBattleMsg>();
        public readonly HashSet<int> Black = new HashSet<int>();
        /// <summary>Applications to be this role's friend: applicant id -> (message, time ms).</summary>
        public readonly Dictionary<int, KeyValuePair<string, long>> FriendApplies = new Dictionary<int, KeyValuePair<string, long>>();
        public readonly Dictionary<int, string> Marks = new Dictionary<int, string>();
        /// <summary>-1 refuses applications, 0 takes them at once, 1 asks to verify them.</summary>
        public int VerifyState = 1;
        /// <summary>Chat channels whose messages the role does not receive.</summary>
        public readonly HashSet<int> Shielded = new HashSet<int>();
        public readonly List<PBMailInfo> Mails = new List<PBMailInfo>();
        public bool MailsGiven, IsOther;
        public Team Team;
        /// <summary>Leaders who invited this role to their team.</summary>
        public readonly List<int> TeamInvites = new List<int>();
    }

    public class Team
    {
        public int Id;
        public readonly List<Role> Members = new List<Role>();
        public readonly List<int> Applies = new List<int>();
        public bool AutoJoin;
        public int MinLevel = 1, MaxLevel = 200;
        public Role Leader { get { return Members[0]; } }
    }

    /// <summary>The config rows that the social handlers read (assets/data).</summary>
    public static class SocialTables
    {
        public static readonly List<ConfigMailVO> Mails = Platform.Rows<ConfigMailVO>("ConfigMail", (vo, br) => vo.readFromBytes(br));
        public static readonly Dictionary<int, string> Texts = Platform.Rows<ConfigLanguageVO>("ConfigLanguage", (vo, br) => vo.readFromBytes(br))
            .GroupBy(vo => vo.id).ToDictionary(g => g.Key, g => g.First().Chinese);
        public static readonly List<ConfigRoleModelVO> Models = Platform.Rows<ConfigRoleModelVO>("ConfigRoleModel", (vo, br) => vo.readFromBytes(br));
        public static readonly List<ConfigTransferVO> Transfers = Platform.Rows<ConfigTransferVO>("ConfigTransfer", (vo, br) => vo.readFromBytes(br));

        public static string Text(int id)
        {
            return Texts.TryGetValue(id, out string s) ? s : id.ToString();
        }
    }

    public partial class GameSession
    {
        const int ChFriend = 0, ChTeam = 1, ChClan = 2, ChWorld = 3, FriendAlreadyTip = 24071, PkMatchRefusedTip = 8002;
        static readonly object s_social = new object();
        static int s_nextChat, s_nextMail, s_nextTeam;
        static List<Role> s_others;
        static readonly Dictionary<int, List<ChatInfo>> s_history = new Dictionary<int, List<ChatInfo>>();

        /// <summary>
        /// The stand-in's own players: one a role model of the config rows, named from the name list; the first
        /// two make a team on the first map of the team list, and all of them are always online and take friend
        /// applications and team invites.
        /// </summary>
        static List<Role> Others
        {
            get
            {
                if (s_others != null) return s_others;
                var list = new List<Role>();
                var models = SocialTables.Models;
                for (int i = 0; i < models.Count && i < 4; i++)
                    list.Add(new Role { Id = 900001 + i, Name = s_names[i], Model = models[i * models.Count / 4].id,
                        MapId = SocialTables.Transfers.Select(t => t.mapId).FirstOrDefault(), IsOther = true, VerifyState = i % 2 });
                for (int i = 0; i < list.Count; i++) list[i].Level = 10 + i * 5;
                if (list.Count >= 2) NewTeam(list[0]).Members.Add(list[1]);
                if (list.Count >= 2) list[1].Team = list[0].Team;
                return s_others = list;
            }
        }

        static Team NewTeam(Role leader)
        {
            var t = new Team { Id = ++s_nextTeam };
            t.Members.Add(leader);
            leader.Team = t;
            return t;
        }

        static Role FindRole(int id)
        {
            foreach (Role r in Accounts.Roles.Values) if (r.Id == id) return r;
            return Others.FirstOrDefault(r => r.Id == id);
        }

        static GameSession SessionOf(Role r)
        {
            return r == null ? null : Online.Keys.FirstOrDefault(s => s.m_role == r);
        }

        static bool IsOnline(Role r)
        {
            return r.IsOther || SessionOf(r) != null;
        }

        /// <summary>How <paramref name="r"/> looks to <paramref name="viewer"/>.</summary>
        static PBSimplePlayerInfo Simple(Role r, Role viewer)
        {
            var p = new PBSimplePlayerInfo
            {
                RoleId = r.Id, RoleName = r.Name, Ani = r.Model, Level = r.Level, Online = IsOnline(r), LastLoginTime = Accounts.NowSeconds() * 1000,
                Eye = r.Eye ?? "", Nose = r.Nose ?? "", Mouth = r.Mouth ?? "",
                ServerId = Accounts.ServerId, ServerName = Accounts.ServerName, FriendInviteCheck = r.VerifyState,
                TeamLeaderId = r.Team != null ? r.Team.Leader.Id : 0, TeamLeaderName = r.Team != null ? r.Team.Leader.Name : "",
            };
            if (viewer != null)
            {
                p.IsBlack = viewer.Black.Contains(r.Id);
                if (viewer.Marks.TryGetValue(r.Id, out string mark)) p.MarkName = mark;
            }
            FillSimple(p, r);
            return p;
        }

        /// <summary>What other features add to a player's card (its family, ...).</summary>
        static partial void FillSimple(PBSimplePlayerInfo p, Role r);

        /// <summary>A match's state (1 waiting, 2 matched with the other side) for each role of a side: its own side and the other.</summary>
        static void SendMatchState(List<Role> side, int state, List<Role> others)
        {
            foreach (Role r in side)
            {
                var ack = new AckPKMatchState { State = state };
                ack.MyShow.AddRange(side.Select(m => Simple(m, r)));
                if (others != null) ack.OtherShow.AddRange(others.Select(o => Simple(o, r)));
                SendTo(r, 3705, ack);
            }
        }

        /// <summary>Who matches with a role: its team, or the role alone.</summary>
        static List<Role> Side(Role r) => r.Team != null ? r.Team.Members.ToList() : new List<Role> { r };

        /// <summary>PK types 1-3 (1V1, 2V2, 5V5): the most roles a side has.</summary>
        static readonly int[] s_pkSizes = { 1, 2, 5 };

        static void SendTo(Role r, int type, Google.Protobuf.IMessage msg)
        {
            SessionOf(r)?.Send(type, msg);
        }

        partial void RegisterSocial()
        {
            // PK entertainment (EntertainmentWindow, MatchWindow): the role's reports; matching pairs two roles online waiting for the same type.
            On<ReqPKHomePage>(3701, req =>
            {
                var ack = new AckPKHomePage();
                lock (s_social) ack.BattleMsg.AddRange(m_role.PkReports);
                m_send(3702, ack);
            });
            On<ReqPKMatch>(3703, req =>
            {
                lock (s_social)
                {
                    // Only a team's leader matches, for the whole team, in a type whose sides it fits.
                    var side = Side(m_role);
                    bool ok = req.Type > 0 && req.Type <= s_pkSizes.Length && side.Count <= s_pkSizes[req.Type - 1] && side[0] == m_role
                              && side.All(r => r.PkMatching == 0 && r.Battle == null);
                    m_send(3704, new AckPKMatch { Code = ok ? 0 : PkMatchRefusedTip });
                    if (!ok) return;
                    side.ForEach(r => r.PkMatching = req.Type);
                    Role other = Online.Keys.Select(x => x.m_role).FirstOrDefault(r => r != null && !side.Contains(r) && r.PkMatching == req.Type && Side(r)[0] == r);
                    if (other == null) { SendMatchState(side, 1, null); return; }
                    var others = Side(other);
                    side.Concat(others).ToList().ForEach(r => r.PkMatching = 0);
                    SendMatchState(side, 2, others);
                    SendMatchState(others, 2, side);
                    // The battle between the two sides: this leader fights on the battle's stand-in (the events' rival enemy standing for the
                    // other side), the others watch it; its end writes each side's report.
                    if (!EventFight(new[] { ArenaRivalEnemy }, won =>
                    {
                        lock (s_social)
                            foreach (Role r in side.Concat(others))
                                r.PkReports.Insert(0, new PBPKBattleMsg { Win = (won ? m_role : other).Name, Lose = (won ? other : m_role).Name, IsWin = side.Contains(r) == won });
                    })) return;
                    foreach (Role r in side.Concat(others).Where(r => r != m_role)) SessionOf(r)?.Watch(m_role.Battle);
                }
            });
            On<ReqPKCancelMatch>(3706, req =>
            {
                lock (s_social)
                {
                    m_send(3708, new AckPKCancelMatch { Code = m_role.PkMatching != 0 ? 0 : RefusedTip });
                    // The rest of a waiting team stops too (state 0 closes its match window).
                    var side = Side(m_role).Where(r => r.PkMatching != 0).ToList();
                    side.ForEach(r => r.PkMatching = 0);
                    SendMatchState(side.Where(r => r != m_role).ToList(), 0, null);
                }
            });
            m_onEnter.Add(() => { lock (s_social) m_role.PkMatching = 0; });
            // Friends.
            On<ReqFriendInfoList>(2401, req => { lock (s_social) SendFriends(m_role); });
            On<ReqFriendApplyList>(2403, req => { lock (s_social) SendApplies(m_role); });
            On<ReqFriendBlackList>(2409, req => { lock (s_social) SendBlack(m_role); });
            On<ReqFriendOp>(2407, req => { lock (s_social) FriendOp(req); });
            On<ReqFriendMark>(2411, req =>
            {
                lock (s_social)
                {
                    if (string.IsNullOrWhiteSpace(req.MarkName)) m_role.Marks.Remove(req.RoleId);
                    else m_role.Marks[req.RoleId] = req.MarkName;
                    SendFriends(m_role);
                }
            });
            On<ReqChangeVerifyState>(2412, req =>
            {
                if (req.State >= -1 && req.State <= 1) m_role.VerifyState = req.State;
                m_send(2413, new AckChangeVerifyState { State = m_role.VerifyState });
            });
            On<ReqOtherPlayerInfo>(190, req =>
            {
                Role found;
                lock (s_social)
                    found = int.TryParse(req.Key, out int id) ? FindRole(id)
                        : Accounts.Roles.Values.Concat(Others).FirstOrDefault(r => r.Name == req.Key);
                // No one found: no answer (the client reads the player of every answer).
                if (found != null) m_send(191, new AckOtherPlayerInfo { Player = Simple(found, m_role) });
            });
            // Chat.
            On<ReqChat>(1295, req => { lock (s_social) Chat(req); });
            On<ReqChatList>(1294, req =>
            {
                var ack = new AckChat();
                lock (s_social)
                    if (s_history.TryGetValue(req.Channel, out var list))
                        foreach (ChatInfo c in list)
                            if (req.Channel != ChFriend || (c.RoleInfo.RoleId == m_role.Id && c.RecvId == req.FriendId)
                                || (c.RoleInfo.RoleId == req.FriendId && c.RecvId == m_role.Id))
                                ack.Chats.Add(c);
                m_send(1296, ack);
            });
            On<ReqChatNotReceive>(1298, req =>
            {
                if (!m_role.Shielded.Remove(req.Channel)) m_role.Shielded.Add(req.Channel);
                SendShield();
            });
            On<ReqFriendChatMardRead>(1301, req =>
            {
                var ack = new AckFriendChatMardRead { FriendId = req.FriendId };
                lock (s_social)
                    if (s_history.TryGetValue(ChFriend, out var list))
                        foreach (ChatInfo c in list)
                            if (c.RecvId == m_role.Id && req.Ids.Contains(c.Id)) { c.IsRead = true; ack.Ids.Add(c.Id); }
                m_send(1302, ack);
            });
            // A horn (ChatWindow): one horn item taken from the bag puts the line on every online role's marquee.
            On<ReqRunHorse>(187, req =>
            {
                lock (s_social)
                {
                    if (string.IsNullOrWhiteSpace(req.Content) || !ChangeItem(req.ItemId, -1)) { Tip(TipLacking); return; }
                    var ack = new AckRunHorse { RunTimes = 1, Weight = 1, Content = req.Content, ItemId = req.ItemId, PlayerInfo = Simple(m_role, null) };
                    foreach (GameSession o in Online.Keys.Where(o => o.m_role != null)) o.Send(188, ack);
                }
            });
            // Mail.
            On<ReqMail>(2601, req => { lock (s_social) SendMailPage(req.Page); });
            On<ReqMailRead>(2603, req =>
            {
                var ack = new AckMailRead();
                foreach (PBMailInfo m in m_role.Mails.Where(m => req.ReadList.Contains(m.Id) && m.Status == 0))
                {
                    m.Status = m.MailAttachs.Count > 0 ? 2 : 1;
                    ack.ReadList.Add(m);
                }
                m_send(2609, ack);
            });
            On<ReqMailAttach>(2605, req =>
            {
                var ack = new AckMailAttach();
                foreach (PBMailInfo m in m_role.Mails.Where(m => (req.All || req.AttachList.Contains(m.Id)) && m.MailAttachs.Count > 0 && m.Status != 3))
                {
                    foreach (PBMailAttach a in m.MailAttachs) ChangeItem(a.ModelId, a.Num);
                    m.Status = 3;
                    ack.AttachList.Add(m);
                }
                m_send(2610, ack);
            });
            On<ReqMailDel>(2604, req =>
            {
                // A mail whose attachments are not taken yet stays.
                var ack = new AckMailDel();
                foreach (PBMailInfo m in m_role.Mails.Where(m => (req.All || req.DelList.Contains(m.Id)) && (m.Status == 3 || (m.Status == 1 && m.MailAttachs.Count == 0))).ToList())
                {
                    m_role.Mails.Remove(m);
                    ack.DelList.Add(m.Id);
                }
                m_send(2608, ack);
            });
            // Teams.
            On<ReqTeamCreate>(2204, req => { lock (s_social) if (m_role.Team == null) { NewTeam(m_role); SendTeam(m_role.Team); } });
            On<ReqTeamList>(2212, req =>
            {
                var ack = new AckTeamList();
                lock (s_social)
                    foreach (Team t in Teams().Where(t => t != m_role.Team && t.Leader.MapId == req.MapId))
                        ack.TeamListInfos.Add(new PBTeamListInfo { PlayerSimpleInfo = Simple(t.Leader, m_role), CurrentMember = t.Members.Count });
                m_send(2213, ack);
            });
            On<ReqTeamInviteList>(2214, req => { lock (s_social) SendInvites(m_role); });
            On<ReqTeamInviteListClear>(2222, req => { lock (s_social) { m_role.TeamInvites.Clear(); SendInvites(m_role); } });
            On<ReqTeamApply>(2225, req => { lock (s_social) TeamApply(FindRole(req.RoleId)); });
            On<ReqTeamApplyDeal>(2201, req => { lock (s_social) TeamApplyDeal(req.RoleId, req.Decision); });
            On<ReqTeamInvite>(2207, req => { lock (s_social) TeamInvite(FindRole(req.RoleId)); });
            On<ReqTeamInviteDeal>(2206, req =>
            {
                lock (s_social)
                {
                    Role leader = FindRole(req.RoleId);
                    m_role.TeamInvites.Remove(req.RoleId);
                    if (req.Decision == 1 && leader?.Team != null && m_role.Team == null) Join(leader.Team, m_role);
                    SendInvites(m_role);
                }
            });
            On<ReqTeamKick>(2210, req =>
            {
                lock (s_social)
                {
                    Team t = m_role.Team;
                    Role kicked = t?.Members.FirstOrDefault(r => r.Id == req.RoleId);
                    if (t != null && t.Leader == m_role && kicked != null && kicked != m_role) Leave(kicked);
                }
            });
            On<ReqTeamLeave>(2211, req => { lock (s_social) if (m_role.Team != null) Leave(m_role); });
            On<ReqTeamDissolve>(2209, req =>
            {
                lock (s_social)
                    if (m_role.Team != null && m_role.Team.Leader == m_role)
                        foreach (Role r in m_role.Team.Members.ToList()) Leave(r);
            });
            On<ReqTeamApplyChangeLeader>(2203, req =>
            {
                lock (s_social)
                {
                    Team t = m_role.Team;
                    Role next = t?.Members.FirstOrDefault(r => r.Id == req.RoleId);
                    if (t == null || t.Leader != m_role || next == null) return;
                    t.Members.Remove(next);
                    t.Members.Insert(0, next);
                    SendTeam(t);
                }
            });
            On<ReqTeamAutoJoin>(2217, req => { lock (s_social) if (m_role.Team?.Leader == m_role) { m_role.Team.AutoJoin = req.AutoJoin; SendTeam(m_role.Team); } });
            On<ReqTeamLevelSet>(2221, req =>
            {
                lock (s_social)
                    if (m_role.Team?.Leader == m_role && req.MinLevel <= req.MaxLevel)
                    {
                        m_role.Team.MinLevel = req.MinLevel;
                        m_role.Team.MaxLevel = req.MaxLevel;
                        SendTeam(m_role.Team);
                    }
            });
            On<ReqTeamFollow>(2216, req => { lock (s_social) if (m_role.Team != null) SendTeam(m_role.Team); });

            m_onEnter.Add(() =>
            {
                lock (s_social)
                {
                    // One of the stand-in's players asks to be the new role's friend; the mails of the config rows arrive.
                    Role asker = Others.FirstOrDefault(o => !m_role.Friends.Contains(o.Id));
                    if (!m_role.MailsGiven && asker != null)
                        m_role.FriendApplies[asker.Id] = new KeyValuePair<string, long>("", Accounts.NowSeconds() * 1000);
                    if (!m_role.MailsGiven)
                        foreach (ConfigMailVO vo in SocialTables.Mails) GiveMail(m_role, vo);
                    m_role.MailsGiven = true;
                    m_send(2413, new AckChangeVerifyState { State = m_role.VerifyState });
                    SendShield();
                    SendApplies(m_role);
                    if (m_role.Team != null) SendTeam(m_role.Team);
                    foreach (int id in m_role.Friends) SendTo(FindRole(id), 2414, new AckFriendOnlineStatus { RoleId = m_role.Id, Online = true });
                    // The stand-in's notice to every role online: a marquee line (AckRunHorse, shown twice) and a system line.
                    string text = m_role.Name + " " + SocialTables.Text(18001);
                    var notice = new AckChat();
                    notice.Chats.Add(new ChatInfo { Id = ++s_nextChat, Channel = 5, SendTime = Accounts.NowSeconds() * 1000, Content = text });
                    foreach (GameSession o in Online.Keys.Where(o => o.m_role != null).Append(this).Distinct())
                    {
                        o.Send(1296, notice);
                        o.Send(188, new AckRunHorse { RunTimes = 2, Weight = 1, Content = text });
                    }
                }
            });
        }

        static IEnumerable<Team> Teams()
        {
            return Accounts.Roles.Values.Concat(Others).Select(r => r.Team).Where(t => t != null).Distinct();
        }

        // ---- Friends ----

        static void SendFriends(Role r)
        {
            var ack = new AckFriendInfoList();
            foreach (int id in r.Friends)
            {
                Role f = FindRole(id);
                if (f != null) ack.FriendInfos.Add(new PBFriendInfo { RoleInfo = Simple(f, r), Status = 3 });
            }
            SendTo(r, 2402, ack);
        }

        static void SendApplies(Role r)
        {
            var ack = new AckFriendApplyList();
            foreach (var kv in r.FriendApplies)
            {
                Role f = FindRole(kv.Key);
                if (f != null)
                    ack.ApplyFriendInfos.Add(new PBApplyFriendInfo { RoleInfo = Simple(f, r), ApplyRoleId = f.Id, MessageId = kv.Value.Key, CreateTimeMillis = kv.Value.Value });
            }
            SendTo(r, 2404, ack);
        }

        static void SendBlack(Role r)
        {
            var ack = new AckFriendBlackList();
            foreach (int id in r.Black)
            {
                Role f = FindRole(id);
                if (f != null) ack.BlackList.Add(Simple(f, r));
            }
            SendTo(r, 2410, ack);
        }

        static void MakeFriends(Role a, Role b)
        {
            a.Friends.Add(b.Id);
            b.Friends.Add(a.Id);
            a.FriendApplies.Remove(b.Id);
            b.FriendApplies.Remove(a.Id);
            SendFriends(b);
            SendApplies(b);
        }

        void FriendOp(ReqFriendOp req)
        {
            Role me = m_role;
            var ack = new AckFriendOp { Code = 0 };
            foreach (PBFriendOp op in req.OperatorList)
            {
                Role other = FindRole(op.RoleId);
                if (other == null || other == me) { ack.Code = 1; continue; }
                switch (req.Type)
                {
                    case 0: // apply: refused to a friend already (with a tip), a blacklisted role or one who takes none
                        if (me.Friends.Contains(other.Id)) Tip(FriendAlreadyTip);
                        if (me.Friends.Contains(other.Id) || other.Black.Contains(me.Id) || other.VerifyState < 0) { ack.Code = 1; break; }
                        if (other.IsOther || other.VerifyState == 0 || me.FriendApplies.ContainsKey(other.Id)) MakeFriends(me, other);
                        else
                        {
                            other.FriendApplies[me.Id] = new KeyValuePair<string, long>(req.ExtraMsg ?? "", Accounts.NowSeconds() * 1000);
                            SendApplies(other);
                        }
                        break;
                    case 1: // accept
                        if (!me.FriendApplies.ContainsKey(other.Id)) { ack.Code = 1; break; }
                        MakeFriends(me, other);
                        break;
                    case 2: // refuse
                        me.FriendApplies.Remove(other.Id);
                        break;
                    case 3: // delete
                        me.Friends.Remove(other.Id);
                        other.Friends.Remove(me.Id);
                        SendFriends(other);
                        break;
                    case 4: // black list: IsBlack 1 (or 0 when blocking from the apply list) adds, 0 from the card removes
                        if (req.IsBlack == 0 && me.Black.Contains(other.Id)) me.Black.Remove(other.Id);
                        else
                        {
                            me.Black.Add(other.Id);
                            me.FriendApplies.Remove(other.Id);
                        }
                        break;
                }
                if (ack.Code == 0) ack.FriendsList.Add(other.Id);
            }
            m_send(2408, ack);
            SendFriends(me);
            SendApplies(me);
            SendBlack(me);
        }

        // ---- Chat ----

        void SendShield()
        {
            var ack = new AckChatNotReceive();
            ack.ChannelList.AddRange(m_role.Shielded);
            m_send(1299, ack);
        }

        /// <summary>
        /// A chat line goes back to the sender and to every role on its channel: the receiver of a private line,
        /// the team, the family, or everyone online; roles who blacklisted the sender or shield the channel are left out.
        /// </summary>
        void Chat(ReqChat req)
        {
            Role me = m_role;
            if (me == null || string.IsNullOrWhiteSpace(req.Content)) return;
            // The world channel costs what the client's confirm names (ConfigAllControlVO.WorldCharCostSton).
            int[] cost = ConfigAllControlVO.WorldCharCostSton;
            if (req.Channel == ChWorld && !ChangeItem(cost[0], -cost[1])) { Tip(TipLacking); return; }
            var info = new ChatInfo
            {
                Id = ++s_nextChat, Channel = req.Channel, Content = req.Content, RecvId = req.RecvId,
                SendTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), RoleInfo = Simple(me, null),
            };
            IEnumerable<Role> to;
            switch (req.Channel)
            {
                case ChFriend:
                    Role friend = FindRole(req.RecvId);
                    if (friend == null || !me.Friends.Contains(friend.Id)) return;
                    to = new[] { me, friend };
                    break;
                case ChTeam:
                    if (me.Team == null) return;
                    to = me.Team.Members;
                    break;
                case ChClan:
                    to = Accounts.Roles.Values.Where(r => SameFamily(r, me));
                    break;
                default:
                    to = Accounts.Roles.Values;
                    break;
            }
            if (!s_history.TryGetValue(req.Channel, out var list)) s_history[req.Channel] = list = new List<ChatInfo>();
            list.Add(info);
            if (list.Count > 50) list.RemoveAt(0);
            var ack = new AckChat();
            ack.Chats.Add(info);
            foreach (Role r in to.Distinct())
                if (r == me || (!r.Black.Contains(me.Id) && !r.Shielded.Contains(req.Channel))) SendTo(r, 1296, ack);
            // A private line to one of the stand-in's players is answered by it.
            if (req.Channel == ChFriend && FindRole(req.RecvId) is Role o && o.IsOther)
            {
                var answer = new AckChat();
                var reply = new ChatInfo { Id = ++s_nextChat, Channel = ChFriend, RecvId = me.Id, SendTime = info.SendTime + 1, RoleInfo = Simple(o, me), Content = req.Content };
                list.Add(reply);
                answer.Chats.Add(reply);
                m_send(1296, answer);
            }
        }

        /// <summary>Whether two roles share a family (SessionFamily.cs).</summary>
        static bool SameFamily(Role a, Role b)
        {
            bool same = false;
            SameFamily(a, b, ref same);
            return same;
        }

        static partial void SameFamily(Role a, Role b, ref bool same);

        // ---- Mail ----

        const int MailPage = 10;

        /// <summary>A mail of one ConfigMail row: its texts by language id, its accessory rows [item id, count].</summary>
        static void GiveMail(Role r, ConfigMailVO vo)
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            var m = new PBMailInfo
            {
                Id = ++s_nextMail, Sender = SocialTables.Text(vo.sendername), Title = SocialTables.Text(vo.title),
                Content = SocialTables.Text(vo.text), Status = 0, UpdateTime = now, ExpireTimeMillis = vo.time * 1000L,
            };
            foreach (List<int> a in vo.accessory)
                if (a.Count >= 2) m.MailAttachs.Add(new PBMailAttach { ModelId = a[0], Num = a[1] });
            r.Mails.Add(m);
        }

        /// <summary>One page of the role's mails, newest first; page 0 (the client's first ask) is page 1.</summary>
        void SendMailPage(int page)
        {
            var mails = m_role.Mails;
            int total = Math.Max(1, (mails.Count + MailPage - 1) / MailPage);
            page = Math.Min(Math.Max(page, 1), total);
            var ack = new AckMail { TotalPage = total, CurPage = page };
            ack.Mails.AddRange(Enumerable.Reverse(mails).Skip((page - 1) * MailPage).Take(MailPage));
            m_send(2602, ack);
        }

        // ---- Teams ----

        static PBTeamMember Member(Role r, Team t)
        {
            return new PBTeamMember
            {
                PlayerSimpleInfo = Simple(r, null), Leader = t.Leader == r, Follow = t.Leader != r, MemberType = 11,
                ConfigId = r.Model, Lv = r.Level, Hp = 100, MaxHp = 100, Mp = 100, MaxMp = 100,
            };
        }

        static void SendTeam(Team t, Role left = null)
        {
            var ack = new AckTeamInfo { TeamId = t.Id, AutoJoin = t.AutoJoin, MinLevel = t.MinLevel, MaxLevel = t.MaxLevel };
            foreach (Role r in t.Members) ack.TeamMembers.Add(Member(r, t));
            foreach (Role r in t.Members) SendTo(r, 2205, ack);
            if (left != null) SendTo(left, 2205, new AckTeamInfo { TeamId = 0 });
            if (t.Members.Count > 0) SendTeamApplies(t);
        }

        static void SendTeamApplies(Team t)
        {
            var ack = new AckTeamApplyList();
            foreach (int id in t.Applies)
                if (FindRole(id) is Role r) ack.ApplyList.Add(Simple(r, t.Leader));
            SendTo(t.Leader, 2202, ack);
        }

        static void SendInvites(Role r)
        {
            var ack = new AckTeamInviteList();
            foreach (int id in r.TeamInvites)
                if (FindRole(id) is Role l && l.Team != null)
                    ack.TeamListInfos.Add(new PBTeamListInfo { PlayerSimpleInfo = Simple(l, r), CurrentMember = l.Team.Members.Count });
            SendTo(r, 2215, ack);
        }

        const int TeamMax = 5;

        static void Join(Team t, Role r)
        {
            if (r.Team != null || t.Members.Count >= TeamMax) return;
            t.Applies.Remove(r.Id);
            t.Members.Add(r);
            r.Team = t;
            r.TeamInvites.Clear();
            SendTeam(t);
        }

        /// <summary>Takes a role out of its team; the next member leads when the leader goes, an empty team ends.</summary>
        static void Leave(Role r)
        {
            Team t = r.Team;
            t.Members.Remove(r);
            r.Team = null;
            if (t.Members.Count == 0) SendTo(r, 2205, new AckTeamInfo { TeamId = 0 });
            else SendTeam(t, r);
        }

        void TeamApply(Role leader)
        {
            Team t = leader?.Team;
            if (t == null || m_role.Team != null || t.Members.Count >= TeamMax) return;
            if (t.Leader.IsOther || t.AutoJoin) { Join(t, m_role); return; }
            if (!t.Applies.Contains(m_role.Id)) t.Applies.Add(m_role.Id);
            SendTo(t.Leader, 2208, new AckTeamTip { TipType = 0, PlayerSimpleInfo = Simple(m_role, t.Leader) });
            SendTeamApplies(t);
        }

        /// <summary>The leader's answer to one application (roleId), or to all (roleId 0 or -1); decision 1 takes them in.</summary>
        void TeamApplyDeal(int roleId, int decision)
        {
            Team t = m_role.Team;
            if (t == null || t.Leader != m_role) return;
            foreach (int id in t.Applies.Where(id => roleId <= 0 || id == roleId).ToList())
            {
                t.Applies.Remove(id);
                if (decision == 1 && FindRole(id) is Role r) Join(t, r);
            }
            SendTeamApplies(t);
        }

        void TeamInvite(Role other)
        {
            if (other == null || other == m_role || other.Team != null) return;
            if (m_role.Team == null) NewTeam(m_role);
            Team t = m_role.Team;
            if (other.IsOther) { Join(t, other); return; }
            if (!other.TeamInvites.Contains(t.Leader.Id)) other.TeamInvites.Add(t.Leader.Id);
            SendTo(other, 2208, new AckTeamTip { TipType = 1, PlayerSimpleInfo = Simple(t.Leader, other) });
            SendInvites(other);
            SendTeam(t);
        }
    }
}
