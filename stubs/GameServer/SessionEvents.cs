// Stands in for the game's server: the dungeons' spirit tower (its tries, damage, rank and rewards), the arena (season, matching against made-up players, score)
// and the world bosses (each woken when the one before is beaten, fought at its NPC, the first clear kept for the whole server).
// Also the brave land, the brawl, the quarterly and gold cups (matching made-up rivals), the chief fight's map, donations and flags, and Emirates supremacy's page and camps.
using System;
using System.Collections.Generic;
using System.Linq;
using ILGame;
using ProtoVO;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>The day that TowerTries counts, the tries used, and the best damage a tower mode (1 easy, 2 hard).</summary>
        public DateTime TowerDay;
        public int TowerTries;
        public readonly Dictionary<int, int> TowerBest = new Dictionary<int, int>();
        /// <summary>The arena: score a pvp type (1 1v1, 2 2v2, 3 5v5), the day that ArenaTries counts, the fights' results (winner, loser).</summary>
        public readonly Dictionary<int, int> ArenaScore = new Dictionary<int, int>();
        public DateTime ArenaDay;
        public int ArenaTries, ArenaType = 1;
        public readonly List<KeyValuePair<string, string>> ArenaFights = new List<KeyValuePair<string, string>>();
        /// <summary>The arena's fight rewards (ConfigRankAward ids) taken.</summary>
        public readonly List<int> ArenaRewardsTaken = new List<int>();
        /// <summary>An event's fight going on (a world boss, the brave land, the brawl) and what its end (won or not) gives, settled when the battle is over.</summary>
        public Battle EventBattle;
        public Action<bool> EventEnd;
        /// <summary>The brawl: points, fights, wins, and its reports (rival, won, time ms, points).</summary>
        public int BrawlPoint, BrawlFights, BrawlWins;
        /// <summary>Where the role stood when it entered the brawl's map (map, x, y), for leaving it; null when not on it.</summary>
        public int[] BrawlFrom;
        public readonly List<PBBrawlPKReport> BrawlReports = new List<PBBrawlPKReport>();
        /// <summary>The quarterly event: points, wins in a row (now and best), all wins, and its reports.</summary>
        public int QuarterPoint, QuarterStreak, QuarterBestStreak, QuarterWins;
        public readonly List<PBQuarterReport> QuarterReports = new List<PBQuarterReport>();
        /// <summary>The passes' rows (ConfigWarMakes ids) whose free rewards the role took.</summary>
        public readonly List<int> WarMakesTaken = new List<int>();
        /// <summary>The chief fight: the role's points, and where it stood before it entered the tribes' map.</summary>
        public int ChiefPoint, ChiefBackMap, ChiefBackX, ChiefBackY;
        /// <summary>Emirates supremacy's camp that the role chose (ConfigcampName id), 0 while it keeps the one its id gives; its duels matched (the last one's number).</summary>
        public int Camp, ChiefMatch;
        /// <summary>The chief fight's donations: diamonds given and the points that they gave.</summary>
        public int ChiefDonated, ChiefDonatePoint;
        /// <summary>The chief fight's flags taken, guards (NPCs) beaten, fights with other tribes won and lost, and the time (s) until which a lost fight keeps it from fighting.</summary>
        public int ChiefOccupied, ChiefNpcWins, ChiefPvpWins, ChiefPvpLosses;
        public long ChiefReviveAt;
        /// <summary>The brave land: the day that BraveTries counts and the tries used; the fights won a stage (its ConfigBraveLandView id).</summary>
        public DateTime BraveDay;
        public int BraveTries;
        public readonly Dictionary<int, int> BraveWins = new Dictionary<int, int>();
        /// <summary>The gold cup: signed up (agreed), the format voted for (0 none), points, wins, and its reports;
        /// its answer to the last sign-up asked of it (0 asked, 1 agreed, 2 refused).</summary>
        public bool GoldSignedUp;
        public int GoldVote, GoldPoint, GoldWins, GoldAgree;
        public readonly List<PBGoldCupReport> GoldReports = new List<PBGoldCupReport>();
    }

    /// <summary>The config rows that the events read (assets/data).</summary>
    public static class EventTables
    {
        /// <summary>The tower's bosses a mode (ConfigElfIntroduce id = mode): level, name, and in model the ConfigEnemy id fought.</summary>
        public static readonly Dictionary<int, ConfigElfIntroduceVO> TowerBosses = Platform.Read<ConfigElfIntroduceVO>("ConfigElfIntroduce", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        /// <summary>The arena's tiers: UpgradeTerm is the score that reaches it.</summary>
        /// <summary>The arena's rewards: those with win or participation given for the role's wins and fights (the others by rank and tier, shown).</summary>
        public static readonly Dictionary<int, ConfigRankAwardVO> ArenaRewards = Platform.Read<ConfigRankAwardVO>("ConfigRankAward", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        public static readonly Dictionary<int, ConfigRankingVO> ArenaTiers = Platform.Read<ConfigRankingVO>("ConfigRanking", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        /// <summary>Damage tiers (type 1: harm reached, Award given) and rank tiers.</summary>
        public static readonly Dictionary<int, ConfigElfAwardVO> TowerAwards = Platform.Read<ConfigElfAwardVO>("ConfigElfAward", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        /// <summary>The world bosses: prevBossID the boss whose clear wakes it, npcID the NPC where it is fought (its enemy: the ConfigEnemy ids).</summary>
        /// <summary>The brave land's stages (id from 4: its NPC, tries a day, shown rewards) and their fights (listID: [ConfigEnemy id, weight], oddsReward: [item, count, percent]).</summary>
        public static readonly Dictionary<int, ConfigBraveLandViewVO> BraveLands = Platform.Read<ConfigBraveLandViewVO>("ConfigBraveLandView", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigBraveRealmVO> BraveRealms = Platform.Read<ConfigBraveRealmVO>("ConfigBraveRealm", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        /// <summary>The passes' rows: type 1 the level pass, 6 the melted war's (stage from 1); AwardType 1 free, 2 bought; Award [[item, count, bind]].</summary>
        public static readonly Dictionary<int, ConfigWarMakesVO> WarMakes = Platform.Read<ConfigWarMakesVO>("ConfigWarMakes", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        /// <summary>The tribes' map cells: flagposition 1 a flag, held at first by campId (0 none), npcid its NPC in the map, level its guards' (NPCPersonalIntegral).</summary>
        public static readonly Dictionary<int, ConfigTribeMapVO> TribeCells = Platform.Read<ConfigTribeMapVO>("ConfigTribeMap", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        /// <summary>Emirates supremacy's positions in a camp (id from 1, the chief first): positionnumber the roles that hold one.</summary>
        public static readonly Dictionary<int, ConfigChiefWordVO> ChiefWords = Platform.Read<ConfigChiefWordVO>("ConfigChiefWord", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        /// <summary>Emirates supremacy's camps (ConfigcampName id = the tribe): campmap its map.</summary>
        public static readonly Dictionary<int, ConfigcampNameVO> Camps = Platform.Read<ConfigcampNameVO>("ConfigcampName", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigWorldBossVO> WorldBosses = Platform.Read<ConfigWorldBossVO>("ConfigWorldBoss", (vo, br) => vo.readFromBytes(br), vo => vo.id);
    }

    public partial class GameSession
    {
        /// <summary>The tower's tries a day.</summary>
        const int TowerTriesADay = 3;
        /// <summary>The made-up players of the tower's hard mode rank, with their damage (made on first use).</summary>
        static Dictionary<string, int> s_towerRivals;

        /// <summary>The arena's fights a day, the score a win gives (a loss takes half), and the ConfigEnemy id that stands for a rival in the fight.</summary>
        const int ArenaTriesADay = 10, ArenaWinScore = 20, ArenaRivalEnemy = 2102;

        /// <summary>The world bosses' first clears (ConfigWorldBoss id -> its time and team), kept for the whole server.</summary>
        static readonly Dictionary<int, PBKillBossInfo> s_bossKills = new Dictionary<int, PBKillBossInfo>();
        /// <summary>The daily activities (ConfigActivitiesDaily) of the world bosses, the brawl and the chief fight.</summary>
        const int DailyWorldBoss = 308, DailyBrawl = 312, DailyChief = 313;
        /// <summary>Where a role stands when it enters the tribes' map (x and y).</summary>
        const int ChiefEntry = 20;
        /// <summary>The points of a brawl win, a quarterly win, a loss (both); the rivals that the matching shows, and the seconds before the fight.</summary>
        /// <summary>The brawl's map (ConfigScene), where its herald (ConfigNpc 200312) lets the role leave, and where the role stands on it.</summary>
        const int BrawlMap = 31200, BrawlEntry = 20;
        const int BrawlWinPoint = 10, QuarterWinPoint = 10, BrawlLosePoint = 2, BrawlShown = 3, BrawlCountDown = 3;
        /// <summary>The quarterly wins that move the role on to the next stage.</summary>
        const int QuarterStageWins = 3;

        /// <summary>The gold cup's activity (ActivityType.GoldBattle), whose button shows the role's stage (Extend3); the seconds to agree; its points ranking (RankingType.GlodCup).</summary>
        const int GoldBattleType = 18, GoldAgreeSeconds = 30, GoldRank = 23;
        /// <summary>The tower's ranking (RankingType.Tower) and the brawl's (BrawIPK1V1, the brawl's type 1).</summary>
        const int TowerRank = 4, BrawlRank = 28;
        /// <summary>The gold cup's votes for its four formats (1v1, 2v2, 5v5, 3v3), kept for the whole server.</summary>
        static readonly int[] s_goldVotes = new int[4];
        /// <summary>The vote closes at GoldCupVoteOverTime o'clock of the server's first day (the vote window's time); signing up in its format opens then.</summary>
        static DateTime s_goldVoteEnd = Today().AddHours(ConfigAllControlVO.GoldCupVoteOverTime);
        /// <summary>The tip (ConfigTip) for a sign-up to a team format by a role that leads no team of its size.</summary>
        const int TipGoldTeam = 40701;

        partial void RegisterEvents()
        {
            // The gold cup runs this week (server clock): its button on the main city.
            m_onEnter.Add(() =>
            {
                var act = new AckActivityInfo();
                PBActivityInfo info = WeekActivity(GoldBattleType, GoldBattleType);
                info.Extend3 = GoldStage(m_role).ToString();
                act.Infos.Add(info);
                m_send(3501, act);
            });
            On<ReqGoldCupVoteInfo>(6401, req => SendGoldVotes());
            // A vote (6403): one a role, for a format 1..4.
            On<ReqGoldCupVote>(6403, req =>
            {
                if (GoldVoteResult() != 0) { Tip(TipNotOpen); return; }
                if (m_role.GoldVote != 0 || req.VoteIndex < 1 || req.VoteIndex > 4) { Tip(TipClaimed); return; }
                m_role.GoldVote = req.VoteIndex;
                lock (s_goldVotes) s_goldVotes[req.VoteIndex - 1]++;
                SendGoldVotes();
            });
            On<ReqGoldCupPlayerReport>(4080, req => SendGoldReport());
            // Signing up (4092, VoteType 1 withdraws the team): in the format of the vote (1v1 while it is open) the role, or the team that it leads
            // with as many members as the format, is asked to agree within GoldAgreeSeconds; the made-up players agree at once.
            On<ReqGoldCupSignUp>(4092, req =>
            {
                var members = GoldMembers(m_role);
                if (req.VoteType == 1) { foreach (Role r in members) { r.GoldSignedUp = false; SessionOf(r)?.SendGoldReport(); } return; }
                if (m_role.GoldSignedUp) { Tip(TipClaimed); return; }
                if (members[0] != m_role || members.Count != GoldTeamSize(GoldFormat())) { Tip(TipGoldTeam); return; }
                foreach (Role r in members) r.GoldAgree = r.IsOther ? 1 : 0;
                SendGoldAgree(members, req.VoteType);
            });
            // A member's answer: told to all; once all agreed, they are signed up.
            On<ReqGoldCupSignUpAgree>(4094, req =>
            {
                var members = GoldMembers(m_role);
                m_role.GoldAgree = req.State == 1 ? 1 : 2;
                SendGoldAgree(members, req.VoteType);
                if (members.Any(r => r.GoldAgree != 1)) return;
                foreach (Role r in members) { r.GoldSignedUp = true; SessionOf(r)?.SendGoldReport(); }
            });
            // Entering (4086): only signed up; matched against a made-up player, a win scores as in the quarterly cup.
            On<ReqGoldCupEnter>(4086, req =>
            {
                if (!m_role.GoldSignedUp) { Tip(TipNotOpen); return; }
                SendGoldPoints();
                string rival = Match(4089, () => new AckGoldCupMatchInfo(), (m, st, sec) => { m.Status = st; m.Second = sec; return m.Opponents; });
                EventFight(new[] { ArenaRivalEnemy }, won =>
                {
                    int got = won ? QuarterWinPoint : BrawlLosePoint;
                    m_role.GoldPoint += got;
                    if (won) m_role.GoldWins++;
                    m_role.GoldReports.Insert(0, new PBGoldCupReport { Enemy = rival, IsWin = won, Time = Accounts.NowSeconds() * 1000, Point = got });
                    m_send(4088, new AckGoldCupBattleResult { Win = won, PointReward = got, Point = m_role.GoldPoint });
                    SendGoldPoints();
                    SendGoldReport();
                });
            });
            // The bracket (4082): the signed-up roles and made-up players by points, to 32, then each round reached at the role's stage
            // (GoldStage 5 the sixteen, 6 the eight, 7 the four): the one of a pair with more points goes on (Status 1).
            On<ReqGoldCupTop>(4082, req =>
            {
                var ack = new AckGoldCupTop();
                var field = GoldField().Select(p => p.Item1).Take(32).ToList();
                int stage = GoldStage(m_role);
                var rounds = new[] { ack.TopThirtyTwo, ack.TopSixteen, ack.TopEight, ack.TopFour };
                for (int round = 0, step = 1; round < rounds.Length && stage >= 4 + round; round++, step *= 2)
                    for (int i = 0; i * step < field.Count; i++)
                        rounds[round].Add(new PBGoldCupTop { Index = i + 1, Player = field[i * step], Status = stage > 4 + round && i % 2 == 0 ? 1 : 0 });
                m_send(4083, ack);
            });
            // No cup has ended on the stand-in: no champions yet.
            On<ReqGoldCupChampion>(4084, req => m_send(4085, new AckGoldCupChampion()));
            On<ReqWorldBossPanel>(7101, req => { EventSettle(); SendBossPanel(); });
            // The field monsters of a boss's map group: the stand-in keeps none alive (the detail shows ConfigWorldMonsterLock's).
            On<ReqWorldBossMonsterInfo>(7202, req => m_send(7203, new AckWorldBossMonsterInfo()));
            // Challenging a world boss at its NPC (2113): woken and not yet cleared, else the code's "not open" tip; the fight runs on the battle's stand-in.
            On<ReqNpcBarbaric>(2113, req =>
            {
                var boss = EventTables.WorldBosses.Values.FirstOrDefault(b => b.npcID == req.Id);
                var npc = s_npcs.Value.Find(n => n.id == req.Id);
                if (boss == null || npc == null || BossKilled(boss.id) || !BossAwake(boss)) { Tip(TipNotOpen); return; }
                EventFight(npc.enemy.Split(',').Select(int.Parse), won => { if (won) BossCleared(boss); });
            });
            // The battle's requests may end an event's fight: it is settled after them.
            foreach (int type in new[] { 802, 804, 856 })
            {
                Action<byte[]> battle = m_handlers[type];
                m_handlers[type] = body => { battle(body); EventSettle(); };
            }
            // The brawl (mode 1): open from its daily activity's level; entering matches the role against a made-up player.
            On<ReqBrawlPKInfo>(4151, req => m_send(4152, new AckBrawlPKInfo { Type = 1, Point = m_role.BrawlPoint, Status = BrawlOpen() ? 1 : 0 }));
            On<ReqBrawlPKReport>(4153, req =>
            {
                var ack = new AckBrawlPKReport();
                ack.Infos.AddRange(m_role.BrawlReports);
                m_send(4154, ack);
            });
            On<ReqBrawlPKPointInfo>(4159, req => m_send(4158, new AckBrawlPKPointInfo { Point = m_role.BrawlPoint, WinCount = m_role.BrawlWins, JoinCount = m_role.BrawlFights }));
            On<ReqBrawlPKEnter>(4155, req =>
            {
                if (!BrawlOpen()) { Tip(TipNotOpen); return; }
                // Entering takes the role to the brawl's map first; it matches there.
                if (m_role.BrawlFrom == null)
                {
                    m_role.BrawlFrom = new[] { m_role.MapId, m_role.X, m_role.Y };
                    EnterScene(BrawlMap, BrawlEntry, BrawlEntry);
                }
                string rival = Match(4157, () => new AckBrawlPKMatchInfo(), (m, st, sec) => { m.Status = st; m.Second = sec; return m.Opponents; });
                EventFight(new[] { ArenaRivalEnemy }, won =>
                {
                    int got = won ? BrawlWinPoint : BrawlLosePoint;
                    m_role.BrawlPoint += got;
                    m_role.BrawlFights++;
                    if (won) m_role.BrawlWins++;
                    m_role.BrawlReports.Insert(0, new PBBrawlPKReport { Enemy = rival, IsWin = won, Time = Accounts.NowSeconds() * 1000, Point = got, Type = 1 });
                    DailyDone(DailyBrawl);
                    m_send(4156, new AckBrawlPKBattleResult { Win = won, PointReward = got, Point = m_role.BrawlPoint, Type = 1, WinCount = m_role.BrawlWins });
                });
            });
            // Leaving (the herald's QuitBrawlPKWindow) ends the role's brawl: its wins and points, then back where it entered from.
            On<ReqBrawlPKLeave>(4161, req =>
            {
                int[] from = m_role.BrawlFrom;
                if (from == null) { Tip(ErrCannot); return; }
                m_role.BrawlFrom = null;
                m_send(4164, new AckBrawlPKEnd { WinCount = m_role.BrawlWins, Point = m_role.BrawlPoint });
                EnterScene(from[0], from[1], from[2]);
            });
            // The quarterly event: the role's record and stage (QuarterStage); entering matches it against a made-up player, a win scores more in a row.
            On<ReqQuarterPlayerReport>(3607, req => SendQuarterReport());
            On<ReqQuarterEnter>(3606, req =>
            {
                SendQuarterPoints();
                string rival = Match(3610, () => new AckQuarterMatchInfo(), (m, st, sec) => { m.Status = st; m.Second = sec; return m.Opponents; });
                EventFight(new[] { ArenaRivalEnemy }, won =>
                {
                    m_role.QuarterStreak = won ? m_role.QuarterStreak + 1 : 0;
                    m_role.QuarterBestStreak = Math.Max(m_role.QuarterBestStreak, m_role.QuarterStreak);
                    if (won) m_role.QuarterWins++;
                    int got = won ? QuarterWinPoint : BrawlLosePoint, streak = won ? m_role.QuarterStreak - 1 : 0;
                    m_role.QuarterPoint += got + streak;
                    m_role.QuarterReports.Insert(0, new PBQuarterReport { Enemy = rival, IsWin = won, Time = Accounts.NowSeconds() * 1000, Point = got + streak });
                    m_send(3609, new AckQuarterBattleResult { Win = won, PointReward = got, ContinueWinReward = streak, ContinueWin = m_role.QuarterStreak, Point = m_role.QuarterPoint });
                    SendQuarterPoints();
                    SendQuarterReport();
                });
            });
            // The bracket of the later stages (3602): the roles and made-up players by points, the top eight, then those still in at the role's stage.
            On<ReqQuarterTopEight>(3602, req =>
            {
                var all = QuarterField().Select(p => p.Item1).ToList();
                int stage = QuarterStage(m_role);
                var ack = new AckQuarterTopEight();
                for (int i = 0; i < 8; i++) ack.TopEight.Add(new PBQuarterTop { Index = i + 1, Player = all[i], Status = stage >= 5 && i < 4 ? 1 : 0 });
                for (int i = 0; stage >= 5 && i < 4; i++) ack.TopFour.Add(new PBQuarterTop { Index = i + 1, Player = all[i], Status = stage >= 6 && i < 2 ? 1 : 0 });
                for (int i = 0; stage >= 6 && i < 2; i++) ack.TopTwo.Add(new PBQuarterTop { Index = i + 1, Player = all[i] });
                m_send(3603, ack);
            });
            // The event's points rankings (local 9, cross 16; one server, so the same field): the roles and made-up players by points;
            // the tower's by the hard mode's best damage, as its result ranks the try; the brawl's by points, then its wins (a made-up player's: its points' worth); the gold cup's by points, then its wins and losses.
            Before(600, body =>
            {
                var req = Parse<ReqRank>(body);
                if (req.Type != 9 && req.Type != 16 && req.Type != GoldRank && req.Type != TowerRank && req.Type != BrawlRank) return false;
                var ack = new AckRank { Type = req.Type };
                var field = req.Type == GoldRank ? GoldField() : req.Type == BrawlRank ? Field(Accounts.Roles.Values.Where(r => r.BrawlFights > 0), r => r.BrawlPoint)
                    : req.Type == TowerRank ? TowerRanks().Select(kv => (new PBSimplePlayerInfo { RoleId = Accounts.Roles.Values.FirstOrDefault(r => r.Name == kv.Key)?.Id ?? 0, RoleName = kv.Key }, kv.Value)).ToList()
                    : QuarterField();
                foreach (var (p, point) in field)
                {
                    Role role = Accounts.Roles.Values.FirstOrDefault(r => r.Id == p.RoleId);
                    int wins = req.Type == GoldRank ? role?.GoldWins ?? point / QuarterWinPoint : req.Type != BrawlRank ? 0 : role?.BrawlWins ?? point / BrawlWinPoint;
                    var row = RankRow(p.RoleId, p.RoleName, point, wins, req.Type == GoldRank ? (role?.GoldReports.Count ?? wins) - wins : p.Level);
                    row.Rank = ack.Items.Count + 1;
                    ack.Items.Add(row);
                    if (m_role != null && p.RoleId == m_role.Id) ack.MyRank = row;
                }
                m_send(601, ack);
                return true;
            });
            // The passes of WarMakesWindow (its melted war tab, open with its main-city button, and its level tab): their progress is the role's level; taking a reached free row gives its award.
            m_onEnter.Add(SendWarMakes);
            Before(3502, body =>
            {
                var req = Parse<ReqActivityTakeReward>(body);
                if (!s_passes.ContainsKey(req.ConfigId)) return false;
                WarMakesTake(req.ConfigId, req.Extend1);
                return true;
            });
            // No season has ended on the stand-in: no champions yet.
            On<ReqQuarterChampion>(3604, req => m_send(3605, new AckQuarterChampion()));
            // The chief fight: its page (the role's points and all roles' points; donations and flag fights give points), entering and leaving the tribes' map (ConfigTribeAlltypeVO.TheMapID).
            On<ReqTribeMainUi>(4034, req => m_send(4035, new AckTribeMainUi
            {
                MyPoint = m_role.ChiefPoint, ChiefPoint = Accounts.Roles.Values.Sum(r => r.ChiefPoint), Status = 1, Session = 1,
                MyRank = ChiefRanks().FindIndex(r => r == m_role) + 1,
            }));
            On<ReqTribeEnterMap>(4036, req =>
            {
                if (m_role.MapId == ConfigTribeAlltypeVO.TheMapID) return;
                (m_role.ChiefBackMap, m_role.ChiefBackX, m_role.ChiefBackY) = (m_role.MapId, m_role.X, m_role.Y);
                DailyDone(DailyChief);
                SendChiefMyInfo();
                EnterScene(ConfigTribeAlltypeVO.TheMapID, ChiefEntry, ChiefEntry);
                foreach (var flag in EventTables.TribeCells.Values.Where(c => c.flagposition == 1)) SendChiefFlag(flag);
            });
            On<ReqTribeExit>(4042, req =>
            {
                if (m_role.MapId == ConfigTribeAlltypeVO.TheMapID) EnterScene(m_role.ChiefBackMap, m_role.ChiefBackX, m_role.ChiefBackY);
            });
            On<ReqTribeBuffInfo>(4037, req => SendChiefBuff());
            // Buying a buff (4039) in the tribes' map: told to the tribe's roles there.
            On<ReqTribeBufferBuy>(4039, req =>
            {
                var buff = s_tribeBuffs.GetValueOrDefault(req.BufferId);
                int code = buff == null || m_role.MapId != ConfigTribeAlltypeVO.TheMapID ? TipNotOpen : ChiefBuyBuff(m_role, buff, (item, n) => ChangeItem(item, n));
                if (code != 0) { Tip(code); return; }
                foreach (GameSession s in Online.Keys.Where(s => s.m_role?.MapId == ConfigTribeAlltypeVO.TheMapID && ChiefTribe(s.m_role) == ChiefTribe(m_role))) s.SendChiefBuff();
            });
            // A donation (4040): diamonds the role has become the tribes' material, each donation gives DonationPersonal points.
            On<ReqTribeDonate>(4040, req =>
            {
                if (m_role.MapId != ConfigTribeAlltypeVO.TheMapID || req.Num <= 0 || !ChangeAttr(ConfigDefinitionVO.diamond, -req.Num)) { Tip(TipNotReached); return; }
                m_role.ChiefDonated += req.Num;
                m_role.ChiefDonatePoint += ConfigTribeAlltypeVO.DonationPersonal;
                m_role.ChiefPoint += ConfigTribeAlltypeVO.DonationPersonal;
                SendChiefBuff();
                SendChiefRecord();
                SendChiefRank();
            });
            // A flag's NPC in the tribes' map: its fight event (ConfigNpcEvent FIGHT) fights the flag's guards, NPCs while no tribe holds it,
            // else the holder's guard (a fight with another tribe); the won flag is the role's tribe's.
            Before(2115, body =>
            {
                var req = Parse<ReqNpcEvent>(body);
                var flag = EventTables.TribeCells.Values.FirstOrDefault(c => c.flagposition == 1 && c.npcid == req.Id);
                if (flag == null || m_role.MapId != ConfigTribeAlltypeVO.TheMapID) return false;
                int tribe = ChiefFlagHolder(flag);
                if (tribe == ChiefTribe(m_role)) { ChiefAskGuard(m_role, flag); return true; }
                if (m_role.ChiefReviveAt > Accounts.NowSeconds()) { Tip(TipNotReached); return true; }
                var ev = s_npcEvents.Value.Find(e => e.id == req.EventId);
                var guards = Table("ConfigFightNpc", br => { var v = new ConfigFightNpcVO(); v.readFromBytes(br); return v; }).FirstOrDefault(v => ev != null && v.ID.ToString() == ev.eventValue1);
                if (tribe == 0 && guards == null) return false;
                EventFight(tribe == 0 ? guards.enemyno : new List<int> { ArenaRivalEnemy }, won =>
                {
                    ChiefFlagEnd(m_role, flag, tribe != 0, won);
                    m_send(4043, new AckTribeBattleCool { BattleFail = won ? 0 : ConfigTribeAlltypeVO.Resurrection, BattleSuccess = won ? ConfigTribeAlltypeVO.Protect : 0 });
                    if (won)
                        foreach (GameSession s in Online.Keys.Where(s => s.m_role?.MapId == ConfigTribeAlltypeVO.TheMapID)) s.SendChiefFlag(flag);
                    SendChiefRecord();
                    SendChiefRank();
                });
                return true;
            });
            // The guard's answer (ChiefChangeOccTipsWindow) to a tribe mate's ask for its flag: agreed, the asker guards it; refused, the asker is told.
            On<ReqTribeFlagAgreeReplace>(4028, req =>
            {
                int flagId;
                lock (s_chiefFlags) flagId = s_chiefGuards.FirstOrDefault(g => g.Value == m_role.Id && s_chiefAsks.TryGetValue(g.Key, out int a) && a == req.TargetId).Key;
                if (flagId == 0) return;
                lock (s_chiefFlags) { s_chiefAsks.Remove(flagId); if (req.Agree == 1) s_chiefGuards[flagId] = req.TargetId; }
                GameSession asker = Online.Keys.FirstOrDefault(s => s.m_role?.Id == req.TargetId);
                if (req.Agree != 1) asker?.Tip(TipGuardKept);
                else foreach (GameSession s in Online.Keys.Where(s => s.m_role?.MapId == ConfigTribeAlltypeVO.TheMapID)) s.SendChiefFlag(EventTables.TribeCells[flagId]);
            });
            // Emirates supremacy (from its daily activity): the role's camp is its tribe; the page: its points, its chief fights, the camp's roles,
            // and the camp's positions (ConfigChiefWord, positionnumber each) held by its roles in order of chief points.
            On<ReqChief>(4001, req =>
            {
                SendChiefMyInfo();
                var camp = ChiefRanks().Where(r => ChiefTribe(r) == ChiefTribe(m_role)).ToList();
                var ack = new AckChief
                {
                    ChiefId = ChiefTribe(m_role), LastChief = ChiefTribe(m_role), Status = 1, ChiefMember = camp.Count,
                    Fight = m_role.ChiefPvpWins + m_role.ChiefPvpLosses + m_role.ChiefNpcWins,
                };
                int held = 0;
                foreach (var word in EventTables.ChiefWords.Values.OrderBy(w => w.id))
                {
                    var job = new PBChiefJobInfo { JobId = word.id };
                    foreach (Role r in camp.Skip(held).Take(word.positionnumber))
                    {
                        job.Players.Add(new PBChiefRoleInfo { Role = new PBSimplePlayerInfo { RoleId = r.Id, RoleName = r.Name, Level = r.Level, ServerName = Accounts.ServerName }, Point = r.ChiefPoint });
                        if (r == m_role) ack.LastJob = word.id;
                    }
                    held += word.positionnumber;
                    ack.Infos.Add(job);
                }
                m_send(4000, ack);
            });
            On<ReqChiefRaceScheduleInfo>(4010, req => m_send(4009, new AckChiefRaceScheduleInfo { Session = 1 }));
            // Choosing a camp (4006, 0 a random one, whose first choice gives RandomCampReward): the role's chief points start again from ChiefInitialIntegral.
            On<ReqChiefChoose>(4006, req =>
            {
                int camp = req.ChiefId == 0 ? PickByWeight(EventTables.Camps.Keys.ToList(), k => 1) : req.ChiefId;
                if (!EventTables.Camps.ContainsKey(camp)) { Tip(TipNotOpen); return; }
                var reward = ConfigMiscellaneousVO.RandomCampReward;
                for (int i = 0; req.ChiefId == 0 && m_role.Camp == 0 && i < reward.GetLength(0); i++) ChangeItem(reward[i, 0], reward[i, 1]);
                m_role.Camp = camp;
                m_role.ChiefPoint = ConfigMiscellaneousVO.ChiefInitialIntegral;
                SendChiefMyInfo();
            });
            // Entering the camp's map (ConfigcampName campmap, the camps' arena): the camp's ranking shows its duel panel there.
            On<ReqChiefEnterMap>(4003, req =>
            {
                var camp = EventTables.Camps.GetValueOrDefault(ChiefTribe(m_role));
                if (camp == null || camp.campmap == 0) { Tip(TipNotOpen); return; }
                EnterScene(camp.campmap, ChiefEntry, ChiefEntry);
                SendChiefMyInfo();
                SendCampRank();
            });
            // A duel (4012) in the camp's map: matched against a role of another camp that stands on the map, else a made-up player; fought on the
            // battle's stand-in, it gives VictoryRewardIntegral (won) or FailRewardIntegral chief points and counts the fight.
            On<ReqChiefMatchStart>(4012, req =>
            {
                var camp = EventTables.Camps.GetValueOrDefault(ChiefTribe(m_role));
                if (camp == null || m_role.MapId != camp.campmap) { Tip(TipNotOpen); return; }
                m_send(4014, new AckChiefMatch { Status = 1 });
                Role other = Accounts.Roles.Values.FirstOrDefault(r => r != m_role && r.MapId == m_role.MapId && ChiefTribe(r) != ChiefTribe(m_role));
                var rival = new PBSimplePlayerInfo { RoleId = other?.Id ?? 0, RoleName = other?.Name ?? s_names[s_rnd.Next(s_names.Length)], Level = other?.Level ?? m_role.Level, ServerName = Accounts.ServerName };
                m_send(4014, new AckChiefMatch { Status = 2, Second = BrawlCountDown, Opponents = rival });
                // The fight starts when the match window's count-down has run out (unless the match was cancelled meanwhile).
                int match = ++m_role.ChiefMatch;
                System.Threading.Tasks.Task.Delay(BrawlCountDown * 1000).ContinueWith(_ =>
                {
                    if (m_role.ChiefMatch != match || !Online.ContainsKey(this)) return;
                    EventFight(new[] { ArenaRivalEnemy }, won =>
                    {
                        ChiefDuelEnd(m_role, won);
                        if (other != null) { ChiefDuelEnd(other, !won); SessionOf(other)?.SendCampRank(); }
                        m_send(4014, new AckChiefMatch { Status = 0 });
                        SendChiefMyInfo();
                        SendCampRank();
                    });
                });
            });
            // Cancelling the match (4013) in its count-down: no fight; the match window closes.
            On<ReqChiefMatchCancel>(4013, req =>
            {
                m_role.ChiefMatch++;
                m_send(4014, new AckChiefMatch { Status = 0 });
            });
            On<ReqTribePlayerPointRank>(4049, req => SendChiefRank());
            On<ReqTribePlayerRecord>(4053, req => SendChiefRecord());
            On<ReqBraveRealmPage>(3230, req => SendBravePage());
            On<ReqBraveRealmBattle>(3232, req => BraveFight(req.ConfigId));
            // A team's fight there is voted on: asked by its leader (3234), answered by each member (3236).
            On<ReqBraveRealmVote>(3234, req => BraveVoteStart(req.ConfigId));
            On<ReqBraveRealmChoiceVote>(3236, req => BraveVoteAnswer(req.State));
            On<ReqArenaHomePage>(3301, req =>
            {
                m_role.ArenaType = req.ArenaType >= 1 && req.ArenaType <= 3 ? req.ArenaType : 1;
                SendArenaPage(req.Type);
            });
            // Taking a fight reward (3303): reached (state 1) and not taken; its Award goes to the bag.
            On<ReqArenaGetReward>(3303, req =>
            {
                int state = ArenaRewardState(req.ConfigId);
                if (state != 1) { Tip(state == 2 ? TipClaimed : TipNotReached); return; }
                m_role.ArenaRewardsTaken.Add(req.ConfigId);
                foreach (var a in EventTables.ArenaRewards[req.ConfigId].Award) ChangeItem(a[0], a[1]);
                SendArenaPage(req.Type);
            });
            // Matching (3305): in the season with a fight left today; the rival is a made-up player,
            // the fight starts on the battle's stand-in and its result moves the score.
            On<ReqArenaMatch>(3305, req =>
            {
                ArenaNewDay();
                if (ArenaSeasonLeft() <= 0) { m_send(3306, new AckArenaMatch { Code = TipNotOpen }); return; }
                if (m_role.ArenaTries >= ArenaTriesADay) { m_send(3306, new AckArenaMatch { Code = TipNotReached }); return; }
                m_send(3306, new AckArenaMatch { Code = 0 });
                // Match states as the screens read them: 2 matching (the match window opens), 0 found (it closes), 1 cancelled.
                m_send(3309, new AckArenaMatchState { State = 2 });
                int type = m_role.ArenaType;
                string rival = s_names[s_rnd.Next(s_names.Length)];
                m_send(3309, new AckArenaMatchState { State = 0 });
                // The fight runs on the battle's stand-in; its end moves the score, records the fight and ends the match (state 1: matching again).
                if (!EventFight(new[] { ArenaRivalEnemy }, win =>
                {
                    int score = m_role.ArenaScore.GetValueOrDefault(type);
                    m_role.ArenaScore[type] = Math.Max(0, score + (win ? ArenaWinScore : -ArenaWinScore / 2));
                    m_role.ArenaFights.Insert(0, win ? new KeyValuePair<string, string>(m_role.Name, rival) : new KeyValuePair<string, string>(rival, m_role.Name));
                    if (m_role.ArenaFights.Count > 10) m_role.ArenaFights.RemoveAt(10);
                    m_send(3309, new AckArenaMatchState { State = 1 });
                    SendArenaPage(0);
                })) return;
                m_role.ArenaTries++;
                SendArenaPage(0);
            });
            On<ReqArenaCancelMatch>(3307, req =>
            {
                m_send(3308, new AckArenaCancelMatch { Code = 0 });
                m_send(3309, new AckArenaMatchState { State = 1 });
            });
            On<ReqElfTowerPage>(3201, req => SendTowerPage());
            // Challenge (3203): the role's level at least the code's ElfBattleLevel, a try left today.
            On<ReqElfTowerBattle>(3203, req =>
            {
                int mode = req.Mode == 2 ? 2 : 1;
                TowerNewDay();
                if (m_role.Level < ConfigAllControlVO.ElfBattleLevel) { Tip(TipLevelLow); return; }
                if (m_role.TowerTries >= TowerTriesADay || !EventTables.TowerBosses.TryGetValue(mode, out var boss)) { Tip(TipNotOpen); return; }
                // The boss fight runs on the battle's stand-in (the info window shows its damage, none yet); the try is settled at its end
                // with the damage that the boss took.
                Battle b = null;
                if (!EventFight(new[] { boss.model }, won =>
                {
                    TowerResult(mode, b.Units.Values.Where(u => u.Index >= EnemyIndex).Sum(u => u.MaxHp - u.Hp));
                    SendTowerPage();
                })) return;
                b = m_role.Battle;
                m_role.TowerTries++;
                DailyDone(DailyTower);
                m_send(3204, new AckElfTowerHurt());
                SendTowerPage();
            });
        }

        static bool BossKilled(int id)
        {
            lock (s_bossKills) return s_bossKills.ContainsKey(id);
        }

        /// <summary>A boss wakes when the boss before it is cleared (the first at once).</summary>
        static bool BossAwake(ConfigWorldBossVO boss)
        {
            return boss.prevBossID == 0 || BossKilled(boss.prevBossID);
        }

        PBWorldBossInfo BossInfo(ConfigWorldBossVO boss)
        {
            var info = new PBWorldBossInfo { ConfigId = boss.id, Unlocked = BossAwake(boss), State = BossAwake(boss) ? 1 : 0 };
            lock (s_bossKills)
                if (s_bossKills.TryGetValue(boss.id, out var kill)) { info.Killed = true; info.KillInfo.Add(kill); }
            return info;
        }

        void SendBossPanel()
        {
            var ack = new AckWorldBossPanel();
            foreach (var boss in EventTables.WorldBosses.Values.OrderBy(b => b.id)) ack.BossInfo.Add(BossInfo(boss));
            m_send(7102, ack);
        }

        /// <summary>Starts an event's fight on the battle's stand-in; end: what its end gives (won: no enemy left standing).</summary>
        bool EventFight(IEnumerable<int> enemies, Action<bool> end)
        {
            if (!StartBattle(enemies, null)) return false;
            m_role.EventBattle = m_role.Battle;
            m_role.EventEnd = end;
            return true;
        }

        void EventSettle()
        {
            Battle b = m_role?.EventBattle;
            if (b == null || !b.Over) return;
            m_role.EventBattle = null;
            m_role.EventEnd(!Side(b, false).Any());
        }

        /// <summary>A boss beaten: cleared by the role, the next wakes, and the kill is told to every role online.</summary>
        void BossCleared(ConfigWorldBossVO boss)
        {
            var kill = new PBKillBossInfo { KillTime = (int)Accounts.NowSeconds() };
            kill.Killers.Add(new PBSimplePlayerInfo { RoleId = m_role.Id, RoleName = m_role.Name, Ani = m_role.Model, Level = m_role.Level });
            lock (s_bossKills)
            {
                if (s_bossKills.ContainsKey(boss.id)) return;
                s_bossKills[boss.id] = kill;
            }
            DailyDone(DailyWorldBoss);
            foreach (GameSession s in Online.Keys.Where(s => s.m_role != null))
            {
                s.SendBossPanel();
                s.Send(7103, new AckWorldBossKill { BossInfo = s.BossInfo(boss) });
            }
        }

        /// <summary>
        /// The matching of the brawl and the quarterly event (their match messages, type): matching (status 1) among made-up players
        /// near the role's level, then the rival found (2) with the seconds before the fight; set: fills a message's status and seconds,
        /// gives its opponents. The rival's name.
        /// </summary>
        string Match<T>(int type, Func<T> make, Func<T, int, int, Google.Protobuf.Collections.RepeatedField<PBSimplePlayerInfo>> set) where T : Google.Protobuf.IMessage
        {
            T shown = make();
            var all = set(shown, 1, 0);
            foreach (string n in s_names.OrderBy(_ => s_rnd.Next()).Take(BrawlShown))
                all.Add(new PBSimplePlayerInfo { RoleName = n, ServerName = Accounts.ServerName, Level = Math.Max(1, m_role.Level + s_rnd.Next(-3, 4)) });
            m_send(type, shown);
            T found = make();
            var rival = all[s_rnd.Next(all.Count)];
            set(found, 2, BrawlCountDown).Add(rival);
            m_send(type, found);
            return rival.RoleName;
        }

        void SendGoldVotes()
        {
            var ack = new AckGoldCupVoteInfo { VoteIndex = m_role.GoldVote, VoteResult = GoldVoteResult(), SignUpTime = s_goldVoteEnd.ToString("yyyy-MM-dd HH:mm") };
            lock (s_goldVotes) ack.Votes.AddRange(s_goldVotes);
            m_send(6402, ack);
        }

        /// <summary>The role's cup: its stage (GoldStage); FightStatus 0 once its fights gave it points (its ranking tab shows in stage 3).</summary>
        void SendGoldReport()
        {
            var ack = new AckGoldCupPlayerReport
            {
                Point = m_role.GoldPoint, SignUp = m_role.GoldSignedUp, FightType = GoldStage(m_role), Status = 1, FightStatus = m_role.GoldPoint > 0 ? 0 : 1, Session = 1, PvpType = GoldFormat(),
                SignUpTime = s_goldVoteEnd.ToString("yyyy-MM-dd HH:mm"),
            };
            ack.Infos.AddRange(m_role.GoldReports);
            foreach (Role r in GoldMembers(m_role)) ack.MemberInfos.Add(new PBSimplePlayerInfo { RoleId = r.Id, RoleName = r.Name, Level = r.Level });
            m_send(4081, ack);
        }

        /// <summary>The agreement asked of the members, with each one's answer, told to each of them.</summary>
        static void SendGoldAgree(List<Role> members, int voteType)
        {
            var ack = new AckGoldCupSignUpAgree { Second = GoldAgreeSeconds, PvpType = GoldFormat(), VoteType = voteType };
            foreach (Role r in members)
                ack.Infos.Add(new PBGoldCupSignUpAgreeInfo { State = r.GoldAgree, Player = new PBSimplePlayerInfo { RoleId = r.Id, RoleName = r.Name, Level = r.Level } });
            foreach (Role r in members) SendTo(r, 4093, ack);
        }

        /// <summary>The vote's result once it is closed: the format (1..4) with the most votes, the first on a tie; 0 while it is open.</summary>
        static int GoldVoteResult()
        {
            if (DateTimeOffset.FromUnixTimeSeconds(Accounts.NowSeconds()).UtcDateTime < s_goldVoteEnd) return 0;
            lock (s_goldVotes) return Array.IndexOf(s_goldVotes, s_goldVotes.Max()) + 1;
        }

        /// <summary>The cup's format (PvpType): the vote's result, 1v1 while it is open.</summary>
        static int GoldFormat() => Math.Max(1, GoldVoteResult());

        /// <summary>A format's team size, as the agreement names it (PvpType 3 is 5v5, 4 is 3v3).</summary>
        static int GoldTeamSize(int format) => format == 3 ? 5 : format == 4 ? 3 : format;

        /// <summary>Who signs up with the role: its team (leader first) in a team format, else the role alone.</summary>
        static List<Role> GoldMembers(Role r) => GoldFormat() > 1 ? Side(r) : new List<Role> { r };

        void SendGoldPoints()
        {
            m_send(4087, new AckGoldCupPointInfo { Point = m_role.GoldPoint, AddupWin = m_role.GoldWins });
        }

        /// <summary>The quarterly event's stage (its fight type: 1 points, 2 local ranking, 3 cross ranking, 4 top eight, 5 top four, 6 final), one on every QuarterStageWins wins.</summary>
        static int QuarterStage(Role r)
        {
            return Math.Min(6, 1 + r.QuarterWins / QuarterStageWins);
        }

        /// <summary>The gold cup's stage (its fight type, as the main city's button names it): 1 signing up, 2 the points fights, 3 their ranking,
        /// 4 the round of 32, 5 of 16, 6 the quarter-finals, 7 the semi-finals and final; one on every QuarterStageWins wins.</summary>
        static int GoldStage(Role r)
        {
            return r.GoldSignedUp ? Math.Min(7, 2 + r.GoldWins / QuarterStageWins) : 1;
        }

        /// <summary>An event's field: the roles given, by their points, and the made-up players, best first.</summary>
        static List<(PBSimplePlayerInfo, int)> Field(IEnumerable<Role> roles, Func<Role, int> points)
        {
            return roles.Select(r => (new PBSimplePlayerInfo { RoleId = r.Id, RoleName = r.Name, Level = r.Level, ServerName = Accounts.ServerName }, points(r)))
                .Concat(s_names.Select((n, i) => (new PBSimplePlayerInfo { RoleName = n, ServerName = Accounts.ServerName }, Math.Max(0, 60 - i * 10))))
                .OrderByDescending(p => p.Item2).ToList();
        }

        /// <summary>The role's quarterly record (3601), asked for by the event's window and sent again after each fight.
        /// FightStatus: 0 once the role is in the event's search (its fights gave it points, so the points ranking holds it), 1 before.</summary>
        void SendQuarterReport()
        {
            var ack = new AckQuarterPlayerReport { Point = m_role.QuarterPoint, Status = 1, FightType = QuarterStage(m_role), FightStatus = m_role.QuarterPoint > 0 ? 0 : 1 };
            ack.Infos.AddRange(m_role.QuarterReports);
            m_send(3601, ack);
        }

        /// <summary>The gold cup's field: the signed-up roles and the made-up players, by points.</summary>
        static List<(PBSimplePlayerInfo, int)> GoldField() => Field(Accounts.Roles.Values.Where(r => r.GoldSignedUp), r => r.GoldPoint);

        /// <summary>The quarterly event's field: the roles and the made-up players, by points.</summary>
        static List<(PBSimplePlayerInfo, int)> QuarterField() => Field(Accounts.Roles.Values, r => r.QuarterPoint);

        /// <summary>The passes: activity id (ActivityType WarMakes 7, MeltedWar 38; the config id too) -> ConfigWarMakes type.</summary>
        static readonly Dictionary<int, int> s_passes = new Dictionary<int, int> { { 7, 1 }, { 38, 6 } };

        /// <summary>The role's level that a pass row needs: the level pass's TurnLevel * 140 + Level, the others' third condition value (kind 1: level).</summary>
        static int PassLevel(ConfigWarMakesVO v) => v.type == 1 ? v.TurnLevel * 140 + v.Level : v.condition[0][2];

        void SendWarMakes()
        {
            long start = Accounts.NowSeconds() * 1000;
            var ack = new AckActivityInfo();
            foreach (var pass in s_passes)
                ack.Infos.Add(new PBActivityInfo { ConfigId = pass.Key, ActivityType = pass.Key, StartTime = start, EndTime = start + 30 * 86400000L, Process = m_role.Level,
                    Extend3 = string.Join(",", m_role.WarMakesTaken.Where(id => EventTables.WarMakes[id].type == pass.Value)) });
            m_send(3501, ack);
        }

        /// <summary>Takes a pass's free row (id 0: all those reached): refused when none is left or reached.</summary>
        void WarMakesTake(int pass, int id)
        {
            var rows = EventTables.WarMakes.Values.Where(v => v.type == s_passes[pass] && v.AwardType == 1 && (id == 0 || v.ID == id) && !m_role.WarMakesTaken.Contains(v.ID)).ToList();
            var reached = rows.Where(v => m_role.Level >= PassLevel(v)).ToList();
            if (reached.Count == 0) { Tip(rows.Count == 0 ? TipClaimed : TipNotReached); return; }
            foreach (var v in reached)
            {
                ChangeItem(v.Award[0][0], v.Award[0][1]);
                m_role.WarMakesTaken.Add(v.ID);
            }
            SendWarMakes();
        }

        void SendQuarterPoints()
        {
            m_send(3608, new AckQuarterPointInfo { Point = m_role.QuarterPoint, ContinueWin = m_role.QuarterStreak, AddupWin = m_role.QuarterWins, MaxContinueWin = m_role.QuarterBestStreak });
        }

        /// <summary>The tribes' buffs (tribe -> ConfigTribeBuff indexes -> level bought) and the material that they cost (tribe -> spent), kept for the whole server.</summary>
        static readonly Dictionary<int, Dictionary<int, int>> s_chiefBuffs = new Dictionary<int, Dictionary<int, int>>();
        static readonly Dictionary<int, int> s_chiefSpent = new Dictionary<int, int>();
        /// <summary>The chief fight's buffs: a row a level (ids of one indexes in a row), type 1 bought with the tribe's material, 2 with an item.</summary>
        static readonly Dictionary<int, ConfigTribeBuffVO> s_tribeBuffs = Platform.Read<ConfigTribeBuffVO>("ConfigTribeBuff", (vo, br) => vo.readFromBytes(br), vo => vo.id);

        /// <summary>A tribe's material: its roles' donations less what its buffs cost.</summary>
        static int ChiefMaterial(int tribe)
        {
            lock (s_chiefBuffs) return Accounts.Roles.Values.Where(r => ChiefTribe(r) == tribe).Sum(r => r.ChiefDonated) - s_chiefSpent.GetValueOrDefault(tribe);
        }

        /// <summary>A tribe's level of each buff (ConfigTribeBuff indexes; 0 not bought).</summary>
        static List<KeyValueMap> ChiefBuffLevels(int tribe)
        {
            lock (s_chiefBuffs)
                return s_tribeBuffs.Values.Select(b => b.indexes).Distinct().OrderBy(i => i)
                    .Select(i => new KeyValueMap { AttrKey = i, AttrValue = s_chiefBuffs.GetValueOrDefault(tribe)?.GetValueOrDefault(i) ?? 0 }).ToList();
        }

        /// <summary>
        /// Buys a buff's next level (its ConfigTribeBuff row) for role r's tribe: type 1 costs the tribe's material (currency), type 2 the role's
        /// item (diamonds: [item, count]). The tip refused, else 0.
        /// </summary>
        static int ChiefBuyBuff(Role r, ConfigTribeBuffVO buff, Func<int, int, bool> pay)
        {
            int tribe = ChiefTribe(r);
            lock (s_chiefBuffs)
            {
                var levels = s_chiefBuffs.TryGetValue(tribe, out var l) ? l : s_chiefBuffs[tribe] = new Dictionary<int, int>();
                if (buff.level != levels.GetValueOrDefault(buff.indexes) + 1) return TipClaimed;
                if (buff.type == 1 ? ChiefMaterial(tribe) < buff.currency : !pay(buff.diamonds[0], -buff.diamonds[1])) return TipNotReached;
                if (buff.type == 1) s_chiefSpent[tribe] = s_chiefSpent.GetValueOrDefault(tribe) + buff.currency;
                levels[buff.indexes] = buff.level;
            }
            return 0;
        }

        /// <summary>The role's tribe's material, donations and buffs, then its fight info (its material and the role's points).</summary>
        void SendChiefBuff()
        {
            int tribe = ChiefTribe(m_role), material = ChiefMaterial(tribe);
            var ack = new AckTribeBuffInfo { Material = material, DonateDiamond = Accounts.Roles.Values.Where(r => ChiefTribe(r) == tribe).Sum(r => r.ChiefDonated), MyDonateDiamond = m_role.ChiefDonated };
            ack.BufferLv.AddRange(ChiefBuffLevels(tribe));
            m_send(4038, ack);
            m_send(4025, new AckTribeFightInfo { MyCampMaterial = material, MyPoint = m_role.ChiefPoint });
        }

        void SendChiefRecord()
        {
            m_send(4052, new AckTribePlayerRecord
            {
                Donate = m_role.ChiefDonated, DonateGetPoint = m_role.ChiefDonatePoint, OccupyCount = m_role.ChiefOccupied, NpcWinCount = m_role.ChiefNpcWins,
                PvpWinCount = m_role.ChiefPvpWins, PvpFailCount = m_role.ChiefPvpLosses,
            });
        }

        /// <summary>The role's tribe (camp) and its place in it (a member), taking part.</summary>
        void SendChiefMyInfo()
        {
            m_send(4002, new AckChiefMyInfo { ChiefId = ChiefTribe(m_role), Job = 1, Point = m_role.ChiefPoint, Status = 1 });
        }

        /// <summary>The role's tribe: the camp it chose, else one of two by its id.</summary>
        static int ChiefTribe(Role r) => r.Camp != 0 ? r.Camp : 1 + r.Id % 2;

        /// <summary>A duel's end for role r: its chief points (VictoryRewardIntegral won, FailRewardIntegral lost) and its fights.</summary>
        static void ChiefDuelEnd(Role r, bool won)
        {
            if (won) r.ChiefPvpWins++;
            else r.ChiefPvpLosses++;
            r.ChiefPoint += won ? ConfigMiscellaneousVO.VictoryRewardIntegral : ConfigMiscellaneousVO.FailRewardIntegral;
        }

        /// <summary>The camp's ranking (its type; roles of the camp by chief points, Param1) that shows the duel panel in the camp's map.</summary>
        void SendCampRank()
        {
            var camp = ChiefRanks().Where(r => ChiefTribe(r) == ChiefTribe(m_role)).ToList();
            PBRankInfo Row(Role r) => new PBRankInfo { Rank = camp.IndexOf(r) + 1, Param1 = r.ChiefPoint, Player = new PBRankPlayerInfo { PlayerId = r.Id, NickName = r.Name, ServerName = Accounts.ServerName } };
            var ack = new AckChiefRank { Type = EventTables.Camps[ChiefTribe(m_role)].camptype, MyRank = Row(m_role) };
            ack.Items.AddRange(camp.Select(Row));
            m_send(4008, ack);
        }

        /// <summary>The flags' holders (ConfigTribeMap id -> tribe), kept for the whole server; a flag not taken yet is its row's campId's.</summary>
        static readonly Dictionary<int, int> s_chiefFlags = new Dictionary<int, int>();

        /// <summary>The flags' guards (ConfigTribeMap id -> role id: the role that took it) and the pending asks to take their guard over (-> the asker).</summary>
        static readonly Dictionary<int, int> s_chiefGuards = new Dictionary<int, int>(), s_chiefAsks = new Dictionary<int, int>();
        const int TipGuardKept = 40702;

        /// <summary>A role of the flag's tribe asks to take over its guard: the guard, another role online, is asked (AckTribeFlagAskReplace); else it is the tribe's already.</summary>
        static void ChiefAskGuard(Role asker, ConfigTribeMapVO flag)
        {
            GameSession guard, self = SessionOf(asker);
            lock (s_chiefFlags)
            {
                guard = Online.Keys.FirstOrDefault(s => s.m_role != null && s.m_role != asker && s_chiefGuards.TryGetValue(flag.id, out int g) && s.m_role.Id == g);
                if (guard != null) s_chiefAsks[flag.id] = asker.Id;
            }
            if (guard == null) self?.Tip(TipClaimed);
            else guard.m_send(4027, new AckTribeFlagAskReplace { Target = new PBSimplePlayerInfo { RoleId = asker.Id, RoleName = asker.Name } });
        }

        static int ChiefFlagHolder(ConfigTribeMapVO flag)
        {
            lock (s_chiefFlags) return s_chiefFlags.TryGetValue(flag.id, out int tribe) ? tribe : flag.campId;
        }

        /// <summary>
        /// A flag fight's end for role r (pvp: against another tribe's guard, else its NPC guards): a guard beaten gives NPCPersonalIntegral of
        /// the flag's level, a fight won BattlePersonal, lost takes BattlePersonalLoss and keeps the role out of fights for Resurrection s;
        /// won, the flag is the role's tribe's and gives FlagOccupyIntegral more. The points got.
        /// </summary>
        static int ChiefFlagEnd(Role r, ConfigTribeMapVO flag, bool pvp, bool won)
        {
            int got = 0;
            if (pvp && won) { r.ChiefPvpWins++; got = ConfigTribeAlltypeVO.BattlePersonal; }
            else if (pvp) { r.ChiefPvpLosses++; got = -ConfigTribeAlltypeVO.BattlePersonalLoss; }
            else if (won) { r.ChiefNpcWins++; got = ConfigTribeAlltypeVO.NPCPersonalIntegral.GetValueOrDefault(flag.level); }
            if (won)
            {
                r.ChiefOccupied++;
                got += ConfigTribeAlltypeVO.FlagOccupyIntegral;
                lock (s_chiefFlags) (s_chiefFlags[flag.id], s_chiefGuards[flag.id]) = (ChiefTribe(r), r.Id);
            }
            else r.ChiefReviveAt = Accounts.NowSeconds() + ConfigTribeAlltypeVO.Resurrection;
            r.ChiefPoint += got;
            return got;
        }

        /// <summary>A flag's holder on its NPC's bar (taken whole: its progress full).</summary>
        void SendChiefFlag(ConfigTribeMapVO flag)
        {
            int tribe = ChiefFlagHolder(flag);
            m_send(4024, new AckTribeFlagOccupyInfo { Id = flag.id, NpcId = flag.npcid, Belong = tribe, Process = tribe == 0 ? 0 : 100, Speed = tribe == 0 ? 0 : 100 });
        }

        void SendChiefRank()
        {
            var ranks = ChiefRanks();
            var ack = new AckTribePlayerPointRank { Point = m_role.ChiefPoint, Rank = ranks.IndexOf(m_role) + 1 };
            for (int i = 0; i < ranks.Count; i++) ack.Infos.Add(new PBTribeRankInfo { Rank = i + 1, Point = ranks[i].ChiefPoint, PlayerInfo = new PBSimplePlayerInfo { RoleId = ranks[i].Id, RoleName = ranks[i].Name } });
            m_send(4048, ack);
        }

        /// <summary>The roles by their chief fight points.</summary>
        static List<Role> ChiefRanks()
        {
            return Accounts.Roles.Values.OrderByDescending(r => r.ChiefPoint).ToList();
        }

        /// <summary>The brawl is open to a role of its daily activity's level.</summary>
        bool BrawlOpen()
        {
            return ActivityTables.Daily.TryGetValue(DailyBrawl, out var vo) && m_role.Level >= vo.level;
        }

        void BraveNewDay()
        {
            if (m_role.BraveDay == Today()) return;
            m_role.BraveDay = Today();
            m_role.BraveTries = 0;
        }

        /// <summary>The brave land's page: the tries left today of the first stage's tries a day.</summary>
        void SendBravePage()
        {
            BraveNewDay();
            int day = EventTables.BraveLands.Values.Select(l => l.maxTimeDay).FirstOrDefault();
            m_send(3231, new AckBraveRealmPage { ChallengeTimes = Math.Max(0, day - m_role.BraveTries), DayTotalTimes = day });
        }

        /// <summary>Why a role can't fight brave land stage configId now (the code's tip), 0 when it can: a stage of the tables, from level
        /// BraveRealmLevelopen, a try left today, the stage's cost in the bag.</summary>
        static int BraveCode(Role r, int configId)
        {
            if (!EventTables.BraveLands.TryGetValue(configId, out var land) || !EventTables.BraveRealms.TryGetValue(configId, out var realm)) return TipNotOpen;
            if (r.Level < ConfigAllControlVO.BraveRealmLevelopen) return TipLevelLow;
            if ((r.BraveDay == Today() ? r.BraveTries : 0) >= land.maxTimeDay) return TipNotReached;
            return r.ItemCount(realm.cost[0]) < realm.cost[1] ? ErrMaterials : 0;
        }

        /// <summary>A brave land stage's fight (its code told by 3233), for its cost: its enemies drawn by weight, its rewards by chance on a win.</summary>
        void BraveFight(int configId)
        {
            BraveNewDay();
            int code = BraveCode(m_role, configId);
            m_send(3233, new AckBraveRealmBattle { Code = code });
            if (code != 0) return;
            var realm = EventTables.BraveRealms[configId];
            var enemies = Enumerable.Range(0, s_rnd.Next(1, 4)).Select(_ => PickByWeight(realm.listID, g => g[1])[0]);
            if (!EventFight(enemies.ToList(), won =>
            {
                if (won)
                    foreach (var r in realm.oddsReward)
                        if (s_rnd.Next(100) < r[2]) ChangeItem(r[0], r[1]);
                if (won) m_role.BraveWins[configId] = m_role.BraveWins.GetValueOrDefault(configId) + 1;
            })) return;
            ChangeItem(realm.cost[0], -realm.cost[1]);
            m_role.BraveTries++;
            SendBravePage();
        }

        /// <summary>A team's vote on a brave land stage: each member's answer (0 asked, 1 agreed, 2 refused) and when (s) it closes.</summary>
        class BraveVote
        {
            public int Land;
            public long End;
            public readonly Dictionary<Role, int> States = new Dictionary<Role, int>();
        }

        static readonly Dictionary<Team, BraveVote> s_braveVotes = new Dictionary<Team, BraveVote>();
        const int BraveVoteSeconds = 30, TipBraveLeader = 40721, TipBraveRefused = 40722;

        /// <summary>The leader asks its team: each member that will fight must be able to (else the code's tip, and nothing is asked);
        /// the made-up players agree at once.</summary>
        void BraveVoteStart(int configId)
        {
            lock (s_braveVotes)
            {
                var members = Side(m_role);
                int code = m_role.Team == null || members[0] != m_role ? TipBraveLeader
                    : members.Where(r => !r.IsOther).Select(r => BraveCode(r, configId)).FirstOrDefault(c => c != 0);
                if (code != 0) { m_send(3233, new AckBraveRealmBattle { Code = code }); return; }
                var vote = new BraveVote { Land = configId, End = Accounts.NowSeconds() + BraveVoteSeconds };
                foreach (Role r in members) vote.States[r] = r.IsOther ? 1 : 0;
                s_braveVotes[m_role.Team] = vote;
                BraveVoteTell(m_role.Team, vote);
            }
        }

        /// <summary>A member's answer while its team's vote is open.</summary>
        void BraveVoteAnswer(int state)
        {
            lock (s_braveVotes)
            {
                Team team = m_role.Team;
                if (team == null || !s_braveVotes.TryGetValue(team, out var vote) || vote.End < Accounts.NowSeconds() || !vote.States.ContainsKey(m_role))
                {
                    Tip(TipNotOpen);
                    return;
                }
                vote.States[m_role] = state == 1 ? 1 : 2;
                BraveVoteTell(team, vote);
            }
        }

        /// <summary>Tells the members the answers; a refusal calls the fight off (its tip to each), all agreed start it for each member online.</summary>
        static void BraveVoteTell(Team team, BraveVote vote)
        {
            var ack = new AckBraveRealmVote { ConfigId = vote.Land, LastVoteTime = Math.Max(0, vote.End - Accounts.NowSeconds()) };
            foreach (var kv in vote.States) ack.Infos.Add(new PBBraveRealmVoteInfo { Player = Simple(kv.Key, null), State = kv.Value });
            foreach (Role r in vote.States.Keys) SendTo(r, 3235, ack);
            bool refused = vote.States.Values.Contains(2);
            if (!refused && vote.States.Values.Any(s => s == 0)) return;
            s_braveVotes.Remove(team);
            foreach (Role r in vote.States.Keys)
                if (refused) SendTo(r, 3233, new AckBraveRealmBattle { Code = TipBraveRefused });
                else SessionOf(r)?.BraveFight(vote.Land);
        }

        /// <summary>The season is the week (server clock, from Monday): ms left of it.</summary>
        static long ArenaSeasonLeft()
        {
            DateTime today = Today();
            DateTime end = today.AddDays(7 - ((int)today.DayOfWeek + 6) % 7);
            return (long)(end - DateTimeOffset.FromUnixTimeSeconds(Accounts.NowSeconds()).UtcDateTime).TotalMilliseconds;
        }

        void ArenaNewDay()
        {
            if (m_role.ArenaDay == Today()) return;
            m_role.ArenaDay = Today();
            m_role.ArenaTries = 0;
        }

        /// <summary>The arena's page of the role's pvp type: the season's time left, the tier reached by the score, the fights left and the last fights.</summary>
        void SendArenaPage(int cross)
        {
            ArenaNewDay();
            int type = m_role.ArenaType, score = m_role.ArenaScore.GetValueOrDefault(type);
            var tier = EventTables.ArenaTiers.Values.Where(t => t.UpgradeTerm <= score).OrderByDescending(t => t.UpgradeTerm).FirstOrDefault();
            var ack = new AckArenaHomePage
            {
                RemainTime = ArenaSeasonLeft(), RankConfigId = tier?.ID ?? 0, RemainTimes = ArenaTriesADay - m_role.ArenaTries,
                RankRatio = score, CrossType = cross, Type = type,
            };
            foreach (var f in m_role.ArenaFights) ack.MyBattleMsg.Add(new PBBattleMsg { Win = f.Key, Lose = f.Value });
            foreach (var r in EventTables.ArenaRewards.Values.Where(r => r.CrossRealm == cross && (r.win > 0 || r.participation > 0)))
                ack.RewardInfo.Add(new PBRewardInfo { ConfigId = r.ID, State = ArenaRewardState(r.ID) });
            foreach (Role r in Accounts.Roles.Values)
                foreach (var f in r.ArenaFights.Take(3)) ack.BattleMsg.Add(new PBBattleMsg { Win = f.Key, Lose = f.Value });
            m_send(3302, ack);
        }

        /// <summary>A fight reward's state: 2 taken, 1 the role's fights and wins reached its participation and win, else 0.</summary>
        int ArenaRewardState(int id)
        {
            if (!EventTables.ArenaRewards.TryGetValue(id, out var r) || r.win == 0 && r.participation == 0) return 0;
            if (m_role.ArenaRewardsTaken.Contains(id)) return 2;
            return m_role.ArenaFights.Count >= r.participation && m_role.ArenaFights.Count(f => f.Key == m_role.Name) >= r.win ? 1 : 0;
        }

        /// <summary>A new day gives the tries back.</summary>
        void TowerNewDay()
        {
            if (m_role.TowerDay == Today()) return;
            m_role.TowerDay = Today();
            m_role.TowerTries = 0;
        }

        void SendTowerPage()
        {
            TowerNewDay();
            var ack = new AckElfTowerPage
            {
                ElfId = 2, RulerId = 2, ConfigId = 2, Hurt = m_role.TowerBest.GetValueOrDefault(2),
                SimpleModeElfId = 1, SimpleModeRulerId = 1, SimpleModeConfigId = 1, SimpleModeHurt = m_role.TowerBest.GetValueOrDefault(1),
                ChallengeTimes = TowerTriesADay - m_role.TowerTries, DayTotalTimes = TowerTriesADay,
            };
            m_send(3202, ack);
        }

        /// <summary>The rank of the hard mode: the made-up players and the roles that have tried, by damage.</summary>
        static List<KeyValuePair<string, int>> TowerRanks()
        {
            s_towerRivals ??= s_names.Take(5).Select((n, i) => new { n, i }).ToDictionary(x => x.n, x => 4000 - x.i * 700 + s_rnd.Next(200));
            var all = new Dictionary<string, int>(s_towerRivals);
            foreach (Role r in Accounts.Roles.Values)
                if (r.TowerBest.TryGetValue(2, out int h)) all[r.Name] = h;
            return all.OrderByDescending(kv => kv.Value).ToList();
        }

        /// <summary>The try's damage (AckElfTowerHurt), the reward of the damage tier reached, then the result (AckEvaluation).</summary>
        void TowerResult(int mode, int hurt)
        {
            m_send(3204, new AckElfTowerHurt { Hurt = hurt });
            var tier = EventTables.TowerAwards.Values.Where(a => a.type == 1 && hurt >= a.harm).OrderByDescending(a => a.harm).FirstOrDefault();
            if (tier != null)
                foreach (var r in tier.Award) ChangeItem(r[0], r[1]);
            m_role.TowerBest.TryGetValue(mode, out int best);
            m_role.TowerBest[mode] = Math.Max(best, hurt);
            var ranks = TowerRanks();
            int rank = mode == 2 ? ranks.FindIndex(kv => kv.Key == m_role.Name) + 1 : 0;
            m_send(3205, new AckEvaluation
            {
                ThisHurt = hurt, TopHurt = m_role.TowerBest[mode], ThisRank = rank, BeforeHurt = rank > 1 ? ranks[rank - 2].Value : 0,
            });
        }
    }
}
