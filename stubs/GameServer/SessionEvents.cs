// Stands in for the game's server: the dungeons' spirit tower (its tries, damage, rank and rewards) and the arena (season, matching against made-up players, score).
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
    }

    /// <summary>The config rows that the events read (assets/data).</summary>
    public static class EventTables
    {
        /// <summary>The tower's bosses a mode (ConfigElfIntroduce id = mode): level, name, and in model the ConfigEnemy id fought.</summary>
        public static readonly Dictionary<int, ConfigElfIntroduceVO> TowerBosses = ActivityTables.Read<ConfigElfIntroduceVO>("ConfigElfIntroduce", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        /// <summary>The tower's rules a mode (ConfigElfTowerRuler id = mode): turn is the rounds that the boss lasts.</summary>
        public static readonly Dictionary<int, ConfigElfTowerRulerVO> TowerRules = ActivityTables.Read<ConfigElfTowerRulerVO>("ConfigElfTowerRuler", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        /// <summary>The arena's tiers: UpgradeTerm is the score that reaches it.</summary>
        public static readonly Dictionary<int, ConfigRankingVO> ArenaTiers = ActivityTables.Read<ConfigRankingVO>("ConfigRanking", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        /// <summary>Damage tiers (type 1: harm reached, Award given) and rank tiers.</summary>
        public static readonly Dictionary<int, ConfigElfAwardVO> TowerAwards = ActivityTables.Read<ConfigElfAwardVO>("ConfigElfAward", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
    }

    public partial class GameSession
    {
        /// <summary>The tower's tries a day.</summary>
        const int TowerTriesADay = 3;
        /// <summary>The made-up players of the tower's hard mode rank, with their damage (made on first use).</summary>
        static Dictionary<string, int> s_towerRivals;

        /// <summary>The arena's fights a day, the score a win gives (a loss takes half), and the ConfigEnemy id that stands for a rival in the fight.</summary>
        const int ArenaTriesADay = 10, ArenaWinScore = 20, ArenaRivalEnemy = 2102;

        partial void RegisterEvents()
        {
            On<ReqArenaHomePage>(3301, req =>
            {
                m_role.ArenaType = req.ArenaType >= 1 && req.ArenaType <= 3 ? req.ArenaType : 1;
                SendArenaPage(req.Type);
            });
            // Matching (3305): in the season with a fight left today; the rival is a made-up player near the role's score,
            // the fight starts on the battle's stand-in and its result moves the score.
            On<ReqArenaMatch>(3305, req =>
            {
                ArenaNewDay();
                if (ArenaSeasonLeft() <= 0) { m_send(3306, new AckArenaMatch { Code = TipNotOpen }); return; }
                if (m_role.ArenaTries >= ArenaTriesADay) { m_send(3306, new AckArenaMatch { Code = TipNotReached }); return; }
                m_send(3306, new AckArenaMatch { Code = 0 });
                // Match states as the screens read them: 2 matching (the match window opens), 0 found (it closes), 1 cancelled.
                m_send(3309, new AckArenaMatchState { State = 2 });
                int type = m_role.ArenaType, score = m_role.ArenaScore.GetValueOrDefault(type);
                string rival = s_names[s_rnd.Next(s_names.Length)];
                int rivalScore = Math.Max(0, score + s_rnd.Next(-40, 41));
                m_send(3309, new AckArenaMatchState { State = 0 });
                // The fight itself runs on the battle's stand-in; the score follows the stand-in's rule below.
                StartBattle(new[] { ArenaRivalEnemy }, null);
                m_role.ArenaTries++;
                // The stand-in's rule: the higher score wins more often (50% at the same score, 1% a point apart).
                bool win = s_rnd.Next(100) < Math.Clamp(50 + score - rivalScore, 10, 90);
                m_role.ArenaScore[type] = Math.Max(0, score + (win ? ArenaWinScore : -ArenaWinScore / 2));
                m_role.ArenaFights.Insert(0, win ? new KeyValuePair<string, string>(m_role.Name, rival) : new KeyValuePair<string, string>(rival, m_role.Name));
                if (m_role.ArenaFights.Count > 10) m_role.ArenaFights.RemoveAt(10);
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
                m_role.TowerTries++;
                DailyDone(DailyTower);
                // The boss fight runs on the battle's stand-in; the try's damage is settled at once.
                StartBattle(new[] { boss.model }, null);
                TowerResult(mode, TowerDamage(mode));
                SendTowerPage();
            });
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
            foreach (Role r in Accounts.Roles.Values)
                foreach (var f in r.ArenaFights.Take(3)) ack.BattleMsg.Add(new PBBattleMsg { Win = f.Key, Lose = f.Value });
            m_send(3302, ack);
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

        /// <summary>
        /// The damage of a try: the role's attack (the battle stand-in's rule: 15 + 2 str + 2 level) each round that the
        /// mode's boss lasts, each hit 80..120%; the hard boss takes half.
        /// </summary>
        int TowerDamage(int mode)
        {
            int rounds = EventTables.TowerRules.TryGetValue(mode, out var rule) ? Math.Max(1, rule.turn) : 1;
            int atk = 15 + AttrValue(2) * 2 + m_role.Level * 2, hurt = 0;
            for (int i = 0; i < rounds; i++) hurt += atk * s_rnd.Next(80, 121) / 100;
            return mode == 2 ? hurt / 2 : hurt;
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
