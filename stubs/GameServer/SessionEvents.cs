// Stands in for the game's server: the dungeons' spirit tower (its tries, damage, ranks and rewards).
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
    }

    /// <summary>The config rows that the events read (assets/data).</summary>
    public static class EventTables
    {
        /// <summary>The tower's bosses a mode (ConfigElfIntroduce id = mode): level, name, and in model the ConfigEnemy id fought.</summary>
        public static readonly Dictionary<int, ConfigElfIntroduceVO> TowerBosses = ActivityTables.Read<ConfigElfIntroduceVO>("ConfigElfIntroduce", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        /// <summary>The tower's rules a mode (ConfigElfTowerRuler id = mode): turn is the rounds that the boss lasts.</summary>
        public static readonly Dictionary<int, ConfigElfTowerRulerVO> TowerRules = ActivityTables.Read<ConfigElfTowerRulerVO>("ConfigElfTowerRuler", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        /// <summary>Damage tiers (type 1: harm reached, Award given) and rank tiers.</summary>
        public static readonly Dictionary<int, ConfigElfAwardVO> TowerAwards = ActivityTables.Read<ConfigElfAwardVO>("ConfigElfAward", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
    }

    public partial class GameSession
    {
        /// <summary>The tower's tries a day.</summary>
        const int TowerTriesADay = 3;
        /// <summary>The made-up players of the tower's hard mode rank, with their damage.</summary>
        static readonly Dictionary<string, int> s_towerRivals = s_names.Take(5).Select((n, i) => new { n, i })
            .ToDictionary(x => x.n, x => 4000 - x.i * 700 + new Random().Next(200));

        /// <summary>
        /// Starts a fight against these ConfigEnemy ids on the battle's stand-in (SessionBattle.cs), setting started;
        /// without it the tower's damage is settled at once.
        /// </summary>
        partial void StartEventFight(List<int> enemyIds, ref bool started);

        partial void RegisterEvents()
        {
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
                bool started = false;
                StartEventFight(new List<int> { boss.model }, ref started);
                TowerResult(mode, TowerDamage(mode));
                SendTowerPage();
            });
            On<ReqElfTowerRank>(3206, req =>
            {
                var ack = new AckElfTowerRank();
                var ranks = TowerRanks();
                for (int i = 0; i < ranks.Count && i < 10; i++)
                    ack.Ranks.Add(new PBElfTowerRank { Rank = i + 1, Name = ranks[i].Key, Hurt = ranks[i].Value });
                int mine = ranks.FindIndex(kv => kv.Key == m_role.Name);
                ack.MyRank = new PBElfTowerRank { Rank = mine + 1, Name = m_role.Name, Hurt = mine < 0 ? 0 : ranks[mine].Value };
                m_send(3207, ack);
            });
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
