// Stands in for the game's server: the day's activities and their points, the daily check-in, the online lottery, digging, the recall, the ancient blessing and gift codes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ILGame;
using ProtoVO;
using static GameServer.Platform;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>The day (server clock) that the daily counts and claims below belong to.</summary>
        public DateTime ActivityDay;
        /// <summary>Daily activity id (ConfigActivitiesDaily) -> times done today.</summary>
        public readonly Dictionary<int, int> DailyCounts = new Dictionary<int, int>();
        /// <summary>Degree reward ids (ConfigActivitiesDegreereward) claimed today.</summary>
        public readonly HashSet<int> DailyBoxes = new HashSet<int>();
        /// <summary>Check-in days done (ConfigSign days), the last check-in's day, the continuous days and the streak rewards claimed.</summary>
        public readonly HashSet<int> SignDays = new HashSet<int>();
        public DateTime LastSign;
        public int ContinuousDay;
        public readonly HashSet<int> StreakClaims = new HashSet<int>();
        /// <summary>The online lottery's slot drawn for today (-1 once taken) and when the role came online.</summary>
        public int LotterySlot = -2;
        public long OnlineSince;
        /// <summary>The day's quiz: its questions (ConfigQuestion ids), the next one's index, the right answers, the reward taken.</summary>
        public readonly List<int> QuizIds = new List<int>();
        public int QuizIndex, QuizRight;
        public bool QuizGift;
        /// <summary>The social rewards (ConfigSocial types) taken, once each.</summary>
        public readonly HashSet<int> SocialRewards = new HashSet<int>();
        /// <summary>The lucky bags (ConfigLuckyBag ids) taken or bought, and the score that the bought ones gave.</summary>
        public readonly HashSet<int> LuckyBags = new HashSet<int>();
        public int LuckyBagScore;
        /// <summary>Lottery prizes won in a draw and not handed over yet ([item, count]).</summary>
        public readonly List<int[]> LotteryPrizes = new List<int[]>();
        /// <summary>A dig item used and its prize not taken yet; the ConfigDailyTaskAward row drawn (0 not yet).</summary>
        public bool Digging;
        public int DigResult;
        /// <summary>What paid payments added up to each day (ConfigPay rmb in cents), and the collectors' rewards (ConfigMechanicalBonus ids) claimed.</summary>
        public readonly Dictionary<DateTime, int> DayPaid = new Dictionary<DateTime, int>();
        public readonly HashSet<int> CollectorClaims = new HashSet<int>();
        /// <summary>When the role was made (server clock, as AckCreatePlayer's RoleCreateTime), the seven-day tasks (ConfigNovice ids) and point rewards (ConfigIntegral ids) claimed.</summary>
        public long Created = Accounts.NowSeconds();
        public readonly HashSet<int> NoviceClaims = new HashSet<int>();
        public readonly HashSet<int> NoviceIntegrals = new HashSet<int>();
        /// <summary>The QiXi mystery boxes opened (the activity's Process) and the milestones (ConfigQixiShopGuarantee ids) claimed.</summary>
        public int QiXiBoxes;
        public readonly HashSet<int> QiXiClaims = new HashSet<int>();
        /// <summary>The QiXi and national day tasks claimed, and each of their exchange goods' number bought.</summary>
        public readonly HashSet<int> QiXiTasksClaimed = new HashSet<int>(), GuoQingTasksClaimed = new HashSet<int>();
        public readonly Dictionary<int, int> QiXiBought = new Dictionary<int, int>(), GuoQingBought = new Dictionary<int, int>();
        /// <summary>In the national day parade (entered, not quit yet), and the balloons released there.</summary>
        public bool InParade;
        public int Balloons;
        /// <summary>The recall: its chest's reward ([item, count, bind] of a ConfigRecall row, empty before the first draw), the one drawn
        /// by a refresh, the refreshes used, the reward taken, the gifts bought, the roles that bound this role's code, the code bound.</summary>
        public int[] RecallChoose = new int[0], RecallCasual = new int[0];
        public int RecallRefreshes, RecallBought, RecallBinds;
        public bool RecallTaken;
        public string RecallBound;
        /// <summary>The gift codes (assets/gift_codes.json) that the role has redeemed.</summary>
        public readonly HashSet<string> GiftCodes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The ancient blessing's draws: the ConfigAncientBlessing row and when.</summary>
        public readonly List<(int id, long time)> Blessings = new List<(int, long)>();
        /// <summary>The national day lottery: its boxes opened (the activity's Process), those of this round (1..10), the milestones claimed.</summary>
        public int GuoQingDraws;
        public readonly List<int> GuoQingOpened = new List<int>();
        public readonly HashSet<int> GuoQingClaims = new HashSet<int>();
        /// <summary>The gem mine: the gems drawn (the activity's Process), the milestones (ConfigStoneGuarantee ids) claimed, the shop's rows (ConfigGemstoneExchange shopIds) bought and how many.</summary>
        public int GemDraws;
        public readonly HashSet<int> GemClaims = new HashSet<int>();
        public readonly Dictionary<int, int> GemBought = new Dictionary<int, int>();
    }

    /// <summary>
    /// A lucky lottery of LuckLotteryWindow (its two tabs: pay 328 and pay 380): a phase a day, drawn at the day's
    /// end (0:00 UTC) among the tickets bought in it, which only a paid payment gives.
    /// </summary>
    public sealed class LuckLottery
    {
        public static readonly LuckLottery Lucky = new LuckLottery(328, ConfigAllControlVO.lotteryOne, ConfigAllControlVO.lotteryTwo, ConfigAllControlVO.lotteryThree);
        public static readonly LuckLottery Pig = new LuckLottery(380, ConfigAllControlVO.lottery2One, ConfigAllControlVO.lottery2Two, ConfigAllControlVO.lottery2Three);
        /// <summary>Buying closes this many seconds before the draw (the client's rule).</summary>
        public const int Closing = 600;
        public readonly int PayId;
        readonly int[][,] m_prizes;
        /// <summary>Phase (days since 1970) -> the tickets bought in it, and the draws made (winners' names a tier).</summary>
        public readonly Dictionary<long, List<(Role role, long time)>> Tickets = new Dictionary<long, List<(Role, long)>>();
        public readonly Dictionary<long, List<List<string>>> Draws = new Dictionary<long, List<List<string>>>();

        LuckLottery(int payId, params int[][,] prizes)
        {
            PayId = payId;
            m_prizes = prizes;
        }

        public static long Phase => Accounts.NowSeconds() / 86400;
        public static long ToDraw => (Phase + 1) * 86400 - Accounts.NowSeconds();

        List<(Role role, long time)> Of(long phase)
        {
            if (!Tickets.TryGetValue(phase, out var list)) Tickets[phase] = list = new List<(Role, long)>();
            return list;
        }

        public void Buy(Role role, long phase)
        {
            lock (this) Of(phase).Add((role, Accounts.NowSeconds()));
        }

        /// <summary>The last phase's draw, made once: tier n has n winners drawn at random among its tickets, each given the tier's prizes.</summary>
        List<List<string>> LastDraw(Random rnd)
        {
            long phase = Phase - 1;
            if (Draws.TryGetValue(phase, out var draw)) return draw;
            var left = Of(phase).Select(t => t.role).OrderBy(r => rnd.Next()).ToList();
            draw = new List<List<string>>();
            for (int tier = 1; tier <= m_prizes.Length; tier++)
            {
                var winners = left.Take(tier).ToList();
                left.RemoveRange(0, winners.Count);
                foreach (Role r in winners)
                    for (int i = 0; i < m_prizes[tier - 1].GetLength(0); i++)
                        lock (r.LotteryPrizes) r.LotteryPrizes.Add(new[] { m_prizes[tier - 1][i, 0], m_prizes[tier - 1][i, 1] });
                draw.Add(winners.Select(r => r.Name).ToList());
            }
            return Draws[phase] = draw;
        }

        /// <summary>The page: phases, seconds to the draw, whether buying is open, the last draw's winners a tier, this phase's buyers.</summary>
        public (int phase, int before, long toDraw, bool canBuy, List<PBLotteryOpenInfo> opens, List<PBLotteryBuyInfo> buys) Page(Random rnd)
        {
            lock (this)
            {
                var opens = LastDraw(rnd).Select((names, i) => { var o = new PBLotteryOpenInfo { Type = i + 1 }; o.Name.AddRange(names); return o; }).ToList();
                var buys = Of(Phase).Select(t => new PBLotteryBuyInfo { Name = t.role.Name, BuyTime = t.time }).ToList();
                return ((int)Phase, (int)Phase - 1, ToDraw, true, opens, buys);
            }
        }
    }

    /// <summary>The config rows that the activities read (assets/data).</summary>
    public static class ActivityTables
    {
        public static readonly Dictionary<int, ConfigActivitiesDailyVO> Daily = Read<ConfigActivitiesDailyVO>("ConfigActivitiesDaily", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigActivitiesDegreerewardVO> Degrees = Read<ConfigActivitiesDegreerewardVO>("ConfigActivitiesDegreereward", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigSignVO> Signs = Read<ConfigSignVO>("ConfigSign", (vo, br) => vo.readFromBytes(br), vo => vo.day);
        public static readonly Dictionary<int, ConfigMoreDayRewardsVO> Streaks = Read<ConfigMoreDayRewardsVO>("ConfigMoreDayRewards", (vo, br) => vo.readFromBytes(br), vo => vo.day);
        public static readonly Dictionary<int, ConfigQuestionVO> Questions = Read<ConfigQuestionVO>("ConfigQuestion", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigLanguageVO> Texts = Read<ConfigLanguageVO>("ConfigLanguage", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigSocialVO> Socials = Read<ConfigSocialVO>("ConfigSocial", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigLuckyBagVO> LuckyBags = Read<ConfigLuckyBagVO>("ConfigLuckyBag", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigDailyTaskAwardVO> DigAwards = Read<ConfigDailyTaskAwardVO>("ConfigDailyTaskAward", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigMechanicalBonusVO> Collectors = Read<ConfigMechanicalBonusVO>("ConfigMechanicalBonus", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigNoviceVO> Novice = Read<ConfigNoviceVO>("ConfigNovice", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigIntegralVO> Integrals = Read<ConfigIntegralVO>("ConfigIntegral", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPreferentialVO> NoviceGifts = Read<ConfigPreferentialVO>("ConfigPreferential", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigQixiDrawVO> QiXiDraws = Read<ConfigQixiDrawVO>("ConfigQixiDraw", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        public static readonly Dictionary<int, ConfigQixiShopGuaranteeVO> QiXiMilestones = Read<ConfigQixiShopGuaranteeVO>("ConfigQixiShopGuarantee", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        public static readonly List<ConfigRecallVO> Recall = Read<ConfigRecallVO>("ConfigRecall", (vo, br) => vo.readFromBytes(br), vo => vo.id).Values.OrderBy(v => v.ChestLevel).ToList();
        public static readonly Dictionary<int, ConfigRecallTaskVO> RecallTasks = Read<ConfigRecallTaskVO>("ConfigRecallTask", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigAncientBlessingVO> Blessings = Read<ConfigAncientBlessingVO>("ConfigAncientBlessing", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigActivityDropsVO> Drops = Read<ConfigActivityDropsVO>("ConfigActivityDrops", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        public static readonly Dictionary<int, ConfigStrikeVO> Strikes = Read<ConfigStrikeVO>("ConfigStrike", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
    }

    public partial class GameSession
    {
        /// <summary>Daily activity ids that the stand-in counts: the check-in, the quiz and the tower.</summary>
        public const int DailySign = 210, DailyQuiz = 201, DailyTower = 205, DailyDragon = 211;
        /// <summary>ActivityType.WelfareOnlineLottery and the config id that the stand-in gives it.</summary>
        const int OnlineLotteryType = 2, OnlineLotteryId = 20001;
        /// <summary>The quiz's questions a day (the client's ActivityModel.MaxQuestion) and the item that each right answer gives.</summary>
        const int QuizLength = 15, QuizRewardItem = 170014;
        /// <summary>ConfigTip ids of the refusals: already claimed, not reached yet, not open, the role's level too low.</summary>
        public const int TipClaimed = 31001, TipNotReached = 31002, TipNotOpen = 31003, TipLevelLow = 31004;

        /// <summary>The lucky bag's activity (ActivityType.LuckBag, the config id that its view asks for; belong 1 of ConfigLuckyBag).</summary>
        const int LuckBagType = 26, LuckBagId = 30;

        /// <summary>The dig item (CommonModel.GetDigTreasureItem) and the slots of DigWindow's wheel.</summary>
        const int DigItem = 2000004, DigSlots = 20;

        partial void RegisterActivity()
        {
            // Using the dig item (308, through the bag's own use): its wheel (2710, the first 20 ConfigDailyTaskAward rows),
            // the spin (2711: a row drawn at random) and the prize (2713: the drawn row's item, once; drawn then if not spun).
            m_handlers.TryGetValue(308, out Action<byte[]> use);
            m_handlers[308] = body =>
            {
                long before = m_role.ItemCount(DigItem);
                use?.Invoke(body);
                if (m_role.ItemCount(DigItem) >= before) return;
                m_role.Digging = true;
                m_role.DigResult = 0;
                var ack = new AckLuckyCashInfo();
                ack.Ids.AddRange(ActivityTables.DigAwards.Keys.OrderBy(id => id).Take(DigSlots));
                m_send(2710, ack);
            };
            On<ReqLuckyCashResult>(2711, req =>
            {
                if (!m_role.Digging) { m_send(2712, new AckLuckyCashResult { Code = TipNotOpen }); return; }
                m_send(2712, new AckLuckyCashResult { Id = DigDraw() });
            });
            On<ReqLuckyCashReward>(2713, req =>
            {
                if (!m_role.Digging) { m_send(2714, new AckLuckyCashReward { Code = TipClaimed }); return; }
                var r = ActivityTables.DigAwards[DigDraw()].itemAward[0];
                m_role.Digging = false;
                m_role.DigResult = 0;
                ChangeItem(r[0], r[1]);
                m_send(2714, new AckLuckyCashReward { Item = new RewardInfo { ConfigId = r[0], Count = r[1], Binding = r[2] } });
            });
            m_onEnter.Add(SendLuckyBagOpen);
            m_onEnter.Add(SendQiXiBox);
            RegisterFestivalTasks();
            RegisterParade();
            RegisterGuoQingLottery();
            RegisterGemDraw();
            RegisterDiscountShops();
            RegisterWorldLottery();
            RegisterJuneLottery();
            RegisterWheels();
            RegisterFullWar();
            RegisterCollection();
            RegisterCarnival();
            RegisterStreaks();
            // The QiXi mystery box (2893): one or ten boxes for their keys (ConfigAllControlVO.ConfigQixiDraw1/10),
            // each a ConfigQixiDraw row drawn by its probability; the prizes a row together (2891).
            On<ReqLoverMysteryBox>(2893, req =>
            {
                int[] cost = req.IsTen ? ConfigAllControlVO.ConfigQixiDraw10 : ConfigAllControlVO.ConfigQixiDraw1;
                if (ActivityTables.QiXiDraws.Count == 0 || m_role.Level < FestivalLevel) { m_send(2891, new AckLoverMysteryBox { Code = TipNotOpen }); return; }
                if (!ChangeItem(cost[0], -cost[1])) { m_send(2891, new AckLoverMysteryBox { Code = ErrMaterials }); return; }
                var won = new SortedDictionary<int, int>();
                for (int i = 0; i < cost[1]; i++)
                {
                    var vo = PickByWeight(ActivityTables.QiXiDraws.Values.ToList(), v => v.probability);
                    won.TryGetValue(vo.ID, out int n);
                    won[vo.ID] = n + vo.randomReward[0][1];
                }
                m_role.QiXiBoxes += cost[1];
                var ack = new AckLoverMysteryBox { IsTen = req.IsTen };
                foreach (var w in won)
                {
                    ChangeItem(ActivityTables.QiXiDraws[w.Key].randomReward[0][0], w.Value);
                    ack.Reward.Add(new KeyValueMap { AttrKey = w.Key, AttrValue = w.Value });
                }
                SendQiXiBox();
                m_send(2891, ack);
            });
            // The novice seven days: open (2784) while the role's day (1 on the day it was made) is within the rows' days,
            // with the newcomers' activity (NewHandOdds) whose button opens LimitActivitiesWindow; the page (2780), a task's
            // reward (2782: reached, of a day come, once) and a point reward (2783: the points of the claimed tasks reached, once).
            m_onEnter.Add(SendNoviceOpen);
            On<ReqNoviceSevenDay>(2780, req => SendNovice());
            On<ReqGetTaskReward>(2782, req =>
            {
                if (!ActivityTables.Novice.TryGetValue(req.TaskConfigId, out var vo)) return;
                if (m_role.NoviceClaims.Contains(vo.id)) { Tip(TipClaimed); return; }
                if (vo.days > NoviceDay() || NoviceValue(vo) < vo.assignment[1]) { Tip(TipNotReached); return; }
                m_role.NoviceClaims.Add(vo.id);
                foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
                SendNovice();
            });
            On<ReqGetIntegralReward>(2783, req =>
            {
                if (!ActivityTables.Integrals.TryGetValue(req.IntegralConfigId, out var vo)) return;
                if (m_role.NoviceIntegrals.Contains(vo.id)) { Tip(TipClaimed); return; }
                if (NoviceIntegral() < vo.points) { Tip(TipNotReached); return; }
                m_role.NoviceIntegrals.Add(vo.id);
                foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
                SendNovice();
            });
            RegisterBeginner();
            RegisterRecall();
            // The ancient blessing (6303): a draw a day once the day's paid payments reach its price, among the rows not drawn yet;
            // its record (6301) lists the role's draws.
            m_onEnter.Add(SendBlessing);
            On<ReqAncientBlessingLottery>(6303, req =>
            {
                int state = BlessingState();
                if (state != 1) { Tip(state == 2 ? TipClaimed : TipNotReached); return; }
                var left = ActivityTables.Blessings.Values.Where(v => m_role.Blessings.All(b => b.id != v.id)).ToList();
                var vo = PickByWeight(left, v => 1);
                m_role.Blessings.Add((vo.id, Accounts.NowSeconds()));
                ChangeItem(vo.reward[0], vo.reward[1]);
                SendBlessing();
                m_send(6304, new AckAncientBlessingLottery { ConfigId = vo.id });
            });
            On<ReqAncientBlessingRecord>(6301, req =>
            {
                var ack = new AckAncientBlessingRecord();
                foreach (var (id, time) in m_role.Blessings)
                {
                    var r = ActivityTables.Blessings[id].reward;
                    ack.Records.Add(new AncientBlessingRecordInfo { Id = id, ItemId = r[0], Count = r[1], Binding = r[2], Time = time * 1000 });
                }
                m_send(6302, ack);
            });
            m_onEnter.Add(SendCollectorsOpen);
            // The collectors (10101): a day counts once that day's paid payments reach the type's signCondition;
            // a day's reward (10103) or grand prize (10105) is claimed once its day is counted.
            On<ReqMechanicalBonusInfo>(10101, req => SendCollectors(false));
            On<ReqMechanicalBonusClaimDay>(10103, req => ClaimCollector(req.ConfigId));
            On<ReqMechanicalBonusClaimExtra>(10105, req => ClaimCollector(req.ConfigId));
            // The lucky bag (2850): the score and the bags taken. Take (2854): a free bag once, the grand prize once
            // the score reaches its condition. Buy (2852): a bag for its price in money, once, adding its premiums to the score.
            On<ReqLuckyBagInfo>(2850, req => SendLuckyBag());
            On<ReqLuckyBagTake>(2854, req =>
            {
                if (!ActivityTables.LuckyBags.TryGetValue(req.ConfigId, out var vo) || vo.type == 2) return;
                if (m_role.LuckyBags.Contains(vo.id)) { Tip(TipClaimed); return; }
                if (m_role.LuckyBagScore < vo.condition) { Tip(TipNotReached); return; }
                m_role.LuckyBags.Add(vo.id);
                foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
                SendLuckyBag();
            });
            On<ReqLuckyBagBuy>(2852, req =>
            {
                if (!ActivityTables.LuckyBags.TryGetValue(req.ConfigId, out var vo) || vo.type != 2) return;
                if (m_role.LuckyBags.Contains(vo.id)) { Tip(TipClaimed); return; }
                if (!ChangeItem(vo.needCurrency[0][0], -vo.needCurrency[0][1])) { Tip(ErrNoMoney); return; }
                m_role.LuckyBags.Add(vo.id);
                m_role.LuckyBagScore += vo.premiums;
                foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
                SendLuckyBag();
            });
            m_onEnter.Add(() =>
            {
                m_role.OnlineSince = Accounts.NowSeconds();
                SendDaily(ActivityTables.Daily.Keys, true);
                SendOnlineLottery();
            });
            // The dragon tide (3802, the day's row 211): its stage by the row's time against the clock, and while it runs a
            // dragon at each ConfigStrike point, the first fighting NPC of the point's map.
            On<ReqDragonInfo>(3802, req =>
            {
                ActivityTables.Texts.TryGetValue(ActivityTables.Daily[DailyDragon].activityTime[0], out var time);
                var (status, second) = DragonTide(time?.Chinese, Accounts.NowSeconds());
                var ack = new AckDragonInfo { Status = status, Second = second };
                if (status == 2)
                    foreach (var s in ActivityTables.Strikes.Values)
                    {
                        var npc = s_npcs.Value.FirstOrDefault(n => n.floorid == s.Map && !string.IsNullOrEmpty(n.enemy));
                        if (npc != null) ack.DragonInfos.Add(new PBDragonInfo { ConfigId = s.ID, NpcId = npc.id, Num = 1 });
                    }
                m_send(3801, ack);
            });
            // Claim a degree reward (2731): reached and not claimed yet, else refused.
            On<ReqActivitiesDailyReward>(2731, req =>
            {
                NewDay();
                if (!ActivityTables.Degrees.TryGetValue(req.BoxId, out var vo)) return;
                if (m_role.DailyBoxes.Contains(vo.id)) { Tip(TipClaimed); return; }
                if (TotalDegree() < vo.degree) { Tip(TipNotReached); return; }
                m_role.DailyBoxes.Add(vo.id);
                foreach (var r in vo.degreereward) ChangeItem(r[0], r[1]);
                var ack = new AckActivitiesDailyInfo();
                ack.RewardedBox.AddRange(m_role.DailyBoxes);
                m_send(2730, ack);
            });
            // The week's schedule (2732): a row a daily activity, its name on each weekday.
            On<ReqActivitiesWeek>(2732, req =>
            {
                var ack = new AckActivitiesWeek();
                foreach (var vo in ActivityTables.Daily.Values.OrderBy(v => v.id))
                {
                    var row = new PBActivitiesWeekRow { Id = vo.id, Time = "00:00-24:00" };
                    for (int d = 0; d < 7; d++) row.Items.Add(new PBActivitiesWeekItem { LangId = vo.text });
                    ack.Datas.Add(row);
                }
                m_send(2733, ack);
            });
            On<ReqSignInfo>(2740, req => SendSign());
            // Check in (2742): once a day, the day's ConfigSign reward.
            On<ReqSign>(2742, req =>
            {
                DateTime today = Today();
                int day = m_role.SignDays.Count + 1;
                if (m_role.LastSign == today || !ActivityTables.Signs.TryGetValue(day, out var vo)) { Tip(TipClaimed); return; }
                m_role.ContinuousDay = m_role.LastSign == today.AddDays(-1) ? m_role.ContinuousDay + 1 : 1;
                m_role.LastSign = today;
                m_role.SignDays.Add(day);
                foreach (var r in vo.award) ChangeItem(r[0], r[1]);
                DailyDone(DailySign);
                SendSign();
            });
            // A streak reward (2743): its days reached and not claimed yet.
            On<ReqContinuousReward>(2743, req =>
            {
                if (!ActivityTables.Streaks.TryGetValue(req.ConfigId, out var vo)) return;
                if (m_role.StreakClaims.Contains(vo.day)) { Tip(TipClaimed); return; }
                if (m_role.ContinuousDay < vo.day) { Tip(TipNotReached); return; }
                m_role.StreakClaims.Add(vo.day);
                foreach (var r in vo.rewards) ChangeItem(r[0], r[1]);
                SendSign();
            });
            // The quiz (2701): the day's questions, drawn from the ConfigQuestion rows, and the progress.
            On<ReqQuestions>(2701, req => SendQuiz());
            // An answer (2703): right when it is the text of the question's answer_1.
            On<ReqAnswer>(2703, req =>
            {
                NewDay();
                Role r = m_role;
                if (r.QuizIndex >= r.QuizIds.Count || r.QuizIds[r.QuizIndex] != req.Id) { Tip(TipNotOpen); return; }
                string right = Text(ActivityTables.Questions[req.Id].answer_1);
                bool ok = req.Answer == right;
                r.QuizIndex++;
                if (ok) r.QuizRight++;
                m_send(2704, new AckAnswer { Result = ok ? 1 : 0, RightAnswer = right });
            });
            // The quiz's reward (2705): once every question is answered, a Vigor Tonic a right answer.
            On<ReqGetAnswerReward>(2705, req =>
            {
                NewDay();
                if (m_role.QuizGift) { Tip(TipClaimed); return; }
                if (m_role.QuizIds.Count == 0 || m_role.QuizIndex < m_role.QuizIds.Count) { Tip(TipNotReached); return; }
                m_role.QuizGift = true;
                if (m_role.QuizRight > 0) ChangeItem(QuizRewardItem, m_role.QuizRight);
                DailyDone(DailyQuiz);
            });
            // The rating's reward (8102, EvaluateWindow): its ConfigSocial row's rewards, once.
            On<ReqGetSocialReward>(8102, req =>
            {
                bool ok = ActivityTables.Socials.TryGetValue(req.Type, out var vo) && m_role.SocialRewards.Add(req.Type);
                if (ok) foreach (var r in vo.rewards) ChangeItem(r[0], r[1]);
                else Tip(TipClaimed);
                m_send(8103, new AckGetSocialReward { Success = ok });
            });
            // Take an activity's reward (3502): the online lottery's drawn slot, once the role has been online long enough.
            // The lucky lotteries' pages (2770, 2773), the check before a ticket's payment (3934, 2777: buying closes before the draw).
            On<ReqLotteryPage>(2770, req =>
            {
                var p = LotteryPage(LuckLottery.Lucky);
                var ack = new AckLotteryPage { ThisPhase = p.phase, BeforePhase = p.before, LastLotteryTime = p.toDraw, IsCanBuy = p.canBuy };
                ack.OpenInfos.AddRange(p.opens);
                ack.BuyInfos.AddRange(p.buys);
                m_send(2771, ack);
            });
            On<ReqPuManWuLiPage>(2773, req =>
            {
                var p = LotteryPage(LuckLottery.Pig);
                var ack = new AckPuManWuLiPage { ThisPhase = p.phase, BeforePhase = p.before, LastLotteryTime = p.toDraw, IsCanBuy = p.canBuy };
                ack.OpenInfos.AddRange(p.opens);
                ack.BuyInfos.AddRange(p.buys);
                m_send(2774, ack);
            });
            On<ReqCheckLotteryBuy>(3934, req => m_send(3935, new AckCheckLotteryBuy { Code = LuckLottery.ToDraw < LuckLottery.Closing ? TipNotOpen : 0 }));
            On<ReqCheckPuManWuLiBuy>(2777, req => m_send(2778, new AckCheckPuManWuLiBuy { Code = LuckLottery.ToDraw < LuckLottery.Closing ? TipNotOpen : 0 }));
            On<ReqActivityTakeReward>(3502, req =>
            {
                // The QiXi box's milestone (Extend1): its boxes opened reached, once.
                if (req.ConfigId == QiXiBoxType)
                {
                    if (!ActivityTables.QiXiMilestones.TryGetValue(req.Extend1, out var m)) return;
                    if (m_role.QiXiClaims.Contains(m.ID)) { Tip(TipClaimed); return; }
                    if (m_role.QiXiBoxes < m.number) { Tip(TipNotReached); return; }
                    m_role.QiXiClaims.Add(m.ID);
                    foreach (var g in m.reward) ChangeItem(g[0], g[1]);
                    SendQiXiBox();
                    return;
                }
                var pool = LotteryPool();
                if (req.ConfigId != OnlineLotteryId || pool == null) return;
                if (m_role.LotterySlot < 0) { Tip(TipClaimed); return; }
                if (Accounts.NowSeconds() - m_role.OnlineSince < LotteryWait(pool)) { Tip(TipNotReached); return; }
                var r = pool.rewardWeight[m_role.LotterySlot];
                ChangeItem(r[0], r[1]);
                m_role.LotterySlot = -1;
                SendOnlineLottery();
            });
        }

        /// <summary>ConfigMechanicalBonus type -> its activity (ActivityType JIBaoCollectors, JiBaoRideCertificateCollectors, TSkillCollectors).</summary>
        static readonly int[] CollectorActivity = { 0, 1002, 1003, 1004 };

        /// <summary>Each collectors type with rows opens for its rows' time (days) from today; Ext4 "1": signing open.</summary>
        void SendCollectorsOpen()
        {
            long start = new DateTimeOffset(Today()).ToUnixTimeMilliseconds();
            var ack = new AckActivityInfo();
            foreach (var g in ActivityTables.Collectors.Values.GroupBy(v => v.type).Where(g => g.Key > 0 && g.Key < CollectorActivity.Length))
                ack.Infos.Add(new PBActivityInfo { ConfigId = CollectorActivity[g.Key], ActivityType = CollectorActivity[g.Key], StartTime = start, EndTime = start + g.Max(v => v.time) * 86400000L, Extend4 = "1" });
            if (ack.Infos.Count > 0) m_send(3501, ack);
        }

        /// <summary>The days counted for a collectors type: days whose paid payments reached its first day row's signCondition.</summary>
        int CollectorDays(int type)
        {
            var first = ActivityTables.Collectors.Values.Where(v => v.type == type && v.rewardType == 1).OrderBy(v => v.day).FirstOrDefault();
            return first == null ? 0 : m_role.DayPaid.Values.Count(cents => cents >= first.signCondition * 100);
        }

        /// <summary>blessing: after a payment, the ancient blessing's activity too (it reads the day's paid payments). Not on the
        /// window's own request: the collectors window asks again on each activity update, so that would never end.</summary>
        void SendCollectors(bool blessing = true)
        {
            if (blessing) SendBlessing();
            m_role.DayPaid.TryGetValue(Today(), out int today);
            var ack = new AckMechanicalBonusInfo { RechargeAmount = today };
            foreach (var g in ActivityTables.Collectors.Values.GroupBy(v => v.type))
            {
                // Days: the day row worked on now (the next one while today is not counted yet), where the view shows today's progress.
                int counted = CollectorDays(g.Key);
                bool todayCounted = g.Any(v => v.rewardType == 1 && v.day == 1 && today >= v.signCondition * 100);
                var info = new PBMechanicalBonusInfo { Type = g.Key, Days = todayCounted ? counted : counted + 1 };
                info.CIds.AddRange(g.Where(v => m_role.CollectorClaims.Contains(v.id)).Select(v => v.id));
                info.ConfigIds.AddRange(g.Where(v => !m_role.CollectorClaims.Contains(v.id) && v.day <= counted).Select(v => v.id));
                ack.BonusInfos.Add(info);
            }
            m_send(10102, ack);
        }

        void ClaimCollector(int id)
        {
            if (!ActivityTables.Collectors.TryGetValue(id, out var vo)) return;
            if (m_role.CollectorClaims.Contains(id)) { Tip(TipClaimed); return; }
            if (CollectorDays(vo.type) < vo.day) { Tip(TipNotReached); return; }
            m_role.CollectorClaims.Add(id);
            foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
            SendCollectors(false);
        }

        /// <summary>The dig's row, drawn once among the wheel's rows.</summary>
        int DigDraw()
        {
            if (m_role.DigResult == 0) m_role.DigResult = PickByWeight(ActivityTables.DigAwards.Keys.OrderBy(id => id).Take(DigSlots).ToList(), id => 1);
            return m_role.DigResult;
        }

        /// <summary>A lottery's page; the prizes that the role won in a draw are handed over first.</summary>
        (int phase, int before, long toDraw, bool canBuy, List<PBLotteryOpenInfo> opens, List<PBLotteryBuyInfo> buys) LotteryPage(LuckLottery lottery)
        {
            var page = lottery.Page(s_rnd);
            lock (m_role.LotteryPrizes)
            {
                foreach (int[] p in m_role.LotteryPrizes) ChangeItem(p[0], p[1]);
                m_role.LotteryPrizes.Clear();
            }
            return page;
        }

        /// <summary>A lottery ticket paid for: the buyer joins the phase, and every role online sees it in the feed.</summary>
        void LotteryBought(LuckLottery lottery)
        {
            lottery.Buy(m_role, LuckLottery.Phase);
            var info = new PBLotteryBuyInfo { Name = m_role.Name, BuyTime = Accounts.NowSeconds() };
            foreach (GameSession s in Online.Keys)
                if (lottery == LuckLottery.Lucky) s.Send(2772, new AckLotteryBuyInfo { BuyInfo = info });
                else s.Send(2776, new AckPuManWuLiBuyInfo { BuyInfo = info });
        }

        /// <summary>The lucky bag opens for the week from today (the server's clock).</summary>
        void SendLuckyBagOpen()
        {
            var ack = new AckActivityInfo();
            ack.Infos.Add(WeekActivity(LuckBagId, LuckBagType));
            m_send(3501, ack);
        }

        /// <summary>ActivityType.QiXiBox, also its config id (the one that its milestone claims name).</summary>
        const int QiXiBoxType = 52;
        /// <summary>The festival (the QiXi box) and the month card giveaway open to roles from this level, as the first recharge's button.</summary>
        public const int FestivalLevel = 10;

        /// <summary>
        /// The QiXi box opens to a role from FestivalLevel, as the lucky bag, for the week from today: the boxes opened (Process),
        /// the milestones claimed (Ext1). Open on entering, its preview pops up.
        /// </summary>
        void SendQiXiBox()
        {
            if (ActivityTables.QiXiDraws.Count == 0 || m_role.Level < FestivalLevel) return;
            var ack = new AckActivityInfo();
            PBActivityInfo info = WeekActivity(QiXiBoxType, QiXiBoxType);
            info.Process = m_role.QiXiBoxes;
            info.Extend1 = string.Join(",", m_role.QiXiClaims.OrderBy(id => id));
            ack.Infos.Add(info);
            m_send(3501, ack);
        }

        /// <summary>ActivityType.QiXiTask, QiXiShop, GuoQingTask and GuoQingShop, also their config ids.</summary>
        const int QiXiTaskType = 50, QiXiShopType = 51, GuoQingTaskType = 55, GuoQingShopType = 56;
        static readonly Dictionary<int, ConfigQixiNoviceVO> s_qixiTasks = Read<ConfigQixiNoviceVO>("ConfigQixiNovice", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        static readonly Dictionary<int, ConfigQixiShopVO> s_qixiGoods = Read<ConfigQixiShopVO>("ConfigQixiShop", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        static readonly Dictionary<int, ConfigNationalDayTaskVO> s_guoQingTasks = Read<ConfigNationalDayTaskVO>("ConfigNationalDayTask", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        static readonly Dictionary<int, ConfigNationalDayShopVO> s_guoQingGoods = Read<ConfigNationalDayShopVO>("ConfigNationalDayShop", (vo, br) => vo.readFromBytes(br), vo => vo.ID);

        /// <summary>A festival task's progress by its kind (assignment[0]): NoviceLevel the role's level, QiXiBoxType the QiXi boxes
        /// opened, GuoQingLotteryType the national day boxes drawn.</summary>
        int FestivalTaskValue(List<int> assignment) => assignment[0] == NoviceLevel ? m_role.Level : assignment[0] == QiXiBoxType ? m_role.QiXiBoxes
            : assignment[0] == GuoQingLotteryType ? m_role.GuoQingDraws : 0;

        /// <summary>The festivals' challenges and exchanges open as the QiXi box: from FestivalLevel, for the week from today, while they have rows.</summary>
        void SendFestivalTasksOpen()
        {
            if (m_role.Level < FestivalLevel) return;
            var ack = new AckActivityInfo();
            foreach (var (type, rows) in new[] { (QiXiTaskType, s_qixiTasks.Count), (QiXiShopType, s_qixiGoods.Count), (GuoQingTaskType, s_guoQingTasks.Count), (GuoQingShopType, s_guoQingGoods.Count) })
                if (rows > 0) ack.Infos.Add(WeekActivity(type, type));
            m_send(3501, ack);
        }

        /// <summary>A draw activity's milestone: refused once taken (TipClaimed) or while the draws fall short of its number
        /// (TipNotReached); else taken once, its reward given and the activity sent again.</summary>
        void Milestone<T>(ISet<T> claimed, T key, int draws, int number, IEnumerable<IList<int>> reward, Action resend)
        {
            if (claimed.Contains(key)) Tip(TipClaimed);
            else if (draws < number) Tip(TipNotReached);
            else
            {
                claimed.Add(key);
                foreach (var r in reward) ChangeItem(r[0], r[1]);
                resend();
            }
        }

        /// <summary>A task's reward: reached, once.</summary>
        void ClaimFestivalTask(int id, List<int> assignment, List<List<int>> reward, HashSet<int> claimed)
        {
            if (assignment == null || m_role.Level < FestivalLevel) Tip(TipNotOpen);
            else if (claimed.Contains(id)) Tip(TipClaimed);
            else if (FestivalTaskValue(assignment) < assignment[1]) Tip(TipNotReached);
            else
            {
                claimed.Add(id);
                foreach (var g in reward) ChangeItem(g[0], g[1]);
            }
        }

        /// <summary>An exchange: the row's cost times the number, within what its limit leaves.</summary>
        void ExchangeFestivalGood(int id, int num, List<int> item, List<int> cost, bool limited, int limitTotal, Dictionary<int, int> bought)
        {
            bought.TryGetValue(id, out int n);
            if (item == null || m_role.Level < FestivalLevel) Tip(TipNotOpen);
            else if (num < 1) Tip(ErrBadCount);
            else if (limited && n + num > limitTotal) Tip(ErrSoldOut);
            else if (!ChangeItem(cost[0], -(long)cost[1] * num)) Tip(ErrMaterials);
            else
            {
                bought[id] = n + num;
                ChangeItem(item[0], (long)item[1] * num);
            }
        }

        /// <summary>What is left of each limited good.</summary>
        static IEnumerable<KeyValueMap> FestivalGoodsLeft(IEnumerable<(int id, int limitType, int limitTotal)> goods, Dictionary<int, int> bought) =>
            goods.Where(g => g.limitType != 0).Select(g => new KeyValueMap { AttrKey = g.id, AttrValue = g.limitTotal - bought.GetValueOrDefault(g.id) });

        void SendQiXiTasks()
        {
            var ack = new AckLoverRiverTask();  // the paid unlock stays unbought (BuyState 0)
            foreach (var vo in s_qixiTasks.Values)
                ack.TaskInfo.Add(new PBLoverRiverTaskInfo { ConfigId = vo.id, Value = FestivalTaskValue(vo.assignment), IsGet = m_role.QiXiTasksClaimed.Contains(vo.id) });
            m_send(2886, ack);
        }

        void SendQiXiGoods()
        {
            var ack = new AckLoverExchangeShopInfo();
            ack.ShopInfo.AddRange(FestivalGoodsLeft(s_qixiGoods.Values.Select(v => (v.ID, v.limitType, v.limitTotal)), m_role.QiXiBought));
            m_send(2889, ack);
        }

        void SendGuoQingTasks()
        {
            var ack = new AckNationalDayTask();
            foreach (var vo in s_guoQingTasks.Values)
                ack.TaskInfo.Add(new PBNationalDayTaskInfo { ConfigId = vo.id, Value = FestivalTaskValue(vo.assignment), IsGet = m_role.GuoQingTasksClaimed.Contains(vo.id) });
            m_send(7002, ack);
        }

        void SendGuoQingGoods()
        {
            var ack = new AckNationalDayShopInfo();
            ack.ShopInfo.AddRange(FestivalGoodsLeft(s_guoQingGoods.Values.Select(v => (v.ID, v.limitType, v.limitTotal)), m_role.GuoQingBought));
            m_send(7012, ack);
        }

        /// <summary>
        /// The QiXi challenge: its list (2885), a task's reward (3502, ConfigId QiXiTaskType, Extend1 the task); its exchange: the goods (2888),
        /// an exchange (2890). The national day's the same: its list (7001), a task's reward (7003), the goods (7011), an exchange (7013).
        /// </summary>
        void RegisterFestivalTasks()
        {
            m_onEnter.Add(SendFestivalTasksOpen);
            On<ReqLoverRiverTask>(2885, req => SendQiXiTasks());
            Before(3502, body =>
            {
                var req = Parse<ReqActivityTakeReward>(body);
                if (req.ConfigId != QiXiTaskType) return false;
                s_qixiTasks.TryGetValue(req.Extend1, out var vo);
                ClaimFestivalTask(req.Extend1, vo?.assignment, vo?.reward, m_role.QiXiTasksClaimed);
                SendQiXiTasks();
                return true;
            });
            On<ReqLoverExchangeShopInfo>(2888, req => SendQiXiGoods());
            On<ReqExchangeLoverShop>(2890, req =>
            {
                s_qixiGoods.TryGetValue(req.ConfigId, out var vo);
                ExchangeFestivalGood(req.ConfigId, req.Num, vo?.itemId[0], vo?.cost[0], vo?.limitType != 0, vo?.limitTotal ?? 0, m_role.QiXiBought);
                SendQiXiGoods();
            });
            On<ReqNationalDayTask>(7001, req => SendGuoQingTasks());
            On<ReqNationalDayGetReward>(7003, req =>
            {
                s_guoQingTasks.TryGetValue(req.ConfigId, out var vo);
                ClaimFestivalTask(req.ConfigId, vo?.assignment, vo?.reward, m_role.GuoQingTasksClaimed);
                SendGuoQingTasks();
            });
            On<ReqNationalDayShopInfo>(7011, req => SendGuoQingGoods());
            On<ReqNationalDayShop>(7013, req =>
            {
                s_guoQingGoods.TryGetValue(req.ConfigId, out var vo);
                ExchangeFestivalGood(req.ConfigId, req.Num, vo?.itemId[0], vo?.cost[0], vo?.limitType != 0, vo?.limitTotal ?? 0, m_role.GuoQingBought);
                SendGuoQingGoods();
            });
        }

        /// <summary>ActivityType.GuoQingReviewTroops, also its config id.</summary>
        const int ParadeType = 58;

        /// <summary>The parade's activity opens as the QiXi box: from FestivalLevel, for the week from today.</summary>
        long ParadeStart() => new DateTimeOffset(Today()).ToUnixTimeMilliseconds();

        /// <summary>
        /// The national day parade (type 58): its times (7064), entering (7042: refused with the code's tip 71277 before
        /// FestivalLevel; the formations' serial numbers, ConfigNationalMilitaryParade's sort), each formation (7062), releasing
        /// a balloon inside it (7048: a ConfigNationalDayConstantVO.ReleaseBalloonsRewards row [weight, count, item] drawn by
        /// weight, given), leaving (7046).
        /// </summary>
        void SendParadeOpen()
        {
            if (m_role.Level < FestivalLevel) return;
            var ack = new AckActivityInfo();
            ack.Infos.Add(WeekActivity(ParadeType, ParadeType));
            m_send(3501, ack);
        }

        /// <summary>The parade's formations (ConfigNationalMilitaryParade) in their order.</summary>
        static readonly Lazy<List<ConfigNationalMilitaryParadeVO>> s_parade = new Lazy<List<ConfigNationalMilitaryParadeVO>>(() =>
            Platform.Rows<ConfigNationalMilitaryParadeVO>("ConfigNationalMilitaryParade", (vo, br) => vo.readFromBytes(br)).OrderBy(vo => vo.sort).ToList());

        /// <summary>The family that leads a manor's war (by its points, then by its bid) and that manor (ConfigHamlet id); none before a sign-up.</summary>
        static (Family family, int hamlet) GloryFamily()
        {
            return Families.SelectMany(x => x.Bids.Select(b => (family: x, hamlet: b.Key, points: x.WarPoints.TryGetValue(b.Key, out int p) ? p : 0, bid: b.Value)))
                .OrderByDescending(w => w.points).ThenByDescending(w => w.bid).Select(w => (w.family, w.hamlet)).FirstOrDefault();
        }

        /// <summary>The formations that march now: the family's only once a family has signed up for a manor's war.</summary>
        static List<ConfigNationalMilitaryParadeVO> ParadeRows()
        {
            return s_parade.Value.Where(vo => vo.moduleType != 1 || GloryFamily().family != null).ToList();
        }

        /// <summary>
        /// A formation of the parade by its row's type: 0 the row's monsters (ConfigNationalMilitaryParadeKu); 1 the family that
        /// leads a manor's war, its leader in front of its members (the row marches only once there is one);
        /// else the roles from FestivalLevel, highest level first, each with its fighting pet (ten at most).
        /// </summary>
        static PBNationalParadeFormationMessage Formation(int moduleType)
        {
            var f = new PBNationalParadeFormationMessage { ModuleType = moduleType };
            if (moduleType == 1)
            {
                var best = GloryFamily();
                var info = new PBFamilyInfo { SimpleInfo = FamilySimple(best.family) };
                foreach (Role m in best.family.Members.Where(m => m.FamilyPost != PostLeader)) info.Members.Add(new PBFamilyMember { FamilyMemberId = m.Id, Position = m.FamilyPost, PlayerInfo = Simple(m, null) });
                f.FamilyMessage = new PBNationalFamilyMessage { ServerName = Accounts.ServerName, BattleMode = s_hamlets.Find(h => h.id == best.hamlet)?.pvpType ?? 0 };
                f.FamilyMessage.FamilyInfo.Add(info);
            }
            else if (moduleType != 0)
                foreach (Role r in Accounts.Roles.Values.Where(r => r.Level >= FestivalLevel).OrderByDescending(r => r.Level).Take(10))
                {
                    var one = new PBNationalParadeFormationPetMessage { PlayerInfo = Simple(r, null) };
                    RolePet pet = r.Pets.FirstOrDefault(p => p.Id == r.FightPetId);
                    if (pet != null) one.FightPetInfo = ToPB(pet);
                    f.PetMessage.Add(one);
                }
            return f;
        }

        void RegisterParade()
        {
            m_onEnter.Add(SendParadeOpen);
            On<ReqNationalParade>(7063, req =>
            {
                m_send(7064, new AckNationalParade
                {
                    Replay = m_role.Balloons > 0, OpenTime = ParadeStart(), StartTime = ParadeStart(), EndTime = ParadeStart() + 7 * 86400000L,
                });
                if (!m_role.InParade) return;
                // The parade's window asks once open: its onlookers (7044), the roles in the parade; the others there get this one.
                var there = Online.Keys.Select(x => x.m_role).Where(r => r != null && r.InParade).ToList();
                var all = new AckNationalRobot();
                all.PlayerInfo.AddRange(there.Select(r => Simple(r, null)));
                m_send(7044, all);
                var me = new AckNationalRobot();
                me.PlayerInfo.Add(Simple(m_role, null));
                foreach (Role r in there.Where(r => r != m_role)) SendTo(r, 7044, me);
            });
            On<ReqEnterParade>(7041, req =>
            {
                if (m_role.Level < FestivalLevel) { m_send(7042, new AckEnterParade { Code = TipNotOpen }); return; }
                m_role.InParade = true;
                var ack = new AckEnterParade { Replay = m_role.Balloons > 0 ? 1 : 0, StartTime = DateTimeOffset.Now.ToUnixTimeMilliseconds() };
                ack.SerialNumberList.AddRange(ParadeRows().Select(vo => vo.sort));
                m_send(7042, ack);
            });
            On<ReqParadeInfo>(7061, req =>
            {
                ConfigNationalMilitaryParadeVO vo = ParadeRows().Find(x => x.sort == req.SerialNumber);
                if (!m_role.InParade || vo == null) { Tip(TipNotOpen); return; }
                m_send(7062, new AckParadeInfo { SerialNumber = vo.sort, ParadeConfigId = vo.id, FormationInfo = Formation(vo.moduleType) });
            });
            On<ReqReleaseBalloons>(7047, req =>
            {
                if (!m_role.InParade) { Tip(TipNotOpen); return; }
                var rows = ConfigNationalDayConstantVO.ReleaseBalloonsRewards;
                var r = PickByWeight(Enumerable.Range(0, rows.GetLength(0)).ToList(), i => rows[i, 0]);
                m_role.Balloons++;
                ChangeItem(rows[r, 2], rows[r, 1]);
                var ack = new AckReleaseBalloons();
                ack.ConfigId.Add(rows[r, 2]);
                m_send(7048, ack);
            });
            On<ReqQuitParade>(7045, req =>
            {
                m_role.InParade = false;
                m_send(7046, new AckQuitParade());
            });
        }

        /// <summary>ActivityType.GuoQingLottery, also its config id: the national day lottery, whose horse button opens the ma nian compound.</summary>
        const int GuoQingLotteryType = 57;

        /// <summary>The ma nian compound's rows (ConfigNationalDaySynthesis): four pets by slot ([enemy base, 0 any of
        /// ConfigNationalDayConstantVO.BaseHorse; least fight power]), the items ([id, count]) and the blueprint (picture,
        /// an item) it takes, the pool ([enemy base, weight]) of the pet it gives.</summary>
        static readonly Dictionary<int, ConfigNationalDaySynthesisVO> s_synthesis = Read<ConfigNationalDaySynthesisVO>("ConfigNationalDaySynthesis", (vo, br) => vo.readFromBytes(br), vo => vo.id);

        /// <summary>The lottery's milestones (ConfigNationalDayTimeBoxReward) and boxes (ConfigNationalDayItemList: a reward and its weight).</summary>
        static readonly Dictionary<int, ConfigNationalDayTimeBoxRewardVO> s_guoQingMilestones = Read<ConfigNationalDayTimeBoxRewardVO>("ConfigNationalDayTimeBoxReward", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        static readonly Dictionary<int, ConfigNationalDayItemListVO> s_guoQingBoxes = Read<ConfigNationalDayItemListVO>("ConfigNationalDayItemList", (vo, br) => vo.readFromBytes(br), vo => vo.id);

        /// <summary>The lottery opens as the other festival activities: from FestivalLevel, for the week from today, while the compound has rows:
        /// the boxes opened (Process), the milestones claimed (Ext1), the boxes of this round (Ext4).</summary>
        void SendGuoQingLotteryOpen()
        {
            if (m_role.Level < FestivalLevel || s_synthesis.Count == 0) return;
            var ack = new AckActivityInfo();
            PBActivityInfo info = WeekActivity(GuoQingLotteryType, GuoQingLotteryType);
            info.Process = m_role.GuoQingDraws;
            info.Extend1 = string.Join(",", m_role.GuoQingClaims.OrderBy(id => id));
            info.Extend4 = string.Join(",", m_role.GuoQingOpened);
            ack.Infos.Add(info);
            m_send(3501, ack);
        }

        /// <summary>
        /// The lottery's boxes and milestones, and the compound (7031 -> 7032): the role's four pets, each of its slot's kind and power, its items and blueprint
        /// are taken and a pet drawn by weight from the row's pool is given; a pet that doesn't fit is refused with
        /// TipNoSuch (the fighting one with TipReleaseFighting), lacking items with ErrMaterials, and nothing is taken.
        /// </summary>
        void RegisterGuoQingLottery()
        {
            m_onEnter.Add(SendGuoQingLotteryOpen);
            // Opening boxes (7023 -> 7024): a key (ConfigNationalDayConstantVO.BoxesCost1) each, up to the round's 10, each box
            // one of the round's left drawn at random with a ConfigNationalDayItemList row by weight, whose reward is given.
            On<ReqNationalDayLottery>(7023, req =>
            {
                var ack = new AckNationalDayLottery();
                int times = Math.Min(req.Times, ConfigNationalDayConstantVO.NationalDayBoxesCount - m_role.GuoQingOpened.Count);
                if (m_role.Level < FestivalLevel || s_guoQingBoxes.Count == 0) ack.Code = TipNotOpen;
                else if (times < 1 || !ChangeItem(ConfigNationalDayConstantVO.BoxesCost1[0], -(long)ConfigNationalDayConstantVO.BoxesCost1[1] * times)) ack.Code = ErrMaterials;
                for (int i = 0; i < times && ack.Code == 0; i++)
                {
                    var box = PickByWeight(s_guoQingBoxes.Values.ToList(), v => v.weight);
                    int index = PickByWeight(Enumerable.Range(1, ConfigNationalDayConstantVO.NationalDayBoxesCount).Except(m_role.GuoQingOpened).ToList(), n => 1);
                    ChangeItem(box.randomReward[0][0], box.randomReward[0][1]);
                    m_role.GuoQingOpened.Add(index);
                    m_role.GuoQingDraws++;
                    ack.ConfigIdList.Add(box.id);
                    ack.IndexList.Add(index);
                }
                if (m_role.GuoQingOpened.Count >= ConfigNationalDayConstantVO.NationalDayBoxesCount) m_role.GuoQingOpened.Clear();
                m_send(7024, ack);
                if (ack.Code == 0) SendGuoQingLotteryOpen();
            });
            // A milestone (ConfigNationalDayTimeBoxReward, its number of boxes opened), once.
            Before(3502, body =>
            {
                var req = Parse<ReqActivityTakeReward>(body);
                if (req.ConfigId != GuoQingLotteryType) return false;
                if (!s_guoQingMilestones.TryGetValue(req.Extend1, out var m)) return true;
                Milestone(m_role.GuoQingClaims, m.ID, m_role.GuoQingDraws, m.number, m.reward, () => SendGuoQingLotteryOpen());
                return true;
            });
            On<ReqNationalDayCompound>(7031, req =>
            {
                var ack = new AckNationalDayCompound { ConfigId = req.ConfigId };
                var pets = req.PetIdList.Select(PetOf).ToList();
                var cost = new List<List<int>>();
                if (s_synthesis.TryGetValue(req.ConfigId, out var vo)) cost.AddRange(vo.costItem.Append(new List<int> { vo.picture, 1 }));
                bool Fits(int i) => pets[i] != null && pets.IndexOf(pets[i]) == i
                    && (vo.costPet[i][0] == 0 ? ConfigNationalDayConstantVO.BaseHorse.Contains(pets[i].ConfigId) : vo.costPet[i][0] == pets[i].ConfigId)
                    && Power(pets[i]) >= vo.costPet[i][1];
                if (vo == null || m_role.Level < FestivalLevel) ack.Code = TipNotOpen;
                else if (pets.Count != vo.costPet.Count || !Enumerable.Range(0, pets.Count).All(Fits)) ack.Code = TipNoSuch;
                else if (pets.Any(p => p.Status == 1)) ack.Code = TipReleaseFighting;
                else if (cost.Any(c => m_role.ItemCount(c[0]) < c[1]) || !PayItems(cost)) ack.Code = ErrMaterials;
                else
                {
                    var gone = new AckRemovePet();
                    foreach (var p in pets) { m_role.Pets.Remove(p); gone.PetIds.Add(p.Id); }
                    m_send(1002, gone);
                    ack.PetId = GivePet(PickByWeight(vo.result, r => r[1])[0]).Id;
                }
                m_send(7032, ack);
            });
        }

        /// <summary>ActivityType.GemActivity, also its config id: the limited activities' gem mine.</summary>
        const int GemActivityType = 49;

        /// <summary>The mine's pool (ConfigPlayGemstone: a reward, its weight), its milestones (ConfigStoneGuarantee) and its shop (ConfigGemstoneExchange).</summary>
        static readonly Dictionary<int, ConfigPlayGemstoneVO> s_gemPool = Read<ConfigPlayGemstoneVO>("ConfigPlayGemstone", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        static readonly Dictionary<int, ConfigStoneGuaranteeVO> s_gemMilestones = Read<ConfigStoneGuaranteeVO>("ConfigStoneGuarantee", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        static readonly Dictionary<int, ConfigGemstoneExchangeVO> s_gemShop = Read<ConfigGemstoneExchangeVO>("ConfigGemstoneExchange", (vo, br) => vo.readFromBytes(br), vo => vo.shopId);

        /// <summary>The mine opens as the other festival activities: from FestivalLevel, for the week from today, while its pool has rows:
        /// the gems drawn (Process), the milestones claimed (Ext1).</summary>
        void SendGemActivityOpen()
        {
            if (m_role.Level < FestivalLevel || s_gemPool.Count == 0) return;
            var ack = new AckActivityInfo();
            PBActivityInfo info = WeekActivity(GemActivityType, GemActivityType);
            info.Process = m_role.GemDraws;
            info.Extend1 = string.Join(",", m_role.GemClaims.OrderBy(id => id));
            ack.Infos.Add(info);
            m_send(3501, ack);
        }

        /// <summary>The shop's rows with a limit and what is left of it (2882).</summary>
        void SendGemShop()
        {
            var ack = new AckGemMinerShopInfo();
            foreach (var vo in s_gemShop.Values.Where(v => v.ChangeItemMax != -1))
                ack.ShopInfo.Add(new KeyValueMap { AttrKey = vo.shopId, AttrValue = vo.ChangeItemMax - m_role.GemBought.GetValueOrDefault(vo.shopId) });
            m_send(2882, ack);
        }

        /// <summary>
        /// The gem mine (type 49): ten draws (2880 -> 2881) for ConfigAllControlVO.Gemstone10's keys (one for a single draw), each a
        /// ConfigPlayGemstone row drawn by its probability and given, refused without the keys with ErrMaterials; its milestones
        /// (3502, once each); its shop (2884 -> 2882) and buying (2883: the row's cost times the count, within its limit, else
        /// TipNoSuch / ErrMaterials and nothing taken).
        /// </summary>
        void RegisterGemDraw()
        {
            m_onEnter.Add(SendGemActivityOpen);
            On<ReqGemLottery>(2880, req =>
            {
                var ack = new AckGemLottery();
                int times = req.IsTen ? 10 : 1, keys = req.IsTen ? ConfigAllControlVO.Gemstone10[1] : 1;
                if (m_role.Level < FestivalLevel || s_gemPool.Count == 0) ack.Code = TipNotOpen;
                else if (!ChangeItem(ConfigAllControlVO.Gemstone10[0], -keys)) ack.Code = ErrMaterials;
                for (int i = 0; i < times && ack.Code == 0; i++)
                {
                    var vo = PickByWeight(s_gemPool.Values.ToList(), v => v.probability);
                    foreach (var g in vo.randomReward) ChangeItem(g[0], g[1]);
                    ack.RewardIds.Add(vo.ID);
                }
                if (ack.Code == 0) m_role.GemDraws += times;
                m_send(2881, ack);
                if (ack.Code == 0) SendGemActivityOpen();
            });
            Before(3502, body =>
            {
                var req = Parse<ReqActivityTakeReward>(body);
                if (req.ConfigId != GemActivityType) return false;
                if (!s_gemMilestones.TryGetValue(req.Extend1, out var m)) return true;
                Milestone(m_role.GemClaims, m.ID, m_role.GemDraws, m.number, m.reward, () => SendGemActivityOpen());
                return true;
            });
            On<ReqGemMinerShopInfo>(2884, req => SendGemShop());
            On<ReqExchangeGemMiner>(2883, req =>
            {
                int bought = m_role.GemBought.GetValueOrDefault(req.ConfigId);
                if (!s_gemShop.TryGetValue(req.ConfigId, out var vo) || req.Num < 1 || (vo.ChangeItemMax != -1 && bought + req.Num > vo.ChangeItemMax)) Tip(TipNoSuch);
                else if (!PayItems(vo.ChangeItemCost, req.Num)) Tip(ErrMaterials);
                else
                {
                    m_role.GemBought[vo.shopId] = bought + req.Num;
                    foreach (var g in vo.ItemId) ChangeItem(g[0], (long)g[1] * req.Num);
                }
                SendGemShop();
            });
        }

        void SendLuckyBag()
        {
            var ack = new AckLuckyBagInfo { ActId = LuckBagId, Score = m_role.LuckyBagScore };
            ack.Boxs.AddRange(m_role.LuckyBags);
            m_send(2851, ack);
        }

        static DateTime Today()
        {
            return DateTimeOffset.FromUnixTimeSeconds(Accounts.NowSeconds()).UtcDateTime.Date;
        }

        /// <summary>An activity open for the week from today (the server's clock).</summary>
        static PBActivityInfo WeekActivity(int configId, int type)
        {
            long start = new DateTimeOffset(Today()).ToUnixTimeMilliseconds();
            return new PBActivityInfo { ConfigId = configId, ActivityType = type, StartTime = start, EndTime = start + 7 * 86400000L };
        }

        /// <summary>A new day clears the day's counts, claims, quiz and lottery draw.</summary>
        void NewDay()
        {
            if (m_role.ActivityDay == Today()) return;
            m_role.ActivityDay = Today();
            m_role.DailyCounts.Clear();
            m_role.DailyBoxes.Clear();
            m_role.QuizIds.Clear();
            m_role.QuizIndex = m_role.QuizRight = 0;
            m_role.QuizGift = false;
            m_role.LotterySlot = -2;
        }

        static string Text(int langId)
        {
            return ActivityTables.Texts.TryGetValue(langId, out var vo) ? vo.Chinese : "";
        }

        void SendQuiz()
        {
            NewDay();
            Role r = m_role;
            // The rows in a random order, again and again until the day's count.
            var ids = ActivityTables.Questions.Keys.OrderBy(id => s_rnd.Next()).ToList();
            while (r.QuizIds.Count < QuizLength && ids.Count > 0) r.QuizIds.Add(ids[r.QuizIds.Count % ids.Count]);
            var ack = new AckQuestions { RightCount = r.QuizRight, TotalCount = r.QuizIds.Count, CurrentIndex = r.QuizIndex, GiftState = r.QuizGift ? 1 : 0 };
            ack.QuestionList.AddRange(r.QuizIds);
            m_send(2702, ack);
        }

        /// <summary>
        /// The dragon tide's stage from its time ("HH:MM-HH:MM" of the day, server clock; any other text is all day) and the
        /// seconds that the stage has left: 1 before the start (to the start), 2 running (to the end), 0 over for the day.
        /// </summary>
        public static (int status, int second) DragonTide(string time, long now)
        {
            var m = System.Text.RegularExpressions.Regex.Match(time ?? "", @"^(\d+):(\d+)-(\d+):(\d+)$");
            int At(int g) => int.Parse(m.Groups[g].Value) * 3600 + int.Parse(m.Groups[g + 1].Value) * 60;
            int day = (int)(now % 86400), start = m.Success ? At(1) : 0, end = m.Success ? At(3) : 86400;
            return day < start ? (1, start - day) : day < end ? (2, end - day) : (0, 0);
        }

        /// <summary>Counts one more of a daily activity (other features call this when the role does it) and sends the change.</summary>
        public void DailyDone(int id)
        {
            if (m_role == null || !ActivityTables.Daily.TryGetValue(id, out var vo)) return;
            NewDay();
            m_role.DailyCounts.TryGetValue(id, out int n);
            if (vo.maxCount >= 0 && n >= vo.maxCount) return;
            m_role.DailyCounts[id] = n + 1;
            SendDaily(new[] { id }, false);
        }

        int Degree(ConfigActivitiesDailyVO vo)
        {
            m_role.DailyCounts.TryGetValue(vo.id, out int n);
            return Math.Min(n * vo.onceDegree, vo.maxDegree);
        }

        int TotalDegree()
        {
            return ActivityTables.Daily.Values.Sum(Degree);
        }

        /// <summary>
        /// The activities' rows with the role's progress. State: 0 open, 2 the role's level is below the row's,
        /// 3 done for today (count at maxCount).
        /// </summary>
        void SendDaily(IEnumerable<int> ids, bool all)
        {
            NewDay();
            var ack = new AckActivitiesDailyInfo { IsSendAll = all, TotalDegree = TotalDegree() };
            foreach (int id in ids)
            {
                var vo = ActivityTables.Daily[id];
                m_role.DailyCounts.TryGetValue(id, out int n);
                int state = m_role.Level < vo.level ? 2 : vo.maxCount >= 0 && n >= vo.maxCount ? 3 : 0;
                ack.Datas.Add(new PBActivitiesDailyInfo { Id = id, State = state, Count = n, Degree = Degree(vo), TotalCount = Math.Max(vo.maxCount, 0) });
            }
            if (all) ack.RewardedBox.AddRange(m_role.DailyBoxes);
            m_send(2730, ack);
        }

        void SendSign()
        {
            var ack = new AckSignInfo
            {
                SignDay = m_role.SignDays.Count, ContinuousDay = m_role.ContinuousDay,
                CanSign = m_role.LastSign != Today() && ActivityTables.Signs.ContainsKey(m_role.SignDays.Count + 1),
            };
            ack.ContinuousRewardIds.AddRange(m_role.StreakClaims);
            foreach (int day in ActivityTables.Signs.Keys.OrderBy(d => d))
                ack.SignInfo.Add(new PBSignInfo { ConfigId = day, State = m_role.SignDays.Contains(day) ? 1 : 0 });
            m_send(2741, ack);
        }

        /// <summary>The online lottery's pool: the ConfigActivityDrops row of its activity type ([item, count, weight] a slot).</summary>
        static ConfigActivityDropsVO LotteryPool()
        {
            return ActivityTables.Drops.Values.FirstOrDefault(v => v.actId == OnlineLotteryType && v.rewardWeight.Count > 0);
        }

        /// <summary>The seconds online before the draw may be taken: the row's first param.</summary>
        static int LotteryWait(ConfigActivityDropsVO pool)
        {
            return pool.param.Count > 0 ? pool.param[0] : 0;
        }

        /// <summary>
        /// The online lottery as an activity open for today: its slots, the slot drawn at random by the slots' weights
        /// (Extend1, -1 once taken) and the seconds online that it still waits for (Extend2).
        /// </summary>
        void SendOnlineLottery()
        {
            var pool = LotteryPool();
            if (pool == null) return;
            if (m_role.LotterySlot == -2)
            {
                m_role.LotterySlot = pool.rewardWeight.IndexOf(PickByWeight(pool.rewardWeight, r => r[2]));
            }
            long start = new DateTimeOffset(Today()).ToUnixTimeMilliseconds();
            var info = new PBActivityInfo
            {
                ConfigId = OnlineLotteryId, ActivityType = OnlineLotteryType, StartTime = start, EndTime = start + 86400000L,
                Extend1 = m_role.LotterySlot.ToString(), Extend2 = Math.Max(0, LotteryWait(pool) - (Accounts.NowSeconds() - m_role.OnlineSince)).ToString(), IsShow = true,
                RewardState = m_role.LotterySlot < 0 ? 2 : 0,
            };
            foreach (var r in pool.rewardWeight)
                info.Rewards.Add(new RewardInfo { ConfigId = r[0], Count = r[1], Binding = pool.isBind });
            var ack = new AckActivityInfo();
            ack.Infos.Add(info);
            m_send(3501, ack);
        }
    
        /// <summary>ActivityType.NewHandOdds, the newcomers' activity, and the config id that the stand-in gives it.</summary>
        const int NoviceType = 28, NoviceId = 2800;
        /// <summary>ConfigNovice assignment types that the stand-in counts: the role's level, the days checked in.</summary>
        const int NoviceLevel = 1, NoviceSign = 2;

        /// <summary>The role's day of the seven days: 1 on the day (server clock, UTC) it was made.</summary>
        public int NoviceDay() => (int)(Accounts.NowSeconds() / 86400 - m_role.Created / 86400) + 1;
        int NoviceDays() => ActivityTables.Novice.Values.Select(v => v.days).DefaultIfEmpty(0).Max();
        public int NoviceValue(ConfigNoviceVO vo) => vo.assignment[0] == NoviceLevel ? m_role.Level : vo.assignment[0] == NoviceSign ? m_role.SignDays.Count : 0;
        int NoviceIntegral() => m_role.NoviceClaims.Sum(id => ActivityTables.Novice[id].integral);

        void SendNoviceOpen()
        {
            bool open = NoviceDay() <= NoviceDays();
            m_send(2784, new AckIsOpenNoviceSevenDay { IsOpen = open });
            if (!open) return;
            long start = m_role.Created / 86400 * 86400000L;
            var ack = new AckActivityInfo();
            ack.Infos.Add(new PBActivityInfo { ConfigId = NoviceId, ActivityType = NoviceType, StartTime = start, EndTime = start + NoviceDays() * 86400000L });
            m_send(3501, ack);
        }

        /// <summary>The page: the role's day, the points, the seconds left, the point rewards claimed, each day's tasks in row order.</summary>
        void SendNovice()
        {
            int days = NoviceDays();
            var ack = new AckNoviceSevenDay { CurDay = NoviceDay(), Integral = NoviceIntegral(), LastTime = Math.Max(0, (m_role.Created / 86400 + days) * 86400 - Accounts.NowSeconds()) };
            ack.GotRewardConfigId.AddRange(m_role.NoviceIntegrals);
            for (int day = 1; day <= Math.Max(days, 7); day++)
            {
                var info = new PBNoviceDayInfo { DayConfigId = day, LastBuyTimes = ActivityTables.NoviceGifts.TryGetValue(day, out var gift) ? gift.buytimes : 0 };
                foreach (var vo in ActivityTables.Novice.Values.Where(v => v.days == day).OrderBy(v => v.id))
                    info.TaskInfos.Add(new PBNoviceTaskInfo { TaskConfigId = vo.id, Value = NoviceValue(vo), IsGet = m_role.NoviceClaims.Contains(vo.id) });
                ack.DayInfos.Add(info);
            }
            m_send(2781, ack);
        }

        /// <summary>ActivityType.SevenDayBeginnerActivity, the beginners' seven days (ConfigNewNovice, its point rewards ConfigNewIntegral,
        /// its day gifts ConfigNewPreferential), open like the novice's from the day the role was made; the config id that the stand-in gives it.</summary>
        const int BeginnerType = 36, BeginnerId = 3600;
        static readonly Dictionary<int, ConfigNewNoviceVO> BeginnerTasks = Read<ConfigNewNoviceVO>("ConfigNewNovice", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        static readonly Dictionary<int, ConfigNewIntegralVO> BeginnerPoints = Read<ConfigNewIntegralVO>("ConfigNewIntegral", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        static readonly Dictionary<int, ConfigNewPreferentialVO> BeginnerGifts = Read<ConfigNewPreferentialVO>("ConfigNewPreferential", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        /// <summary>The role's beginner tasks (ConfigNewNovice ids), point rewards (ConfigNewIntegral ids) and login rewards (ConfigLoginReward ids) claimed.</summary>
        public class BeginnerClaims { public readonly HashSet<int> Tasks = new HashSet<int>(), Points = new HashSet<int>(), Logins = new HashSet<int>(); }
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Role, BeginnerClaims> s_beginner = new System.Runtime.CompilerServices.ConditionalWeakTable<Role, BeginnerClaims>();
        public BeginnerClaims Beginner => s_beginner.GetOrCreateValue(m_role);
        const int LoginsType = 15;
        static readonly Dictionary<int, ConfigLoginRewardVO> LoginRewards = Read<ConfigLoginRewardVO>("ConfigLoginReward", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        void SendLogins()
        {
            int days = LoginRewards.Values.Where(v => v.type == 1).Select(v => v.day).DefaultIfEmpty(0).Max();
            if (NoviceDay() > days) return;
            long start = m_role.Created / 86400 * 86400000L;
            var ack = new AckActivityInfo();
            ack.Infos.Add(new PBActivityInfo { ConfigId = LoginsType, ActivityType = LoginsType, StartTime = start, EndTime = start + days * 86400000L,
                Process = NoviceDay(), Extend1 = string.Join(",", Beginner.Logins) });
            m_send(3501, ack);
        }
        int BeginnerDays() => BeginnerTasks.Values.Select(v => v.days).DefaultIfEmpty(0).Max();
        int BeginnerValue(ConfigNewNoviceVO vo) => vo.assignment[0] == NoviceLevel ? m_role.Level : vo.assignment[0] == NoviceSign ? m_role.SignDays.Count : 0;
        int BeginnerIntegral() => Beginner.Tasks.Sum(id => BeginnerTasks[id].integral) + m_role.BeginnerGiftsBought.Sum(g => BeginnerGifts[g.Key].giftintegral * g.Value);

        /// <summary>The activity while the role's day is within the rows' days; the page (6101), a task's reward (6103: reached,
        /// of a day come, once) and a point reward (6104: the points of the claimed tasks reached, once).</summary>
        void RegisterBeginner()
        {
            m_onEnter.Add(() =>
            {
                if (NoviceDay() > BeginnerDays()) return;
                long start = m_role.Created / 86400 * 86400000L;
                var ack = new AckActivityInfo();
                ack.Infos.Add(new PBActivityInfo { ConfigId = BeginnerId, ActivityType = BeginnerType, StartTime = start, EndTime = start + BeginnerDays() * 86400000L });
                m_send(3501, ack);
            });
            // The limited activities' seven logins (LimitRegister, config id Global.LimitActivityID.SignInWeek): the same week, Process its day,
            // Extend1 the ConfigLoginReward (type 1) ids taken; the take (3502) gives the day's row once.
            m_onEnter.Add(SendLogins);
            Before(3502, body =>
            {
                if (Parse<ReqActivityTakeReward>(body).ConfigId != LoginsType) return false;
                var vo = LoginRewards.Values.FirstOrDefault(v => v.type == 1 && v.day == NoviceDay());
                if (vo == null || Beginner.Logins.Contains(vo.id)) { Tip(vo == null ? TipNotOpen : TipClaimed); return true; }
                Beginner.Logins.Add(vo.id);
                foreach (var r in vo.award) ChangeItem(r[0], r[1]);
                SendLogins();
                return true;
            });
            On<ReqNewNoviceSevenDay>(6101, req => SendBeginner());
            On<ReqNewNoviceGetTaskReward>(6103, req =>
            {
                if (!BeginnerTasks.TryGetValue(req.TaskConfigId, out var vo)) return;
                if (Beginner.Tasks.Contains(vo.id)) { Tip(TipClaimed); return; }
                if (vo.days > NoviceDay() || BeginnerValue(vo) < vo.assignment[1]) { Tip(TipNotReached); return; }
                Beginner.Tasks.Add(vo.id);
                foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
                SendBeginner();
            });
            On<ReqNewNoviceGetIntegralReward>(6104, req =>
            {
                if (!BeginnerPoints.TryGetValue(req.IntegralConfigId, out var vo)) return;
                if (Beginner.Points.Contains(vo.id)) { Tip(TipClaimed); return; }
                if (BeginnerIntegral() < vo.points) { Tip(TipNotReached); return; }
                Beginner.Points.Add(vo.id);
                foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
                SendBeginner();
            });
        }

        /// <summary>The page: the role's day, the points, the seconds left, the point rewards claimed, each day's tasks in row order.</summary>
        void SendBeginner()
        {
            int days = BeginnerDays();
            var ack = new AckNewNoviceSevenDay { CurDay = NoviceDay(), Integral = BeginnerIntegral(), LastTime = Math.Max(0, (m_role.Created / 86400 + days) * 86400 - Accounts.NowSeconds()) };
            ack.GotRewardConfigId.AddRange(Beginner.Points);
            for (int day = 1; day <= Math.Max(days, 7); day++)
            {
                var gift = BeginnerGifts.Values.FirstOrDefault(g => g.days == day);
                var info = new PBNoviceDayInfo { DayConfigId = day, LastBuyTimes = gift == null ? 0 : gift.buytimes - BeginnerBought(gift.id), IsBuy = gift != null && BeginnerBought(gift.id) > 0 };
                foreach (var vo in BeginnerTasks.Values.Where(v => v.days == day).OrderBy(v => v.id))
                    info.TaskInfos.Add(new PBNoviceTaskInfo { TaskConfigId = vo.id, Value = BeginnerValue(vo), IsGet = Beginner.Tasks.Contains(vo.id) });
                ack.DayInfos.Add(info);
            }
            m_send(6102, ack);
        }

        /// <summary>The recall (ActivityType.Recall; the config id that AnniversaryReacllWindow reads), its days, the refreshes and the type of
        /// each ConfigRecallTask: 1 roles bound to the code, 2 days checked in, 4 gifts bought.</summary>
        const int RecallType = 25, RecallId = 29, RecallDays = 7, RecallRefreshes = 3, RecallBindTask = 1, RecallSignTask = 2, RecallBuyTask = 4;

        /// <summary>The recall runs the week from the day the role was made; its chest is taken on the last day.</summary>
        long RecallStart() => m_role.Created / 86400 * 86400;
        long RecallCd() => Math.Max(0, RecallStart() + (RecallDays - 1) * 86400L - Accounts.NowSeconds());
        static string RecallCode(Role r) => "RC" + r.Id;

        int RecallProgress(int type) => type == RecallBindTask ? m_role.RecallBinds : type == RecallSignTask ? m_role.SignDays.Count : type == RecallBuyTask ? m_role.RecallBought : 0;

        /// <summary>The chest's exp: each task's completions (up to its total) times its condition; a level takes its row's exp.</summary>
        (int lv, int num) RecallChest()
        {
            int exp = ActivityTables.RecallTasks.Values.Sum(t => Math.Min(RecallProgress(t.type), t.totalCompletions) * t.condition);
            int lv = 0;
            while (lv < ActivityTables.Recall.Count - 1 && exp >= ActivityTables.Recall[lv].exp) exp -= ActivityTables.Recall[lv++].exp;
            return (lv, exp);
        }

        /// <summary>A reward of the chest's level, drawn by its weight (the fourth value).</summary>
        int[] RecallDraw() => PickByWeight(ActivityTables.Recall[RecallChest().lv].rewardDetails, r => r[3]).Take(3).ToArray();

        void RegisterRecall()
        {
            m_onEnter.Add(() =>
            {
                if (ActivityTables.Recall.Count == 0 || Accounts.NowSeconds() >= RecallStart() + RecallDays * 86400L) return;
                var ack = new AckActivityInfo();
                ack.Infos.Add(new PBActivityInfo { ConfigId = RecallId, ActivityType = RecallType, StartTime = RecallStart() * 1000, EndTime = (RecallStart() + RecallDays * 86400L) * 1000 });
                m_send(3501, ack);
            });
            On<ReqRecallInfo>(2830, req => SendRecall());
            On<ReqRecallDailyMissionInfo>(2838, req => SendRecallTasks());
            // A refresh (2834) draws a reward of the chest's level beside the kept one; the first fills the kept one. Rare: the pool's least likely row.
            On<ReqRecallRefresh>(2834, req =>
            {
                if (m_role.RecallRefreshes >= RecallRefreshes || m_role.RecallTaken) { m_send(2835, new AckRecallRefresh { Code = TipNotReached }); return; }
                m_role.RecallRefreshes++;
                var drawn = RecallDraw();
                if (m_role.RecallChoose.Length == 0) m_role.RecallChoose = drawn; else m_role.RecallCasual = drawn;
                var ack = new AckRecallRefresh();
                var pool = ActivityTables.Recall[RecallChest().lv].rewardDetails;
                if (drawn[0] == pool.OrderBy(r => r[3]).First()[0]) ack.Rare.AddRange(drawn);
                m_send(2835, ack);
                SendRecall();
            });
            // Replace (2832): the drawn reward becomes the kept one.
            On<ReqRecallReplace>(2832, req =>
            {
                if (m_role.RecallCasual.Length == 0 || m_role.RecallTaken) { Tip(TipNotReached); return; }
                m_role.RecallChoose = m_role.RecallCasual;
                m_role.RecallCasual = new int[0];
                SendRecall();
            });
            // Take (2836): the kept reward once, on the last day.
            On<ReqRecallTake>(2836, req =>
            {
                if (m_role.RecallTaken) { Tip(TipClaimed); return; }
                if (m_role.RecallChoose.Length == 0 || RecallCd() > 0) { Tip(TipNotReached); return; }
                m_role.RecallTaken = true;
                ChangeItem(m_role.RecallChoose[0], m_role.RecallChoose[1]);
                SendRecall();
            });
            // Buy (2842): the buy task's gift for its cost, up to its completions; it adds the chest's exp.
            On<ReqRecallBuy>(2842, req =>
            {
                var task = ActivityTables.RecallTasks.Values.FirstOrDefault(t => t.type == RecallBuyTask);
                if (task == null || m_role.RecallBought >= task.totalCompletions) { Tip(TipClaimed); return; }
                if (!ChangeItem(task.consumption[0][0], -task.consumption[0][1])) { Tip(ErrNoMoney); return; }
                m_role.RecallBought++;
                SendRecallTasks();
                SendRecall();
            });
            // Bind (2840): another role's code, once; that role's bind task counts one more.
            On<ReqRecallBinding>(2840, req =>
            {
                var other = Accounts.Roles.Values.FirstOrDefault(r => RecallCode(r) == req.Code);
                var task = ActivityTables.RecallTasks.Values.FirstOrDefault(t => t.type == RecallBindTask);
                int code = m_role.RecallBound != null ? TipClaimed : other == null || other == m_role || task == null || other.RecallBinds >= task.totalCompletions ? TipNotReached : 0;
                if (code == 0)
                {
                    m_role.RecallBound = req.Code;
                    lock (other) other.RecallBinds++;
                }
                else Tip(code);
                m_send(2841, new AckRecallBinding { Code = code });
                SendRecallTasks();
            });
        }

        void SendRecall()
        {
            var (lv, num) = RecallChest();
            var ack = new AckRecallInfo { Refresh = RecallRefreshes - m_role.RecallRefreshes, Lv = lv, Num = num, Take = m_role.RecallTaken, Cd = RecallCd() * 1000 };
            ack.Choose.AddRange(m_role.RecallChoose);
            ack.Casual.AddRange(m_role.RecallCasual);
            m_send(2831, ack);
        }

        void SendRecallTasks()
        {
            var ack = new AckRecallDailyMissionInfo { Code = RecallCode(m_role), Binding = m_role.RecallBound != null };
            foreach (int type in ActivityTables.RecallTasks.Values.Select(t => t.type).Distinct())
                ack.Progress.Add(new KeyValueMap { AttrKey = type, AttrValue = RecallProgress(type) });
            m_send(2839, ack);
        }

        /// <summary>
        /// The welfare window's package code (the login server's /game/gift/receive): a code of assets/gift_codes.json gives its
        /// items to the role, online, once; the answer's message is the tip that the client shows.
        /// </summary>
        public static string GiftCode(string playerId, string code)
        {
            var session = Online.Keys.FirstOrDefault(g => g.m_role != null && g.m_role.Id.ToString() == playerId);
            var gift = System.Text.Json.JsonDocument.Parse(File.ReadAllText(Path.Combine(FindRoot(), "assets", "gift_codes.json"))).RootElement
                .EnumerateArray().FirstOrDefault(g => string.Equals(g.GetProperty("code").GetString(), code?.Trim(), StringComparison.OrdinalIgnoreCase));
            string message;
            if (session == null) message = "Enter the game first";
            else if (gift.ValueKind == System.Text.Json.JsonValueKind.Undefined) message = "This code is not valid";
            else lock (session.m_role)
            {
                if (!session.m_role.GiftCodes.Add(code.Trim())) message = "This code has been used";
                else
                {
                    foreach (var item in gift.GetProperty("items").EnumerateArray()) session.ChangeItem(item[0].GetInt32(), item[1].GetInt32());
                    message = "The gift is in your bag";
                }
            }
            return System.Text.Json.JsonSerializer.Serialize(new { message });
        }

        /// <summary>ActivityType.WelfareAncientBenediction and its config id; the day's paid payments (cents) that open a draw.</summary>
        const int BlessingType = 43, BlessingId = 4301, BlessingPrice = 600;

        /// <summary>0 the day's payments short of the price, 1 a draw to take, 2 drawn today or every row drawn.</summary>
        int BlessingState()
        {
            if (m_role.Blessings.Any(b => b.time / 86400 == Accounts.NowSeconds() / 86400) || m_role.Blessings.Count >= ActivityTables.Blessings.Count) return 2;
            m_role.DayPaid.TryGetValue(Today(), out int cents);
            return cents >= BlessingPrice ? 1 : 0;
        }

        /// <summary>The blessing as the day's activity: its price (Process), the rows drawn (Ext1), today's (Ext2), the draw's state.</summary>
        void SendBlessing()
        {
            if (ActivityTables.Blessings.Count == 0) return;
            long start = new DateTimeOffset(Today()).ToUnixTimeMilliseconds();
            var today = m_role.Blessings.Where(b => b.time / 86400 == Accounts.NowSeconds() / 86400).Select(b => b.id).ToList();
            var ack = new AckActivityInfo();
            ack.Infos.Add(new PBActivityInfo
            {
                ConfigId = BlessingId, ActivityType = BlessingType, StartTime = start, EndTime = start + 86400000L, Process = BlessingPrice,
                Extend1 = string.Join(",", m_role.Blessings.Select(b => b.id)), Extend2 = today.Count > 0 ? today[0].ToString() : "", RewardState = BlessingState(),
            });
            m_send(3501, ack);
        }

        /// <summary>A discount shop's goods (ConfigDiscountShops, ConfigNaturalDayShop, ConfigCreationStore): a payment (ConfigPay id), its reward, its limit.</summary>
        class DiscountGoods
        {
            public int Id, PayId, Limit;
            public List<List<int>> Reward;
        }

        /// <summary>ShopType -> (the activity's config id and ActivityType that open it, its goods by id): the limited activities'
        /// quota gifts (12, activity 20 of type LimitDiscountShop), new quota gifts (21, QuotaNewGift) and new discount shop (22, NewDiscountShop).</summary>
        static readonly Dictionary<int, (int configId, int type, Dictionary<int, DiscountGoods> goods)> s_discountShops = new Dictionary<int, (int, int, Dictionary<int, DiscountGoods>)>
        {
            [12] = (20, 16, Read<ConfigDiscountShopsVO>("ConfigDiscountShops", (vo, br) => vo.readFromBytes(br), vo => vo.id).Values.Where(v => v.isShow == 1)
                .ToDictionary(v => v.id, v => new DiscountGoods { Id = v.id, PayId = v.payID, Limit = v.limitTotal, Reward = v.reward })),
            [21] = (37, 37, Read<ConfigNaturalDayShopVO>("ConfigNaturalDayShop", (vo, br) => vo.readFromBytes(br), vo => vo.id).Values
                .ToDictionary(v => v.id, v => new DiscountGoods { Id = v.id, PayId = v.payID, Limit = v.limitTotal, Reward = v.reward })),
            [22] = (40, 40, Read<ConfigCreationStoreVO>("ConfigCreationStore", (vo, br) => vo.readFromBytes(br), vo => vo.id).Values
                .ToDictionary(v => v.id, v => new DiscountGoods { Id = v.id, PayId = v.payID, Limit = v.limitTotal, Reward = v.reward })),
        };

        /// <summary>
        /// The discount shops of the limited activities, open for the week from today while they have goods: their lists (750, the
        /// counts bought kept in Role.Bought as the other shops'), and buying (763): within the limit it is an order that waits for
        /// its payment (the client then pays through the billing stand-in, which answers unpaid), past it refused with ErrSoldOut,
        /// goods not on sale with ErrNoGoods; a paid order (DiscountPaid) gives the reward and counts.
        /// </summary>
        void RegisterDiscountShops()
        {
            m_onEnter.Add(() =>
            {
                var ack = new AckActivityInfo();
                foreach (var shop in s_discountShops.Values.Where(v => v.goods.Count > 0)) ack.Infos.Add(WeekActivity(shop.configId, shop.type));
                m_send(3501, ack);
            });
            Before(750, body =>
            {
                int type = Parse<ReqShopItemList>(body).ShopType;
                if (!s_discountShops.ContainsKey(type)) return false;
                SendDiscountShop(type);
                return true;
            });
            On<ReqBuyLimitDiscount>(763, req =>
            {
                var ack = new AckBuyLimitDiscount();
                if (!s_discountShops.TryGetValue(req.ShopType, out var shop) || !shop.goods.TryGetValue(req.ConfigId, out DiscountGoods g)) ack.Code = ErrNoGoods;
                else if (m_role.Bought.GetValueOrDefault(req.ShopType)?.GetValueOrDefault(g.Id) >= g.Limit) ack.Code = ErrSoldOut;
                else m_role.DiscountOrders[g.PayId] = (req.ShopType, g.Id);
                m_send(764, ack);
            });
        }

        /// <summary>A payment made for a discount order: its reward given, counted against its limit, the shop's list sent again.</summary>
        void DiscountPaid(int payId)
        {
            if (!m_role.DiscountOrders.Remove(payId, out var order)) return;
            DiscountGoods g = s_discountShops[order.shopType].goods[order.id];
            if (!m_role.Bought.TryGetValue(order.shopType, out var bought)) m_role.Bought[order.shopType] = bought = new Dictionary<int, int>();
            bought[g.Id] = bought.GetValueOrDefault(g.Id) + 1;
            foreach (List<int> r in g.Reward) ChangeItem(r[0], r[1]);
            SendDiscountShop(order.shopType);
        }

        /// <summary>A discount shop's goods with the counts that the role bought.</summary>
        void SendDiscountShop(int type)
        {
            var ack = new AckShopItemList { ShopType = type };
            m_role.Bought.TryGetValue(type, out var bought);
            foreach (DiscountGoods g in s_discountShops[type].goods.Values)
                ack.ShopItemList.Add(new PBShopItem { ConfigId = g.Id, BoughtCount = bought?.GetValueOrDefault(g.Id) ?? 0, PropId = g.Reward[0][0], PropCount = g.Reward[0][1] });
            m_send(751, ack);
        }

        /// <summary>ActivityType.JuneLotteryWorldBoss and JuneLotteryWorldBossLimit, also their config ids: the world boss wheels.
        /// The limit wheels 65 and 66 are the world bosses' whose limitedPetConfigActivityID names them.</summary>
        const int WorldLotteryType = 63, WorldLimitType = 64, WorldLotteryPet = 999999;

        /// <summary>The wheels' pools and milestones (ConfigPetHuntReward / ConfigPetHuntMilestoneReward, by the views' pet id).</summary>
        static readonly Dictionary<int, ConfigPetHuntRewardVO> s_huntPool = Read<ConfigPetHuntRewardVO>("ConfigPetHuntReward", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        static readonly Dictionary<int, ConfigPetHuntMilestoneRewardVO> s_huntMilestones = Read<ConfigPetHuntMilestoneRewardVO>("ConfigPetHuntMilestoneReward", (vo, br) => vo.readFromBytes(br), vo => vo.ID);

        /// <summary>The world's shared progress: all roles' draws a wheel (its type -> count).</summary>
        static readonly Dictionary<int, int> s_worldDraws = new Dictionary<int, int>();

        /// <summary>The wheels open from FestivalLevel for the week from today: the world's draws (Process), the role's milestones claimed (Ext1);
        /// Ext3 names the limit wheel's world boss (none for 63 and 64, so their views show the pet id 999999's rows).</summary>
        void SendWorldLotteryOpen()
        {
            if (m_role.Level < FestivalLevel || s_huntPool.Count == 0) return;
            var ack = new AckActivityInfo();
            for (int type = WorldLotteryType; type <= WorldLimitType + 2; type++)
            {
                var boss = EventTables.WorldBosses.Values.FirstOrDefault(b => b.limitedPetConfigActivityID == type);
                if (type > WorldLimitType && boss == null) continue;
                PBActivityInfo info = WeekActivity(type, type);
                info.Extend3 = boss?.id.ToString() ?? "";
                lock (s_worldDraws) info.Process = s_worldDraws.GetValueOrDefault(type);
                info.Extend1 = string.Join(",", m_role.WorldLotteryClaims.Where(c => c.type == type).Select(c => c.id).OrderBy(id => id));
                ack.Infos.Add(info);
            }
            m_send(3501, ack);
        }

        /// <summary>One or ten draws of a wheel (pet id's pool) for ConfigAllControlVO.activityPetCostOne/Ten: rows by their probability, each given;
        /// without the tickets refused with ErrMaterials and nothing drawn.</summary>
        AckWorldProgressLottery WorldLotteryDraw(int type, int petId, bool isTen)
        {
            var ack = new AckWorldProgressLottery();
            int[] cost = isTen ? ConfigAllControlVO.activityPetCostTen : ConfigAllControlVO.activityPetCostOne;
            var pool = s_huntPool.Values.Where(v => v.petID == petId).ToList();
            if (m_role.Level < FestivalLevel || pool.Count == 0) ack.Code = TipNotOpen;
            else if (!ChangeItem(cost[0], -cost[1])) ack.Code = ErrMaterials;
            for (int i = 0; i < cost[1] && ack.Code == 0; i++)
            {
                var vo = PickByWeight(pool, v => v.probability);
                foreach (var r in vo.randomReward) ChangeItem(r[0], r[1]);
                ack.RewardIds.Add(vo.ID);
            }
            if (ack.Code == 0) lock (s_worldDraws) s_worldDraws[type] = s_worldDraws.GetValueOrDefault(type) + cost[1];
            return ack;
        }

        /// <summary>
        /// The world boss wheel (2827 -> 2828) and its limit wheels (2823 -> 2824, the pool of the named world boss's limitedPetID and the wheel
        /// of its limitedPetConfigActivityID, else of the pet id sent and 64); their milestones (3502, once each for the role, reached by the world's draws, else TipClaimed / TipNotReached).
        /// </summary>
        void RegisterWorldLottery()
        {
            m_onEnter.Add(SendWorldLotteryOpen);
            On<ReqWorldProgressLottery>(2827, req =>
            {
                var ack = WorldLotteryDraw(WorldLotteryType, WorldLotteryPet, req.IsTen);
                m_send(2828, ack);
                if (ack.Code == 0) SendWorldLotteryOpen();
            });
            On<ReqWorldProgressLotteryLimit>(2823, req =>
            {
                int pet = EventTables.WorldBosses.TryGetValue(req.BossId, out var boss) ? boss.limitedPetID : req.BossId;
                var a = WorldLotteryDraw(boss?.limitedPetConfigActivityID > 0 ? boss.limitedPetConfigActivityID : WorldLimitType, pet, req.IsTen);
                var ack = new AckWorldProgressLotteryLimit { Code = a.Code };
                ack.RewardIds.AddRange(a.RewardIds);
                m_send(2824, ack);
                if (ack.Code == 0) SendWorldLotteryOpen();
            });
            Before(3502, body =>
            {
                var req = Parse<ReqActivityTakeReward>(body);
                if (req.ConfigId < WorldLotteryType || req.ConfigId > WorldLimitType + 2) return false;
                if (!s_huntMilestones.TryGetValue(req.Extend1, out var m)) return true;
                int draws;
                lock (s_worldDraws) draws = s_worldDraws.GetValueOrDefault(req.ConfigId);
                Milestone(m_role.WorldLotteryClaims, (req.ConfigId, m.ID), draws, m.number, m.reward, () => SendWorldLotteryOpen());
                return true;
            });
        }

        /// <summary>ActivityType.JuneLottery and ActivityType.Jinjia, also their config ids (the ones that their views name).</summary>
        const int JuneLotteryType = 42, JinjiaType = 54;

        /// <summary>The dragon boat wheel's pool (ConfigDragonFest: a reward, its weight) and its milestones (ConfigDragonFestContinuou);
        /// the panic-buying shelves (ConfigPanicBuyingItem: a library a weekday) and their libraries' goods (ConfigPanicBuyingLibrary).</summary>
        static readonly Dictionary<int, ConfigDragonFestVO> s_junePool = Read<ConfigDragonFestVO>("ConfigDragonFest", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        static readonly Dictionary<int, ConfigDragonFestContinuouVO> s_juneMilestones = Read<ConfigDragonFestContinuouVO>("ConfigDragonFestContinuou", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        static readonly Dictionary<int, ConfigPanicBuyingItemVO> s_panicShelves = Read<ConfigPanicBuyingItemVO>("ConfigPanicBuyingItem", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        static readonly Dictionary<int, ConfigPanicBuyingLibraryVO> s_panicGoods = Read<ConfigPanicBuyingLibraryVO>("ConfigPanicBuyingLibrary", (vo, br) => vo.readFromBytes(br), vo => vo.id);

        /// <summary>The wheel opens for the week from today while its pool has rows: the spins (Process), the milestones claimed (Ext1).</summary>
        void SendJuneLotteryOpen()
        {
            if (s_junePool.Count == 0) return;
            var ack = new AckActivityInfo();
            PBActivityInfo info = WeekActivity(JuneLotteryType, JuneLotteryType);
            info.Process = m_role.JuneDraws;
            info.Extend1 = string.Join(",", m_role.JuneClaims.OrderBy(id => id));
            ack.Infos.Add(info);
            m_send(3501, ack);
        }

        /// <summary>The shop opens for the week from today while it has shelves.</summary>
        void SendJinjiaOpen()
        {
            if (s_panicShelves.Count == 0) return;
            var ack = new AckActivityInfo();
            ack.Infos.Add(WeekActivity(JinjiaType, JinjiaType));
            m_send(3501, ack);
        }

        /// <summary>Today's goods a shelf: drawn by weight from the library that the shelf names for the weekday, once a day; a new day clears the buys.</summary>
        void PanicNewDay()
        {
            if (m_role.PanicDay == Today()) return;
            m_role.PanicDay = Today();
            m_role.PanicGoods.Clear();
            m_role.PanicBought.Clear();
            int day = Today().DayOfWeek == DayOfWeek.Sunday ? 7 : (int)Today().DayOfWeek;
            foreach (var shelf in s_panicShelves.Values)
            {
                int library = new[] { shelf.rewardlibrary1, shelf.rewardlibrary2, shelf.rewardlibrary3, shelf.rewardlibrary4, shelf.rewardlibrary5, shelf.rewardlibrary6, shelf.rewardlibrary7 }[day - 1];
                var goods = s_panicGoods.Values.Where(g => g.LibraryId == library).ToList();
                if (goods.Count > 0) m_role.PanicGoods[shelf.id] = PickByWeight(goods, g => g.weight).id;
            }
        }

        /// <summary>The shop (2895): today's shelves, each bought out once its Quantity is bought; it ends with the day.</summary>
        void SendPanicShop()
        {
            PanicNewDay();
            var ack = new AckPanicBuyingShop { EndTime = new DateTimeOffset(Today()).ToUnixTimeMilliseconds() + 86400000L };
            foreach (var g in m_role.PanicGoods)
                ack.ShopInfo.Add(new PBPanicBuyingShopInfo { ShelfId = g.Key, GoodsId = g.Value, IsBuy = m_role.PanicBought.GetValueOrDefault(g.Key) >= s_panicGoods[g.Value].Quantity });
            m_send(2895, ack);
        }

        /// <summary>
        /// The dragon boat wheel (type 42): one or ten spins (2825 -> 2826) for ConfigAllControlVO.DragonBoatFestivalOne/Ten's keys,
        /// each a ConfigDragonFest row drawn by its probability and given, refused without the keys with ErrMaterials; its
        /// milestones (3502, once each). The panic-buying shop (type 54): its shelves (2894 -> 2895) and a buy (2896: today's
        /// goods of a shelf for its price, up to its Quantity, else TipClaimed / ErrNoMoney and nothing taken).
        /// </summary>
        void RegisterJuneLottery()
        {
            m_onEnter.Add(SendJuneLotteryOpen);
            m_onEnter.Add(SendJinjiaOpen);
            On<ReqDragonFest>(2825, req =>
            {
                int[] cost = req.IsTen ? ConfigAllControlVO.DragonBoatFestivalTen : ConfigAllControlVO.DragonBoatFestivalOne;
                var ack = new AckDragonFest();
                if (s_junePool.Count == 0) ack.Code = TipNotOpen;
                else if (!ChangeItem(cost[0], -cost[1])) ack.Code = ErrMaterials;
                for (int i = 0; i < (req.IsTen ? 10 : 1) && ack.Code == 0; i++)
                {
                    var vo = PickByWeight(s_junePool.Values.ToList(), v => v.probability);
                    foreach (var r in vo.randomReward) ChangeItem(r[0], r[1]);
                    ack.RewardIds.Add(vo.ID);
                }
                m_role.JuneDraws += ack.RewardIds.Count;
                m_send(2826, ack);
                if (ack.Code == 0) SendJuneLotteryOpen();
            });
            Before(3502, body =>
            {
                var req = Parse<ReqActivityTakeReward>(body);
                if (req.ConfigId != JuneLotteryType) return false;
                if (!s_juneMilestones.TryGetValue(req.Extend1, out var m)) return true;
                Milestone(m_role.JuneClaims, m.ID, m_role.JuneDraws, m.number, m.reward, () => SendJuneLotteryOpen());
                return true;
            });
            On<ReqPanicBuyingShop>(2894, req => SendPanicShop());
            On<ReqPanicBuying>(2896, req =>
            {
                PanicNewDay();
                if (!m_role.PanicGoods.TryGetValue(req.ShelfId, out int id)) return;
                var vo = s_panicGoods[id];
                int bought = m_role.PanicBought.GetValueOrDefault(req.ShelfId);
                if (bought >= vo.Quantity) Tip(TipClaimed);
                else if (!ChangeItem(vo.currency, -vo.price)) Tip(ErrNoMoney);
                else
                {
                    m_role.PanicBought[req.ShelfId] = bought + 1;
                    foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
                }
                SendPanicShop();
            });
        }

        /// <summary>
        /// The limited activities' two wheels: index 0 the wheel (ActivityType.TurnLottery; 28 the config id that its view
        /// claims under), 1 the anniversary wheel (TurnLotteryNew, 73 both). Each has its keys (one and ten spins), the
        /// points a key spent gives (an attribute) and the bottle's [points, item], its pool (ConfigPlayAround /
        /// ConfigEquipAround: the wheel's positions 1.., a reward and its weight) and its milestones (ConfigGuarantee /
        /// ConfigEquipGuarantee: the spins they need and their reward).
        /// </summary>
        sealed class Wheel
        {
            public int Type, Id, Point;
            public int[] One, Ten, Prize;
            public List<(int id, List<List<int>> reward, int weight)> Pool;
            public Dictionary<int, (int number, List<List<int>> reward)> Milestones;
        }

        static readonly Wheel[] s_wheels =
        {
            new Wheel { Type = 24, Id = 28, Point = ConfigDefinitionVO.RotatePrizePoint, One = ConfigAllControlVO.PlayAroundKeyOne, Ten = ConfigAllControlVO.PlayAroundKeyTen, Prize = ConfigAllControlVO.RotatePrize,
                Pool = Read<ConfigPlayAroundVO>("ConfigPlayAround", (vo, br) => vo.readFromBytes(br), vo => vo.ID).Values.Select(v => (v.ID, v.randomReward, v.probability)).ToList(),
                Milestones = Read<ConfigGuaranteeVO>("ConfigGuarantee", (vo, br) => vo.readFromBytes(br), vo => vo.ID).Values.ToDictionary(v => v.ID, v => (v.number, v.reward)) },
            new Wheel { Type = 73, Id = 73, Point = ConfigDefinitionVO.EquipPrizePoint, One = ConfigAllControlVO.EquipPlayAroundKeyOne, Ten = ConfigAllControlVO.EquipPlayAroundKeyTen, Prize = ConfigAllControlVO.EquipRotatePrize,
                Pool = Read<ConfigEquipAroundVO>("ConfigEquipAround", (vo, br) => vo.readFromBytes(br), vo => vo.ID).Values.Select(v => (v.ID, v.randomReward, v.probability)).ToList(),
                Milestones = Read<ConfigEquipGuaranteeVO>("ConfigEquipGuarantee", (vo, br) => vo.readFromBytes(br), vo => vo.ID).Values.ToDictionary(v => v.ID, v => (v.number, v.reward)) },
        };

        /// <summary>A wheel open for the week from today while its pool has rows: its spins (Process), the milestones claimed (Ext1).</summary>
        void SendWheelOpen(int i)
        {
            Wheel w = s_wheels[i];
            if (w.Pool.Count == 0) return;
            var ack = new AckActivityInfo();
            PBActivityInfo info = WeekActivity(w.Id, w.Type);
            info.Process = m_role.WheelSpins[i];
            info.Extend1 = string.Join(",", m_role.WheelClaims[i].OrderBy(id => id));
            ack.Infos.Add(info);
            m_send(3501, ack);
        }

        /// <summary>One or ten spins for their keys, each a pool row drawn by its weight and given, a point a spin; refused
        /// without the keys with ErrMaterials (nothing taken or drawn). The positions drawn, or the refusal's code.</summary>
        (int code, List<int> ids) Spin(int i, bool isTen)
        {
            Wheel w = s_wheels[i];
            int[] cost = isTen ? w.Ten : w.One;
            int spins = isTen ? 10 : 1;
            var ids = new List<int>();
            if (w.Pool.Count == 0) return (TipNotOpen, ids);
            if (!ChangeItem(cost[0], -cost[1])) return (ErrMaterials, ids);
            for (int n = 0; n < spins; n++)
            {
                var row = PickByWeight(w.Pool, p => p.weight);
                foreach (var g in row.reward) ChangeItem(g[0], g[1]);
                ids.Add(row.id);
            }
            m_role.WheelSpins[i] += spins;
            ChangeItem(w.Point, spins);
            SendWheelOpen(i);
            return (0, ids);
        }

        /// <summary>The bottle: its points taken for its item; short of them, refused with TipNotReached and nothing given.</summary>
        void WheelBottle(int i)
        {
            Wheel w = s_wheels[i];
            if (!ChangeItem(w.Point, -w.Prize[0])) Tip(TipNotReached);
            else ChangeItem(w.Prize[1], 1);
        }

        void RegisterWheels()
        {
            m_onEnter.Add(() => { SendWheelOpen(0); SendWheelOpen(1); });
            On<ReqRotate>(2820, req =>
            {
                var (code, ids) = Spin(0, req.IsTen);
                var ack = new AckRotate { Code = code };
                ack.RewardIds.AddRange(ids);
                m_send(2821, ack);
            });
            On<ReqNewRotate>(2829, req =>
            {
                var (code, ids) = Spin(1, req.IsTen);
                var ack = new AckNewRotate { Code = code };
                ack.RewardIds.AddRange(ids);
                m_send(2856, ack);
            });
            On<ReqRotatePointAward>(2822, req => WheelBottle(0));
            On<ReqNewRotatePointAward>(2857, req => WheelBottle(1));
            // A milestone (its number of spins reached), once.
            Before(3502, body =>
            {
                var req = Parse<ReqActivityTakeReward>(body);
                int i = Array.FindIndex(s_wheels, w => w.Id == req.ConfigId);
                if (i < 0) return false;
                if (!s_wheels[i].Milestones.TryGetValue(req.Extend1, out var m)) return true;
                Milestone(m_role.WheelClaims[i], req.Extend1, m_role.WheelSpins[i], m.number, m.reward, () => SendWheelOpen(i));
                return true;
            });
        }

        /// <summary>ActivityType.FullWar, and the config id that its view (LimitActivityPrepareBattleView) reads.</summary>
        const int FullWarType = 22, FullWarId = 26;
        static readonly Dictionary<int, ConfigFullWarVO> s_fullWarTiers = Read<ConfigFullWarVO>("ConfigFullWar", (vo, br) => vo.readFromBytes(br), vo => vo.ID);

        /// <summary>
        /// The full war opens for the week from today while ConfigFullWar has tiers. Its page (2809 -> 2810); a hand-in (2811) of
        /// ConfigAllControlVO.FullWarItem items, each within the bag and its lifetime limit (FullWarUpLimit, -1 none), gives their
        /// points (FullWarintegral) to the role and to the whole server's total, else refused with ErrMaterials and nothing taken;
        /// a tier's reward (2813) once its points are reached, once.
        /// </summary>
        void RegisterFullWar()
        {
            m_onEnter.Add(() =>
            {
                if (s_fullWarTiers.Count == 0) return;
                var ack = new AckActivityInfo();
                ack.Infos.Add(WeekActivity(FullWarId, FullWarType));
                m_send(3501, ack);
            });
            On<ReqFullWarInfo>(2809, req => SendFullWar());
            // While it runs, a degree reward of the day's activities also gives its supplies (the ConfigActivityDrops rows of its config
            // id, type 2, whose condition is the reward's id, as the client shows them); the daily activities then take the claim.
            Before(2731, body =>
            {
                NewDay();
                var box = ActivityTables.Degrees.GetValueOrDefault(Parse<ReqActivitiesDailyReward>(body).BoxId);
                if (box != null && s_fullWarTiers.Count > 0 && !m_role.DailyBoxes.Contains(box.id) && TotalDegree() >= box.degree)
                    foreach (var d in ActivityTables.Drops.Values.Where(d => d.actId == FullWarId && d.type == 2 && d.condition.Count > 0 && d.condition[0] == box.id))
                        foreach (var r in d.rewardWeight.Where(r => r[2] > 0)) ChangeItem(r[0], r[1]);
                return false;
            });
            On<ReqFullWarSubmit>(2811, req =>
            {
                bool Fits(KeyValueMap kv) => ConfigAllControlVO.FullWarintegral.ContainsKey(kv.AttrKey) && kv.AttrValue > 0 && m_role.ItemCount(kv.AttrKey) >= kv.AttrValue
                    && (ConfigAllControlVO.FullWarUpLimit[kv.AttrKey] == -1 || m_role.FullWarHanded.GetValueOrDefault(kv.AttrKey) + kv.AttrValue <= ConfigAllControlVO.FullWarUpLimit[kv.AttrKey]);
                if (s_fullWarTiers.Count == 0 || req.Str.Count == 0 || req.Str.Select(kv => kv.AttrKey).Distinct().Count() < req.Str.Count || !req.Str.All(Fits))
                {
                    Tip(ErrMaterials);
                    m_send(2812, new AckFullWarSubmit { Code = ErrMaterials });
                    return;
                }
                foreach (var kv in req.Str)
                {
                    ChangeItem(kv.AttrKey, -kv.AttrValue);
                    m_role.FullWarHanded[kv.AttrKey] = m_role.FullWarHanded.GetValueOrDefault(kv.AttrKey) + kv.AttrValue;
                    m_role.FullWarScore += kv.AttrValue * ConfigAllControlVO.FullWarintegral[kv.AttrKey];
                }
                m_send(2812, new AckFullWarSubmit { Code = 0 });
                SendFullWar();
            });
            On<ReqFullWarTakeReward>(2813, req =>
            {
                if (!s_fullWarTiers.TryGetValue(req.ConfigId, out var vo)) return;
                int code = m_role.FullWarTakes.Contains(vo.ID) ? TipClaimed : m_role.FullWarScore < vo.integral ? TipNotReached : 0;
                m_send(2814, new AckFullWarTakeReward { Code = code });
                if (code != 0) { Tip(code); return; }
                m_role.FullWarTakes.Add(vo.ID);
                foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
                SendFullWar();
            });
        }

        /// <summary>The page: the role's points, its hand-ins by item, the tiers taken, and the points of every role of the server.</summary>
        void SendFullWar()
        {
            var ack = new AckFullWarInfo { Score = m_role.FullWarScore, TotalScore = Accounts.Roles.Values.Sum(r => r.FullWarScore) };
            foreach (var kv in m_role.FullWarHanded) ack.Limit.Add(new KeyValueMap { AttrKey = kv.Key, AttrValue = kv.Value });
            ack.Takes.AddRange(m_role.FullWarTakes);
            m_send(2810, ack);
        }

        /// <summary>ActivityType.CollectionWord and TiredToCharge with the config ids that their views read (13; 11), the word set
        /// (ConfigSetsWord SpecialID) that the collection runs, the drops' actId while it runs (ActivityModel.getIsDropOutActivityTime: 16),
        /// the ConfigCumulative type of the recharge's tiers (2, as the view asks).</summary>
        const int CollectionType = 13, CollectionId = 13, WordSet = 1, WordDrops = 16, ChargeType = 10, ChargeId = 11, ChargeRows = 2;
        static readonly Dictionary<int, ConfigSetsWordVO> s_words = Read<ConfigSetsWordVO>("ConfigSetsWord", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        static readonly Dictionary<int, ConfigCumulativeVO> s_chargeTiers = Read<ConfigCumulativeVO>("ConfigCumulative", (vo, br) => vo.readFromBytes(br), vo => vo.id);

        /// <summary>
        /// The word collection (type 13, open for the week from today while its set has rows): a degree reward (2731) claimed while it
        /// runs also drops a word, an entry drawn by weight of each ConfigActivityDrops row of actId 16, type 2 and the reward's id;
        /// an exchange (3502, Extend1 the ConfigSetsWord row) takes the row's words for its reward, up to its ForCeiling.
        /// The cumulative recharge (type 10, the role's week): a tier (3502, Extend1 its id, 0 all reached) once the week's paid
        /// payments reach its gradeCent, once.
        /// </summary>
        void RegisterCollection()
        {
            m_onEnter.Add(SendCollection);
            m_onEnter.Add(SendTiredToCharge);
            Before(2731, body =>
            {
                NewDay();
                int box = Parse<ReqActivitiesDailyReward>(body).BoxId;
                if (s_words.Count > 0 && ActivityTables.Degrees.TryGetValue(box, out var vo) && !m_role.DailyBoxes.Contains(box) && TotalDegree() >= vo.degree)
                    foreach (var d in ActivityTables.Drops.Values.Where(d => d.actId == WordDrops && d.type == 2 && d.condition.FirstOrDefault() == box && d.rewardWeight.Count > 0))
                    {
                        var r = PickByWeight(d.rewardWeight, w => w[2]);
                        ChangeItem(r[0], r[1]);
                    }
                return false;
            });
            Before(3502, body =>
            {
                var req = Parse<ReqActivityTakeReward>(body);
                if (req.ConfigId == CollectionId) ExchangeWords(req.Extend1);
                else if (req.ConfigId == ChargeId) ClaimCharge(req.Extend1);
                else return false;
                return true;
            });
        }

        /// <summary>The collection: its set (Ext1), the exchanges made ("id_times", Ext2), its drops running (Ext3 "1").</summary>
        void SendCollection()
        {
            if (!s_words.Values.Any(v => v.SpecialID == WordSet)) return;
            PBActivityInfo info = WeekActivity(CollectionId, CollectionType);
            info.Extend1 = WordSet.ToString();
            info.Extend2 = string.Join(",", m_role.WordsExchanged.OrderBy(kv => kv.Key).Select(kv => kv.Key + "_" + kv.Value));
            info.Extend3 = "1";
            var ack = new AckActivityInfo();
            ack.Infos.Add(info);
            m_send(3501, ack);
        }

        void ExchangeWords(int id)
        {
            m_role.WordsExchanged.TryGetValue(id, out int n);
            if (!s_words.TryGetValue(id, out var vo) || vo.SpecialID != WordSet) Tip(TipNotOpen);
            else if (n >= vo.ForCeiling) Tip(TipClaimed);
            else if (!PayItems(vo.materials)) Tip(ErrMaterials);
            else
            {
                m_role.WordsExchanged[id] = n + 1;
                foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
            }
            SendCollection();
        }

        /// <summary>The role's recharge week: from the day the activity was first sent, again a week later with no tier claimed.</summary>
        DateTime ChargeWeek()
        {
            if (m_role.ChargeWeek == default || Today() >= m_role.ChargeWeek.AddDays(7))
            {
                m_role.ChargeWeek = Today();
                m_role.ChargeClaims.Clear();
            }
            return m_role.ChargeWeek;
        }

        /// <summary>What the week's paid payments added up to, in hundredths (ConfigPay rmb * 100; the view's build compares it with gradeCent).</summary>
        int Charged()
        {
            DateTime start = ChargeWeek();
            return m_role.DayPaid.Where(d => d.Key >= start).Sum(d => d.Value);
        }

        List<ConfigCumulativeVO> ChargeTiers() => s_chargeTiers.Values.Where(v => v.type == ChargeRows).OrderBy(v => v.id).ToList();

        /// <summary>The recharge: the week's sum (Process, and Ext3, the sum that the view's tiers show up to), the tiers claimed (Ext2).</summary>
        void SendTiredToCharge()
        {
            if (ChargeTiers().Count == 0) return;
            long start = new DateTimeOffset(ChargeWeek()).ToUnixTimeMilliseconds();
            int paid = Charged();
            var ack = new AckActivityInfo();
            ack.Infos.Add(new PBActivityInfo
            {
                ConfigId = ChargeId, ActivityType = ChargeType, StartTime = start, EndTime = start + 7 * 86400000L, Process = paid,
                Extend2 = string.Join(",", m_role.ChargeClaims.OrderBy(id => id)), Extend3 = paid.ToString(),
                RewardState = ChargeTiers().Any(v => v.gradeCent <= paid && !m_role.ChargeClaims.Contains(v.id)) ? 1 : 0,
            });
            m_send(3501, ack);
        }

        void ClaimCharge(int id)
        {
            int paid = Charged();
            var tiers = ChargeTiers().Where(v => id == 0 || v.id == id).ToList();
            var ready = tiers.Where(v => v.gradeCent <= paid && !m_role.ChargeClaims.Contains(v.id)).ToList();
            if (tiers.Count == 0) Tip(TipNotOpen);
            else if (ready.Count == 0) Tip(id != 0 && m_role.ChargeClaims.Contains(id) ? TipClaimed : TipNotReached);
            foreach (var v in ready)
            {
                m_role.ChargeClaims.Add(v.id);
                foreach (var r in v.cumulativereward) ChangeItem(r[0], r[1]);
            }
            SendTiredToCharge();
        }
        /// <summary>ActivityType.CarnivalLottery, also its config id (the one that its milestone claims name), and ActivityType.LuckBagTwo,
        /// also the config id that its view asks for (belong 2 of ConfigLuckyBag).</summary>
        const int CarnivalType = 67, LuckBagTwoType = 47;
        /// <summary>The carnival wheel's pool (ConfigCarnivalLottery: a reward, its weight) and its milestones (ConfigCarnivalGuarantee).</summary>
        static readonly Dictionary<int, ConfigCarnivalLotteryVO> s_carnivalPool = Read<ConfigCarnivalLotteryVO>("ConfigCarnivalLottery", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        static readonly Dictionary<int, ConfigCarnivalGuaranteeVO> s_carnivalMilestones = Read<ConfigCarnivalGuaranteeVO>("ConfigCarnivalGuarantee", (vo, br) => vo.readFromBytes(br), vo => vo.ID);

        /// <summary>The carnival wheel opens for the week from today while its pool has rows: the draws (Process), the milestones claimed (Ext1);
        /// the second lucky bag for the week from today.</summary>
        void SendCarnivalOpen()
        {
            var ack = new AckActivityInfo();
            ack.Infos.Add(WeekActivity(LuckBagTwoType, LuckBagTwoType));
            if (s_carnivalPool.Count > 0)
            {
                PBActivityInfo info = WeekActivity(CarnivalType, CarnivalType);
                info.Process = m_role.CarnivalDraws;
                info.Extend1 = string.Join(",", m_role.CarnivalClaims.OrderBy(id => id));
                ack.Infos.Add(info);
            }
            m_send(3501, ack);
        }

        /// <summary>
        /// The carnival wheel (type 67): one or ten draws (2873 -> 2874) for CarnivalPlayAroundKeyOne/Ten's keys, each a ConfigCarnivalLottery
        /// row drawn by its probability and given, and a carnival point (CarnivalLotteryPoint) each, refused without the keys with ErrMaterials;
        /// the points' prize (2875: CarnivalRotatePrize's item for its points, once); its milestones (3502, once each). The second lucky bag
        /// (2850/2852/2854 for activity 47 and belong 2's rows) as the first, with its own score.
        /// </summary>
        void RegisterCarnival()
        {
            m_onEnter.Add(SendCarnivalOpen);
            On<ReqCarnivalRotate>(2873, req =>
            {
                var ack = new AckReqCarnivalRotate();
                int times = req.IsTen ? 10 : 1;
                int[] cost = req.IsTen ? ConfigCarnivalConstantVO.CarnivalPlayAroundKeyTen : ConfigCarnivalConstantVO.CarnivalPlayAroundKeyOne;
                if (s_carnivalPool.Count == 0) ack.Code = TipNotOpen;
                else if (!ChangeItem(cost[0], -cost[1])) ack.Code = ErrMaterials;
                for (int i = 0; i < times && ack.Code == 0; i++)
                {
                    var vo = PickByWeight(s_carnivalPool.Values.ToList(), v => v.probability);
                    foreach (var g in vo.randomReward) ChangeItem(g[0], g[1]);
                    ack.RewardIds.Add(vo.ID);
                }
                if (ack.Code == 0)
                {
                    m_role.CarnivalDraws += times;
                    ChangeItem(ConfigDefinitionVO.CarnivalLotteryPoint, times);
                }
                m_send(2874, ack);
                if (ack.Code == 0) SendCarnivalOpen();
            });
            On<ReqCarnivalPointAward>(2875, req =>
            {
                int[] prize = ConfigCarnivalConstantVO.CarnivalRotatePrize;
                if (m_role.CarnivalPrize) Tip(TipClaimed);
                else if (!ChangeItem(ConfigDefinitionVO.CarnivalLotteryPoint, -prize[0])) Tip(TipNotReached);
                else
                {
                    m_role.CarnivalPrize = true;
                    ChangeItem(prize[1], 1);
                }
            });
            Before(3502, body =>
            {
                var req = Parse<ReqActivityTakeReward>(body);
                if (req.ConfigId != CarnivalType) return false;
                if (!s_carnivalMilestones.TryGetValue(req.Extend1, out var m)) return true;
                Milestone(m_role.CarnivalClaims, m.ID, m_role.CarnivalDraws, m.number, m.reward, () => SendCarnivalOpen());
                return true;
            });
            Before(2850, body => Parse<ReqLuckyBagInfo>(body).ActId == LuckBagTwoType && SendLuckyBagTwo());
            Before(2852, body => LuckyBagTwo(Parse<ReqLuckyBagBuy>(body).ConfigId, true));
            Before(2854, body => LuckyBagTwo(Parse<ReqLuckyBagTake>(body).ConfigId, false));
        }

        /// <summary>A bag of the second lucky bag (belong 2) taken (free, or the grand prize once the score reaches its condition) or bought
        /// (for its price, adding its premiums to the score), once; false for the first bag's rows.</summary>
        bool LuckyBagTwo(int id, bool buy)
        {
            if (!ActivityTables.LuckyBags.TryGetValue(id, out var vo) || vo.belong != 2) return false;
            if ((vo.type == 2) != buy) return true;
            if (m_role.LuckyBags.Contains(vo.id)) Tip(TipClaimed);
            else if (m_role.LuckyBagTwoScore < vo.condition) Tip(TipNotReached);
            else if (buy && !ChangeItem(vo.needCurrency[0][0], -vo.needCurrency[0][1])) Tip(ErrNoMoney);
            else
            {
                m_role.LuckyBags.Add(vo.id);
                if (buy) m_role.LuckyBagTwoScore += vo.premiums;
                foreach (var r in vo.reward) ChangeItem(r[0], r[1]);
                SendLuckyBagTwo();
            }
            return true;
        }

        bool SendLuckyBagTwo()
        {
            var ack = new AckLuckyBagInfo { ActId = LuckBagTwoType, Score = m_role.LuckyBagTwoScore };
            ack.Boxs.AddRange(m_role.LuckyBags.Where(id => ActivityTables.LuckyBags[id].belong == 2));
            m_send(2851, ack);
            return true;
        }

        /// <summary>The continuous logins (ActivityType.LimitRegisterTwo, config id Global.LimitActivityID.ContinueLogin) and their ConfigLoginReward rows' type.</summary>
        const int LoginsTwoType = 45, LoginsTwoRows = 3;
        /// <summary>The continuous recharge (ActivityType.ContinuousRecharge, also its config id).</summary>
        const int StreakRechargeType = 41;
        static readonly Dictionary<int, ConfigContinuousRechargeVO> StreakRecharges = Read<ConfigContinuousRechargeVO>("ConfigContinuousRecharge", (vo, br) => vo.readFromBytes(br), vo => vo.ID);

        /// <summary>The continuous logins open for the week from today, Process the days the role entered the game, Extend1 the type 3
        /// rows taken; the take (3502) gives the row of that day once, as the seven logins' take. The continuous recharge opens with them;
        /// its take (3502, Extend1 0) gives every day reached and not taken, a box (Extend1 its day) once its days are reached.</summary>
        void RegisterStreaks()
        {
            m_onEnter.Add(() =>
            {
                m_role.LoginDays.Add(Today());
                SendLoginsTwo();
                SendStreakRecharge();
            });
            Before(3502, body =>
            {
                var req = Parse<ReqActivityTakeReward>(body);
                if (req.ConfigId == LoginsTwoType)
                {
                    var vo = LoginRewards.Values.FirstOrDefault(v => v.type == LoginsTwoRows && v.day == m_role.LoginDays.Count);
                    if (vo == null || !m_role.LoginsTwo.Add(vo.id)) { Tip(vo == null ? TipNotOpen : TipClaimed); return true; }
                    foreach (var r in vo.award) ChangeItem(r[0], r[1]);
                    SendLoginsTwo();
                    return true;
                }
                if (req.ConfigId != StreakRechargeType) return false;
                int days = RechargeStreak();
                if (req.Extend1 == 0)
                {
                    var rows = StreakRecharges.Values.Where(v => v.ID <= days && !m_role.StreakDaysTaken.Contains(v.ID)).ToList();
                    if (rows.Count == 0) { Tip(days > 0 ? TipClaimed : TipNotReached); return true; }
                    foreach (var vo in rows) { m_role.StreakDaysTaken.Add(vo.ID); foreach (var r in vo.rechargeReward) ChangeItem(r[0], r[1]); }
                }
                else
                {
                    if (!StreakRecharges.TryGetValue(req.Extend1, out var box) || box.daysReward.Count == 0) return true;
                    if (m_role.StreakBoxesTaken.Contains(box.ID)) { Tip(TipClaimed); return true; }
                    if (days < box.ID) { Tip(TipNotReached); return true; }
                    m_role.StreakBoxesTaken.Add(box.ID);
                    foreach (var r in box.daysReward) ChangeItem(r[0], r[1]);
                }
                SendStreakRecharge();
                return true;
            });
            // The beginner seven days' gift (6105, the ConfigNewPreferential row of the role's day at that price) is a payment:
            // billing is not rebuilt, so it stays an order answered unpaid; only a test's own Paid pays it.
            On<ReqBuyNewNoviceDay>(6105, req =>
            {
                var gift = BeginnerGifts.Values.FirstOrDefault(g => g.days == NoviceDay() && g.price == req.PayId);
                if (gift == null || BeginnerBought(gift.id) >= gift.buytimes) { Tip(gift == null ? TipNotOpen : TipClaimed); return; }
                m_role.BeginnerOrder = gift.id;
                Tip(TipUnpaid);
            });
        }

        int BeginnerBought(int gift) => m_role.BeginnerGiftsBought.TryGetValue(gift, out int n) ? n : 0;

        /// <summary>A payment made (Paid): the beginner gift ordered at its price is given (its items and its points), as often as its row allows.</summary>
        void BeginnerGiftPaid(int payId)
        {
            if (!BeginnerGifts.TryGetValue(m_role.BeginnerOrder, out var gift) || gift.price != payId) return;
            m_role.BeginnerOrder = 0;
            m_role.BeginnerGiftsBought[gift.id] = BeginnerBought(gift.id) + 1;
            foreach (var r in gift.reward) ChangeItem(r[0], r[1]);
            SendBeginner();
        }

        void SendLoginsTwo()
        {
            if (!LoginRewards.Values.Any(v => v.type == LoginsTwoRows)) return;
            PBActivityInfo info = WeekActivity(LoginsTwoType, LoginsTwoType);
            info.Process = m_role.LoginDays.Count;
            info.Extend1 = string.Join(",", m_role.LoginsTwo);
            var ack = new AckActivityInfo();
            ack.Infos.Add(info);
            m_send(3501, ack);
        }

        /// <summary>The days in a row, up to today (or yesterday while today is not paid yet), whose paid payments reached the first row's charge.</summary>
        int RechargeStreak()
        {
            int cents = StreakRecharges.Values.Select(v => v.chargedCent).DefaultIfEmpty(0).First(), days = 0;
            DateTime day = Today();
            if (!(m_role.DayPaid.TryGetValue(day, out int today) && today >= cents)) day = day.AddDays(-1);
            while (m_role.DayPaid.TryGetValue(day.AddDays(-days), out int paid) && paid >= cents) days++;
            return days;
        }

        /// <summary>The continuous recharge: Process the days in a row; a day's state (0 not reached, 1 to take, 2 taken) and its
        /// Process today's payments (cents), the boxes' states alike.</summary>
        void SendStreakRecharge()
        {
            if (StreakRecharges.Count == 0) return;
            int days = RechargeStreak();
            m_role.DayPaid.TryGetValue(Today(), out int today);
            int State(int id, HashSet<int> taken) => taken.Contains(id) ? 2 : id <= days ? 1 : 0;
            PBActivityInfo info = WeekActivity(StreakRechargeType, StreakRechargeType);
            info.Process = days;
            info.DaysRechargeActivityInfo = new PBDaysRechargeActivityInfo();
            foreach (var vo in StreakRecharges.Values.OrderBy(v => v.ID))
            {
                info.DaysRechargeActivityInfo.DayRechargeInfo.Add(new PBDayRechargeInfo { Day = vo.ID, RewardState = State(vo.ID, m_role.StreakDaysTaken), Process = today });
                if (vo.daysReward.Count > 0) info.DaysRechargeActivityInfo.AccumulativeRewardState.Add(new KeyValueMap { AttrKey = vo.ID, AttrValue = State(vo.ID, m_role.StreakBoxesTaken) });
            }
            var ack = new AckActivityInfo();
            ack.Infos.Add(info);
            m_send(3501, ack);
        }
}

    public partial class Role
    {
        /// <summary>The discount shops' orders that wait for their payment: ConfigPay id -> (shop type, goods id).</summary>
        public readonly Dictionary<int, (int shopType, int id)> DiscountOrders = new Dictionary<int, (int, int)>();
    }

    public partial class Role
    {
        /// <summary>The world boss wheels' milestones claimed: (the wheel's type, ConfigPetHuntMilestoneReward id).</summary>
        public readonly HashSet<(int type, int id)> WorldLotteryClaims = new HashSet<(int, int)>();
    }
    public partial class Role
    {
        /// <summary>The dragon boat wheel's spins (the activity's Process) and its milestones (ConfigDragonFestContinuou ids) claimed.</summary>
        public int JuneDraws;
        public readonly HashSet<int> JuneClaims = new HashSet<int>();
        /// <summary>The panic-buying shop's day, its goods a shelf (ConfigPanicBuyingItem id -> ConfigPanicBuyingLibrary id) and how many of each bought.</summary>
        public DateTime PanicDay;
        public readonly Dictionary<int, int> PanicGoods = new Dictionary<int, int>(), PanicBought = new Dictionary<int, int>();
    }
    public partial class Role
    {
        /// <summary>The wheels' spins (their activities' Process) and milestones claimed (Ext1): 0 the wheel, 1 the anniversary wheel.</summary>
        public readonly int[] WheelSpins = new int[2];
        public readonly HashSet<int>[] WheelClaims = { new HashSet<int>(), new HashSet<int>() };
    }
    public partial class Role
    {
        /// <summary>The full war: the items handed in (item -> count), the points they gave, the tiers (ConfigFullWar ids) taken.</summary>
        public readonly Dictionary<int, int> FullWarHanded = new Dictionary<int, int>();
        public int FullWarScore;
        public readonly HashSet<int> FullWarTakes = new HashSet<int>();
    }
    public partial class Role
    {
        /// <summary>The word collection's exchanges (ConfigSetsWord id -> times); the recharge week's first day and its tiers (ConfigCumulative ids) claimed.</summary>
        public readonly Dictionary<int, int> WordsExchanged = new Dictionary<int, int>();
        public DateTime ChargeWeek;
        public readonly HashSet<int> ChargeClaims = new HashSet<int>();
    }
    public partial class Role
    {
        /// <summary>The carnival wheel's draws, its milestones (ConfigCarnivalGuarantee ids) claimed, its points' prize taken; the second lucky bag's score.</summary>
        public int CarnivalDraws, LuckyBagTwoScore;
        public readonly HashSet<int> CarnivalClaims = new HashSet<int>();
        public bool CarnivalPrize;
    }
    public partial class Role
    {
        /// <summary>The days the role entered the game and the continuous logins' rows (ConfigLoginReward type 3 ids) taken.</summary>
        public readonly HashSet<DateTime> LoginDays = new HashSet<DateTime>();
        public readonly HashSet<int> LoginsTwo = new HashSet<int>();
        /// <summary>The continuous recharge's days and boxes (ConfigContinuousRecharge ids) taken.</summary>
        public readonly HashSet<int> StreakDaysTaken = new HashSet<int>(), StreakBoxesTaken = new HashSet<int>();
        /// <summary>The beginner gift (ConfigNewPreferential id) ordered and not paid yet, and each gift's times bought.</summary>
        public int BeginnerOrder;
        public readonly Dictionary<int, int> BeginnerGiftsBought = new Dictionary<int, int>();
    }
}
