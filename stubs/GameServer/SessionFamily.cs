// Stands in for the game's server: the families, their members, posts, funds, applications and events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ILGame;
using ProtoVO;

namespace GameServer
{
    public partial class Role
    {
        public Family Family;
        public int FamilyPost, FamilyDevote;
        public long FamilyJoinTime;
        /// <summary>What the family auction owes the role while it was away: money or item id -> count.</summary>
        public readonly Dictionary<int, int> FamilyOwed = new Dictionary<int, int>();
        /// <summary>The pet the role has placed in the family (FamilyPetsRaiseView's setting button), 0 for none.</summary>
        public int FamilyPetId;
        /// <summary>Today's feeds (the day they count for): of other members' pets by the role, and of the role's placed pet by others.</summary>
        public int FeedDay, FedOthers, PetFedTimes;
        /// <summary>The boss buffs the role bought for itself (ConfigFamilyBossBuff ids of type 2).</summary>
        public readonly List<int> BossBuffs = new List<int>();
        /// <summary>The role's family guardians: part id (ConfigFamilyGuardianPart) -> its level and stages.</summary>
        public readonly Dictionary<int, GuardPart> Guard = new Dictionary<int, GuardPart>();
        /// <summary>Where the role stood when it entered a manor's map (map, x, y), for leaving it; null when not in one.</summary>
        public int[] ManorFrom;
        /// <summary>The manors (ConfigHamlet ids) whose family war the role is out of, beaten in a challenge.</summary>
        public readonly HashSet<int> WarOut = new HashSet<int>();
    }

    /// <summary>One guardian part: its level (1..3) and, by attribute, one stage a level (index level - 1).</summary>
    public class GuardPart
    {
        public int Level = 1;
        public readonly Dictionary<int, PBFamilyGuardianMysteryStage[]> Stages = new Dictionary<int, PBFamilyGuardianMysteryStage[]>();
    }

    public class Family
    {
        public int Id, Level = 1, Guard, AutoJoin, PetLevel = 1, Spirit;
        public string Name, Purpose;
        public readonly List<Role> Members = new List<Role>();
        /// <summary>Applicant id -> reason.</summary>
        public readonly Dictionary<int, string> Applies = new Dictionary<int, string>();
        /// <summary>Funds by the attribute keys that the client reads (ConfigDefinitionVO.clanMoney, clanPower, clanSnack).</summary>
        public readonly Dictionary<int, int> Funds = new Dictionary<int, int>();
        public readonly List<PBFamilyEvent> Events = new List<PBFamilyEvent>();
        /// <summary>The roles checked in on CheckInDay (FeedToday's day).</summary>
        public readonly HashSet<int> CheckedIn = new HashSet<int>();
        public int CheckInDay;
        /// <summary>ConfigFamilyShop id -> what is left of its limitTotal (-1: no limit).</summary>
        public readonly Dictionary<int, int> Stock = new Dictionary<int, int>();
        /// <summary>ConfigHamlet id -> the family's bid for the manor, paid from its funds.</summary>
        public readonly Dictionary<int, int> Bids = new Dictionary<int, int>();
        /// <summary>ConfigHamlet id -> the family's points in the manor's family war.</summary>
        public readonly Dictionary<int, int> WarPoints = new Dictionary<int, int>();
        /// <summary>The family boss: its blood (percent), each member's damage to it; the lots its loot put up, the takings of those sold.</summary>
        public int BossBlood = 100, AuctionTotal;
        /// <summary>When its first fight began and, once beaten, how long it stood (seconds).</summary>
        public long BossStart, BossTime;
        public readonly Dictionary<int, int> BossHurt = new Dictionary<int, int>();
        public readonly List<Lot> Lots = new List<Lot>();
        /// <summary>The feeds of members' pets by other members, yesterday's and today's (FeedDay of the day).</summary>
        public readonly List<FeedNote> FeedLog = new List<FeedNote>();
        /// <summary>The boss buffs bought for the whole family (ConfigFamilyBossBuff ids of type 1).</summary>
        public readonly List<int> BossBuffs = new List<int>();
        /// <summary>The elite monster: the one summoned (null when none), the last one fought, and the next to summon (ConfigFamilyEliteMonster id).</summary>
        public Elite EliteNow, EliteLast;
        public int EliteNext, EliteLevel = 1;
        /// <summary>Each member's best damage in one fight against an elite monster.</summary>
        public readonly Dictionary<int, int> EliteBest = new Dictionary<int, int>();
        /// <summary>The family's pet race seats (FamilyPetsTypeSelectWindow): grid id -> its race (ConfigRace id, 0 for none) and the end of its cooldown.</summary>
        public readonly Dictionary<int, PBFamilyPetRace> PetSeats = new Dictionary<int, PBFamilyPetRace>();
        /// <summary>The patriarch's pet that guards the family (its kind is Guard), and the roles invited to join.</summary>
        public RolePet GuardPet;
        public readonly HashSet<int> Invited = new HashSet<int>();
    }

    /// <summary>A summoned elite monster: its row, level, blood, stage (1 fought, 2 over), when the fight and the loot's allocation end,
    /// each member's damage, the boxes dropped (drop tier -> drop group ids) and the loot to allocate (pool 1 drawn, 2 and 3 auctioned).</summary>
    public class Elite
    {
        public int ConfigId, Level, MaxHp, Hp, State = 1, Refresh;
        public long End, AllocateEnd;
        public bool Allocated;
        /// <summary>The auction of pools 2 and 3 (FamilyBossAuctionWindow): launched, the last time to launch it, the end of the bidding pool (2),
        /// the lot of pool 3 under the hammer and its end, the takings by currency, the roles in the room, the clock that runs it.</summary>
        public bool Launched, BiddingOver;
        public long LaunchEnd, BiddingEnd, LotEnd;
        public int Current;
        public readonly Dictionary<int, int> Takings = new Dictionary<int, int>();
        public readonly List<Role> Room = new List<Role>();
        public System.Threading.Timer Clock;
        public readonly Dictionary<int, int> Damage = new Dictionary<int, int>();
        public readonly List<PBFamilyEliteMonsterDrop> Drops = new List<PBFamilyEliteMonsterDrop>();
        public readonly List<PBFamilyEliteMonsterAuctionDrop> Loot = new List<PBFamilyEliteMonsterAuctionDrop>();
    }

    /// <summary>One feed: its day, the fed pet's owner, and what the record shows (the feeder, its own placed pet, the fed pet's name, the rise).</summary>
    public class FeedNote
    {
        public int Day, OwnerId;
        public PBFamilyPetFeedRecord Record;
    }

    /// <summary>A lot of the family auction: its item, the highest bid and bidder, the bids, and when it closes (seconds).</summary>
    public class Lot
    {
        public PBFamilyBossAuctionItme Item;
        public int Type;
        public long End;
    }

    public partial class GameSession
    {
        // Posts (ConfigClanJob ids): the patriarch, the vice patriarch, an elder; a new member's post.
        const int PostLeader = 1, PostVice = 2, PostMember = 100;
        // Family events (language ids that FamilyWindow formats with the event's params).
        const int EventCreated = 19001, EventJoined = 19002, EventLeft = 19003;
        // Tips (ConfigTip): a name that is taken (as NameRefused's), a guardian stage meditated its Cultures times.
        const int TipNameTaken = 1001, TipMeditated = 45031;
        static readonly List<Family> s_families = new List<Family>();
        static readonly List<ConfigClanJobVO> s_posts = Platform.Rows<ConfigClanJobVO>("ConfigClanJob", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyShopVO> s_shop = Platform.Rows<ConfigFamilyShopVO>("ConfigFamilyShop", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyGuardianPartVO> s_guardParts = Platform.Rows<ConfigFamilyGuardianPartVO>("ConfigFamilyGuardianPart", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyGuardianAttributeVO> s_guardAttrs = Platform.Rows<ConfigFamilyGuardianAttributeVO>("ConfigFamilyGuardianAttribute", (vo, br) => vo.readFromBytes(br));
        static readonly Random s_guardRandom = new Random();
        static readonly List<ConfigFamilyMagicVO> s_spirits = Platform.Rows<ConfigFamilyMagicVO>("ConfigFamilyMagic", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigHamletVO> s_hamlets = Platform.Rows<ConfigHamletVO>("ConfigHamlet", (vo, br) => vo.readFromBytes(br));
        static int s_nextFamily = 100;
        static readonly List<ConfigFamilyPetDetVO> s_petDet = Platform.Rows<ConfigFamilyPetDetVO>("ConfigFamilyPetDet", (vo, br) => vo.readFromBytes(br));
        /// <summary>A pet's family attributes (ConfigFamilyPetDet.attributeType -> value), raised by cookies; each starts at 0.</summary>
        static readonly ConditionalWeakTable<RolePet, Dictionary<int, int>> s_petAttrs = new ConditionalWeakTable<RolePet, Dictionary<int, int>>();

        static Dictionary<int, int> PetAttrs(RolePet p) =>
            s_petAttrs.GetValue(p, _ => s_petDet.Select(d => d.attributeType).Distinct().ToDictionary(k => k, k => 0));

        /// <summary>Called by ToPB (SessionPet.cs): every pet carries its family attributes.</summary>
        static partial void FamilyPetAttrs(RolePet p, PBPet pb);
        static partial void FamilyPetAttrs(RolePet p, PBPet pb)
        {
            lock (s_petAttrs) foreach (var kv in PetAttrs(p)) pb.FamilyPetAttrs.Add(new KeyValueMap { AttrKey = kv.Key, AttrValue = kv.Value });
            lock (s_social) pb.FamilyGuard = s_families.Any(f => f.GuardPet == p) ? 1 : 0;
        }

        /// <summary>The family's members with the pets they placed, the family's pet level and the feeds left today.</summary>
        void SendFamilyPets()
        {
            FeedNewDay(m_role);
            var ack = new AckFamilyPetList { RestCount = ConfigFamilyPetAllocateVO.feedingTimes - m_role.FedOthers, FamilyPetLevel = m_role.Family?.PetLevel ?? 0,
                RestBeFeedCount = ConfigFamilyPetAllocateVO.feedingTimesFed - m_role.PetFedTimes };
            foreach (Role r in m_role.Family?.Members ?? new List<Role>())
            {
                RolePet p = r.Pets.FirstOrDefault(x => x.Id == r.FamilyPetId);
                FeedNewDay(r);
                ack.MemberMap.Add(new PBFamilyPet { PlayerId = r.Id, NickName = r.Name, PetId = p?.Id ?? 0, Status = p != null ? 1 : 0,
                    Level = p?.Level ?? 0, Transmigration = p?.Rebirth ?? 0, PetConfigId = p?.ConfigId ?? 0, FeedRestCount = ConfigFamilyPetAllocateVO.feedingTimesFed - r.PetFedTimes });
            }
            m_send(1076, ack);
        }

        static int FeedToday => (int)(Today() - DateTime.MinValue).TotalDays;

        /// <summary>A new day starts the role's feed counts afresh.</summary>
        static void FeedNewDay(Role r)
        {
            if (r.FeedDay == FeedToday) return;
            r.FeedDay = FeedToday;
            r.FedOthers = r.PetFedTimes = 0;
        }

        /// <summary>The stand-in's family: led by its third player, with its fourth as a member.</summary>
        static List<Family> Families
        {
            get
            {
                if (s_families.Count == 0 && Others.Count >= 4)
                {
                    Family f = NewFamily(Others[2], Others[2].Name + "'s Hall", "Friends of the forest", 0);
                    FamilyJoin(f, Others[3]);
                    // It signs up for the desert manor's war at its base price.
                    ConfigHamletVO h = s_hamlets.Find(x => x.id == 2);
                    if (h != null) { f.Bids[h.id] = h.applyReputation; f.Funds[ConfigDefinitionVO.clanMoney] -= h.applyReputation; }
                }
                return s_families;
            }
        }

        static Family NewFamily(Role leader, string name, string purpose, int guard)
        {
            var f = new Family { Id = ++s_nextFamily, Name = name, Purpose = purpose ?? "", Guard = guard };
            f.Funds[ConfigDefinitionVO.clanMoney] = 1000;
            f.Funds[ConfigDefinitionVO.clanPower] = 100;
            f.Funds[ConfigDefinitionVO.clanSnack] = 0;
            s_families.Add(f);
            FamilyJoin(f, leader);
            leader.FamilyPost = PostLeader;
            FamilyEvent(f, EventCreated, leader.Name);
            return f;
        }

        static void FamilyEvent(Family f, int id, params string[] args)
        {
            var e = new PBFamilyEvent { Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), ConfigId = id };
            e.Params.AddRange(args);
            f.Events.Insert(0, e);
        }

        static void FamilyJoin(Family f, Role r)
        {
            f.Applies.Remove(r.Id);
            f.Members.Add(r);
            r.Family = f;
            r.FamilyPost = PostMember;
            r.FamilyDevote = 0;
            r.FamilyJoinTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            foreach (Family other in s_families) other.Applies.Remove(r.Id);
            if (f.Members.Count > 1) FamilyEvent(f, EventJoined, r.Name);
            SendFamilyId(r);
        }

        static void FamilyLeave(Role r)
        {
            Family f = r.Family;
            f.Members.Remove(r);
            r.Family = null;
            r.FamilyPost = 0;
            if (f.Members.Count == 0) s_families.Remove(f);
            else
            {
                // The patriarch's post passes to the member of the highest post.
                if (!f.Members.Any(m => m.FamilyPost == PostLeader)) f.Members.OrderBy(m => m.FamilyPost).First().FamilyPost = PostLeader;
                FamilyEvent(f, EventLeft, r.Name);
            }
            SendFamilyId(r);
            // The code closes FamilyWindow and opens JoinTheFamilyWindow on the family list (FamilyProxy.ResAckAllFamilyList).
            SendFamilyList(r);
        }

        static void SendFamilyList(Role r)
        {
            var ack = new AckAllFamilyList();
            foreach (Family f in Families) ack.Infos.Add(FamilySimple(f));
            SendTo(r, 3102, ack);
        }

        /// <summary>The role's family id and name in its player data (AckUpdatePlayerInfo).</summary>
        static void SendFamilyId(Role r)
        {
            SendTo(r, 151, new AckUpdatePlayerInfo { Playinfo = new PBPlayerInfo { FamilyId = r.Family?.Id ?? 0, FamilyName = r.Family?.Name ?? "" } });
        }

        static PBFamilySimpleInfo FamilySimple(Family f)
        {
            var s = new PBFamilySimpleInfo
            {
                FamilyId = f.Id, FamilyName = f.Name, MemberSzie = f.Members.Count, Level = f.Level, Purpose = f.Purpose,
                Guard = f.Guard, AutoJoin = f.AutoJoin, Spirit = f.Spirit, LeaderInfo = Simple(f.Members.First(m => m.FamilyPost == PostLeader), null),
            };
            foreach (var kv in f.Funds) s.Attributes.Add(new KeyValueMap { AttrKey = kv.Key, AttrValue = kv.Value });
            return s;
        }

        /// <summary>The family shop's shown rows with their stock (AckFamilyShopItemList, 3122).</summary>
        void SendFamilyShop(Family f)
        {
            var ack = new AckFamilyShopItemList();
            foreach (ConfigFamilyShopVO row in s_shop.Where(x => x.isShow == 1))
                ack.ShopItemList.Add(new PBFamilyShopItem { ConfigId = row.id, Stock = f.Stock.TryGetValue(row.id, out int left) ? left : row.limitTotal });
            m_send(3122, ack);
        }

        static readonly Lazy<List<ConfigRaceVO>> s_races = new Lazy<List<ConfigRaceVO>>(() => Platform.Rows<ConfigRaceVO>("ConfigRace", (vo, br) => vo.readFromBytes(br)));

        /// <summary>The family's seats (occupationQuantity's last row): those beyond the count for the manors it holds wait for manors.</summary>
        static AckFamilyPetRaceList PetSeats(Family f)
        {
            var q = ConfigFamilyPetAllocateVO.occupationQuantity;
            int open = q[Math.Min(s_holders.Values.Count(x => x.Family == f), q.GetLength(0) - 1), 1];
            var ack = new AckFamilyPetRaceList();
            for (int grid = 1; grid <= q[q.GetLength(0) - 1, 1]; grid++)
            {
                if (!f.PetSeats.TryGetValue(grid, out PBFamilyPetRace seat)) f.PetSeats[grid] = seat = new PBFamilyPetRace { GridId = grid };
                seat.HamletGrid = grid > q[0, 1];
                seat.Unavailable = grid > open;
                ack.FamilyPetSeats.Add(seat);
            }
            return ack;
        }

        /// <summary>The role's guardian part, made at level 1 with an empty stage a level for each attribute of its rows.</summary>
        GuardPart Guard(int partId)
        {
            if (!m_role.Guard.TryGetValue(partId, out GuardPart g))
            {
                m_role.Guard[partId] = g = new GuardPart();
                foreach (int attr in s_guardAttrs.Where(a => a.partId == partId).Select(a => a.AttrType).Distinct())
                    g.Stages[attr] = Enumerable.Range(1, 3).Select(lv => new PBFamilyGuardianMysteryStage
                        { Level = lv, PerfectCount = 1, CurrPerfectValue = GuardRow(partId, lv, attr)?.AttrMax ?? 0 }).ToArray();
            }
            return g;
        }

        static ConfigFamilyGuardianAttributeVO GuardRow(int partId, int level, int attr)
        {
            return s_guardAttrs.Find(a => a.partId == partId && a.Level == level && a.AttrType == attr);
        }

        PBFamilyGuardianComponent GuardComponent(int partId)
        {
            GuardPart g = Guard(partId);
            var c = new PBFamilyGuardianComponent { ConfigId = partId, Level = g.Level };
            foreach (var kv in g.Stages)
            {
                var m = new PBFamilyGuardianMystery { AttrId = kv.Key };
                m.Stages.AddRange(kv.Value);
                c.Mysteries.Add(m);
            }
            return c;
        }

        /// <summary>Pays each [item, count] of a cost; nothing is taken when one is short.</summary>
        bool PayAll(IEnumerable<List<int>> cost)
        {
            var paid = new List<List<int>>();
            foreach (List<int> c in cost)
            {
                if (!ChangeItem(c[0], -c[1])) { foreach (List<int> back in paid) ChangeItem(back[0], back[1]); return false; }
                paid.Add(c);
            }
            return true;
        }

        /// <summary>Seconds until the manor's sign-up ends (its row's hour, signUpEndTime, today or tomorrow).</summary>
        static int SignUpLeft(ConfigHamletVO h)
        {
            DateTime now = DateTime.Now, end = now.Date.AddHours(h.signUpEndTime);
            return (int)((end <= now ? end.AddDays(1) : end) - now).TotalSeconds;
        }

        static bool IsWarMap(int mapId) => mapId >= 116000 && mapId <= 116003;

        /// <summary>The stand-in's rule: a won challenge gives the winner's family these points.</summary>
        const int WarWinPoints = 10;

        /// <summary>The manor's fight opens at its sign-up's end (signUpEndTime) and lasts the rest of the day.</summary>
        static DateTime WarStart(ConfigHamletVO h) => DateTime.Now.Date.AddHours(h.signUpEndTime);

        /// <summary>A member of a family signed up for the manor, on its map (a made-up role is always there) and not beaten yet.</summary>
        static bool InWar(Role r, ConfigHamletVO h) => r.Family?.Bids.ContainsKey(h.id) == true && !r.WarOut.Contains(h.id) && (r.IsOther || r.MapId == h.mapId);

        /// <summary>The family war on a manor's fight map (3130), as the role sees it: its family's members there and points, the
        /// families signed up ranked by points, the rivals' members left to challenge, and when the fight opens (ms, at the sign-up's end).</summary>
        void SendWarFight(ConfigHamletVO h)
        {
            Family mine = m_role.Family;
            int Points(Family f) => f != null && f.WarPoints.TryGetValue(h.id, out int p) ? p : 0;
            var ack = new AckFamilyWarFightInfo
            {
                MyFamilyMember = mine == null ? 0 : mine.Members.Count(m => m.MapId == h.mapId && InWar(m, h)),
                CurTeamGrade = Points(mine),
                PvpType = h.pvpType, FightOpenTime = new DateTimeOffset(WarStart(h)).ToUnixTimeMilliseconds(),
            };
            int rank = 0;
            foreach (Family f in Families.Where(x => x.Bids.ContainsKey(h.id)).OrderByDescending(Points))
            {
                ack.Ranks.Add(new PBFamilyWarCurrentGrade
                {
                    Rank = ++rank, FamilyId = f.Id, FamilyName = f.Name, Grade = Points(f),
                    ServerId = Accounts.ServerId, ServerName = Accounts.ServerName,
                });
                if (f != mine) foreach (Role r in f.Members.Where(r => InWar(r, h))) ack.FightPlayers.Add(Simple(r, m_role));
            }
            m_send(3130, ack);
        }

        /// <summary>The manors' holders (ConfigHamlet id -> the family that won its last war, and the day it took the manor); the day of the wars signed up for.</summary>
        static readonly Dictionary<int, (Family Family, DateTime Since)> s_holders = new Dictionary<int, (Family, DateTime)>();
        static DateTime s_warDay = DateTime.Now.Date;

        /// <summary>Once the wars' day is over, each manor's war settles: the families signed up, ranked by their points (then their bids), get its
        /// awards to each member (FamilyWarAward1 the first, 2 the second, 4 every one), the first holds the manor, and the sign-ups start afresh.</summary>
        static void WarSettle()
        {
            if (DateTime.Now.Date <= s_warDay) return;
            s_warDay = DateTime.Now.Date;
            foreach (ConfigHamletVO h in s_hamlets.Where(x => x.isUse == 1))
            {
                var ranked = s_families.Where(f => f.Bids.ContainsKey(h.id)).OrderByDescending(f => f.WarPoints.TryGetValue(h.id, out int p) ? p : 0).ThenByDescending(f => f.Bids[h.id]).ToList();
                for (int i = 0; i < ranked.Count; i++)
                    foreach (List<int> a in (i == 0 ? h.FamilyWarAward1 : i == 1 ? h.FamilyWarAward2 : new List<List<int>>()).Concat(h.FamilyWarAward4).Where(x => x.Count > 1))
                        foreach (Role m in ranked[i].Members) Pay(m, a[0], a[1]);
                if (ranked.Count > 0 && (!s_holders.TryGetValue(h.id, out var held) || held.Family != ranked[0])) s_holders[h.id] = (ranked[0], s_warDay);
                foreach (Family f in ranked) { f.Bids.Remove(h.id); f.WarPoints.Remove(h.id); }
                foreach (Role r in Accounts.Roles.Values.Concat(Others)) r.WarOut.Remove(h.id);
            }
        }

        /// <summary>The manors in use with the bids on them; the sign-up ends at the row's hour (signUpEndTime) today or tomorrow.</summary>
        void SendWarSignUp()
        {
            WarSettle();
            var ack = new AckFamilyWarSignUpInfo();
            foreach (ConfigHamletVO h in s_hamlets.Where(x => x.isUse == 1))
            {
                var bids = s_families.Where(f => f.Bids.ContainsKey(h.id)).Select(f => f.Bids[h.id]).ToList();
                ack.Infos.Add(new PBFamilyWarSignUpInfo
                {
                    ConfigId = h.id, EndTime = SignUpLeft(h), BasePrice = h.applyReputation, JoinFamilyNum = bids.Count,
                    MaxPrice = bids.Count > 0 ? bids.Max() : 0, MyPrice = m_role.Family != null && m_role.Family.Bids.TryGetValue(h.id, out int mine) ? mine : 0, PvpType = h.pvpType,
                });
            }
            m_send(3126, ack);
        }

        static void SendMyFamily(Role r)
        {
            Family f = r.Family;
            var ack = new AckMyFamilyInfo();
            if (f != null)
            {
                ack.Info = new PBFamilyInfo { SimpleInfo = FamilySimple(f) };
                foreach (Role m in f.Members)
                    ack.Info.Members.Add(new PBFamilyMember { FamilyMemberId = m.Id, Position = m.FamilyPost, JoinTime = m.FamilyJoinTime, Devote = m.FamilyDevote, PlayerInfo = Simple(m, r) });
            }
            SendTo(r, 3106, ack);
        }

        /// <summary>The family's boss and auction states (nothing asks for them: they answer FamilyWindow's request of its pet seats as it shows, when it listens).</summary>
        static void SendFamilyStates(Role r)
        {
            Family f = r.Family;
            SendTo(r, 4102, new AckFamilyBossStatus { Status = f.BossBlood > 0 ? 1 : 2 });
            SendTo(r, 4108, new AckFamilyAuctionStatus { Status = f.Lots.Any(l => l.Item.State == 1) ? 1 : 2, Countdown = 2 });
        }

        static void SendFamilyApplies(Family f)
        {
            var ack = new AckApplyJoinList();
            foreach (var kv in f.Applies)
                if (FindRole(kv.Key) is Role r)
                    ack.Infos.Add(new PBFamilyApplyInfo { PlayerId = r.Id, PlayerName = r.Name, Level = r.Level, Reason = kv.Value });
            foreach (Role m in f.Members.Where(m => m.FamilyPost <= PostVice)) SendTo(m, 3108, ack);
        }

        static partial void FillSimple(PBSimplePlayerInfo p, Role r)
        {
            if (r.Family == null) return;
            p.ClanId = r.Family.Id;
            p.ClanName = r.Family.Name;
            p.ClanJoinTime = r.FamilyJoinTime;
        }

        static partial void SameFamily(Role a, Role b, ref bool same)
        {
            same = a.Family != null && a.Family == b.Family;
        }

        /// <summary>The acting role's family when its post is at least <paramref name="post"/> (a lower number is a higher post).</summary>
        Family MyFamily(int post)
        {
            Family f = m_role.Family;
            return f != null && m_role.FamilyPost <= post ? f : null;
        }

        partial void RegisterFamily()
        {
            On<ReqAllFamilyList>(3101, req => { lock (s_social) SendFamilyList(m_role); });
            On<ReqMyFamilyInfo>(3105, req => { lock (s_social) SendMyFamily(m_role); });
            On<ReqCreateFamily>(3104, req =>
            {
                lock (s_social)
                {
                    // Refused with an empty or taken name (the name tip), in a family already, or without the cost (SetFamilyCost: item, count).
                    string name = (req.FamilyName ?? "").Trim();
                    if (name.Length == 0 || m_role.Family != null) return;
                    if (Families.Any(f => f.Name == name)) { Tip(TipNameTaken); return; }
                    if (!ChangeItem(ConfigAllControlVO.SetFamilyCost[0], -ConfigAllControlVO.SetFamilyCost[1])) { Tip(ErrMoney); return; }
                    NewFamily(m_role, name, req.Purpose, req.Guard);
                    SendMyFamily(m_role);
                }
            });
            On<ReqApplyJoinFamily>(3103, req =>
            {
                lock (s_social)
                {
                    Family f = Families.FirstOrDefault(x => x.Id == req.FamilyId);
                    if (f == null || m_role.Family != null) return;
                    // The stand-in's family, or one that takes members at once, lets the applicant in.
                    if (f.AutoJoin == 1 || f.Members.All(m => m.IsOther))
                    {
                        FamilyJoin(f, m_role);
                        SendMyFamily(m_role);
                        return;
                    }
                    f.Applies[m_role.Id] = req.Reason ?? "";
                    SendFamilyApplies(f);
                }
            });
            On<ReqApplyJoinList>(3109, req => { lock (s_social) if (MyFamily(PostVice) is Family f) SendFamilyApplies(f); });
            On<ReqFamilyAcceptJoin>(3118, req =>
            {
                lock (s_social)
                {
                    Family f = MyFamily(PostVice);
                    Role r = FindRole(req.PlayerId);
                    if (f == null || r == null || !f.Applies.ContainsKey(r.Id)) return;
                    if (r.Family == null) FamilyJoin(f, r);
                    else f.Applies.Remove(r.Id);
                    SendFamilyApplies(f);
                    SendMyFamily(m_role);
                }
            });
            On<ReqClearApplyJoinList>(3110, req => { lock (s_social) if (MyFamily(PostVice) is Family f) { f.Applies.Clear(); SendFamilyApplies(f); } });
            On<ReqAutoJoin>(3111, req => { lock (s_social) if (MyFamily(PostVice) is Family f) { f.AutoJoin = req.Op; SendMyFamily(m_role); } });
            On<ReqQuitFamily>(3107, req => { lock (s_social) if (m_role.Family != null) FamilyLeave(m_role); });
            On<ReqKickFamilyMember>(3117, req =>
            {
                lock (s_social)
                {
                    Role r = FindRole(req.PlayerId);
                    if (MyFamily(PostVice) is Family f && r?.Family == f && r.FamilyPost > m_role.FamilyPost) { FamilyLeave(r); SendMyFamily(m_role); }
                }
            });
            On<ReqAppointFamilyPosition>(3116, req =>
            {
                lock (s_social)
                {
                    // A higher post appoints a lower member to a post with room left (its amount); appointing a patriarch hands the post over.
                    Role r = FindRole(req.PlayerId);
                    Family f = MyFamily(PostVice);
                    ConfigClanJobVO post = s_posts.Find(p => p.id == req.ConfigId);
                    if (f == null || r?.Family != f || r.FamilyPost <= m_role.FamilyPost || req.ConfigId < m_role.FamilyPost || post == null) return;
                    if (req.ConfigId != PostLeader && f.Members.Count(m => m.FamilyPost == req.ConfigId) >= post.amount) return;
                    if (req.ConfigId == PostLeader) m_role.FamilyPost = PostMember;
                    r.FamilyPost = req.ConfigId;
                    SendMyFamily(m_role);
                }
            });
            On<ReqModifyFamilyString>(3113, req =>
            {
                lock (s_social)
                {
                    if (!(MyFamily(PostVice) is Family f) || string.IsNullOrWhiteSpace(req.Value)) return;
                    // A new name is one no family has, and takes a rename card (changefamilyNameId), which the code requires.
                    if (req.Type == 1 && Families.Any(x => x.Name == req.Value)) { Tip(TipNameTaken); return; }
                    if (req.Type == 1 && !ChangeItem(ConfigAllControlVO.changefamilyNameId[0], -1)) { Tip(ErrMaterials); return; }
                    if (req.Type == 1) f.Name = req.Value;
                    else f.Purpose = req.Value;
                    SendMyFamily(m_role);
                    if (req.Type == 1) foreach (Role m in f.Members) SendFamilyId(m);
                }
            });
            // The family's pet race seats: the patriarch or vice sets a race in an open seat out of its cooldown (petCategoriesCountdown).
            On<ReqFamilyPetRaceList>(3183, req => { lock (s_social) if (m_role.Family is Family f) { SendTo(m_role, 3184, PetSeats(f)); SendFamilyStates(m_role); } });
            On<ReqFamilyPetRace>(3181, req =>
            {
                lock (s_social)
                {
                    if (!(MyFamily(PostVice) is Family f)) return;
                    PetSeats(f);
                    long now = Accounts.NowSeconds();
                    foreach (PBFamilyPetGrid g in req.Grids)
                        if (f.PetSeats.TryGetValue(g.GridId, out PBFamilyPetRace seat) && !seat.Unavailable && seat.ConfigId != g.ConfigId && seat.EndTime <= now
                            && (g.ConfigId == 0 || s_races.Value.Any(r => r.id == g.ConfigId)))
                        {
                            seat.ConfigId = g.ConfigId;
                            seat.EndTime = g.ConfigId == 0 ? 0 : now + ConfigFamilyPetAllocateVO.petCategoriesCountdown;
                        }
                    foreach (Role m in f.Members) SendTo(m, 3184, PetSeats(f));
                }
            });
            // The family spirit (FamilyElvesWindow): the patriarch or vice changes it for its ConfigFamilyMagic cost, from the family's funds when it is one of them.
            On<ReqModifyFamilySpirit>(3114, req =>
            {
                lock (s_social)
                {
                    Family f = MyFamily(PostVice);
                    ConfigFamilyMagicVO row = s_spirits.Find(x => x.ID == req.ConfigId);
                    if (f == null || row == null || f.Spirit == row.ID) return;
                    bool fund = f.Funds.ContainsKey(row.changeCostType);
                    if (fund ? f.Funds[row.changeCostType] < row.changeCostValue : !ChangeItem(row.changeCostType, -row.changeCostValue)) { Tip(ErrMaterials); return; }
                    if (fund) f.Funds[row.changeCostType] -= row.changeCostValue;
                    f.Spirit = row.ID;
                    SendMyFamily(m_role);
                }
            });
            On<ReqFamilyEvent>(3124, req =>
            {
                var ack = new AckFamilyEvent();
                lock (s_social) if (m_role.Family != null) ack.Infos.AddRange(m_role.Family.Events);
                m_send(3112, ack);
            });
            On<ReqFamilyCheckIn>(3119, req =>
            {
                lock (s_social)
                {
                    Family f = m_role.Family;
                    if (f == null) return;
                    // One check-in a role a day: funds, the role's devotion and its contribution (the shop's money) grow.
                    if (f.CheckInDay != FeedToday) { f.CheckInDay = FeedToday; f.CheckedIn.Clear(); }
                    if (f.CheckedIn.Add(m_role.Id))
                    {
                        f.Funds[ConfigDefinitionVO.clanMoney] += 10;
                        m_role.FamilyDevote += 10;
                        ChangeAttr(ConfigDefinitionVO.clanReputation, 10);
                    }
                    m_send(3120, new AckFamilyCheckIn { Status = 1 });
                    SendMyFamily(m_role);
                }
            });
            On<ReqFamilyShopItemList>(3123, req => { lock (s_social) if (m_role.Family is Family f) SendFamilyShop(f); });
            On<ReqBuyFamilyShopItem>(3121, req =>
            {
                lock (s_social)
                {
                    // Bought within the family's stock and the role's level, paid in the row's money or item.
                    Family f = m_role.Family;
                    ConfigFamilyShopVO row = s_shop.Find(x => x.id == req.ConfigId && x.isShow == 1);
                    if (f == null || row == null || req.Count < 1 || m_role.Level < row.limitLevel) return;
                    int stock = f.Stock.TryGetValue(row.id, out int left) ? left : row.limitTotal;
                    if (stock != -1 && stock < req.Count) { Tip(ErrSoldOut); return; }
                    long cost = (long)row.cost * req.Count;
                    if (!ChangeItem(row.type, -cost)) { Tip(ErrMoney); return; }
                    ChangeItem(row.itemId, req.Count);
                    if (stock != -1) f.Stock[row.id] = stock - req.Count;
                    SendFamilyShop(f);
                }
            });
            // Guardians: meditating fills a stage of the part's level (Cultures times, a RandomDropRank amount, or AttrMax / Cultures
            // for the dearer perfect meditation), completing fills its rest once, and a part whose stages are all meditated breaks through
            // for its unlock cost.
            On<ReqFamilyPetList>(1075, req => { lock (s_social) SendFamilyPets(); });
            // Placing a pet (opt 1, or 2 replacing the placed one) or taking it back (3).
            On<ReqFamilyPetOpt>(1073, req =>
            {
                lock (s_social)
                {
                    if (m_role.Family == null || (req.Opt != 3 && !m_role.Pets.Any(p => p.Id == req.PetId))) return;
                    var ack = new AckFamilyPetOpt { Opt = req.Opt, PetId = req.PetId, ReplacedPetId = m_role.FamilyPetId };
                    m_role.FamilyPetId = req.Opt == 3 ? 0 : req.PetId;
                    m_send(1074, ack);
                    SendFamilyPets();
                }
            });
            // A cookie (the consume of the attribute's ConfigFamilyPetDet row that holds its value) raises it by RandomAttRank, up to attributeCap.
            On<ReqFamilyPetFeedCookie>(1079, req =>
            {
                lock (s_social)
                {
                    Role owner = req.PlayerId == m_role.Id ? m_role : m_role.Family?.Members.FirstOrDefault(r => r.Id == req.PlayerId);
                    RolePet pet = owner?.Pets.FirstOrDefault(p => p.Id == req.PetId);
                    if (pet == null) return;
                    // Another member's placed pet is fed free, within the feeder's feeds a day and the pet's.
                    bool free = owner != m_role;
                    FeedNewDay(m_role);
                    FeedNewDay(owner);
                    if (free && (owner.FamilyPetId != pet.Id || m_role.FedOthers >= ConfigFamilyPetAllocateVO.feedingTimes
                        || owner.PetFedTimes >= ConfigFamilyPetAllocateVO.feedingTimesFed)) { Tip(ErrCannot); return; }
                    lock (s_petAttrs)
                    {
                        Dictionary<int, int> attrs = PetAttrs(pet);
                        if (!attrs.TryGetValue(req.AttrId, out int v)) return;
                        ConfigFamilyPetDetVO row = s_petDet.FirstOrDefault(d => d.attributeType == req.AttrId && v >= d.attributeCap[0][0] && v <= d.attributeCap[0][1]);
                        if (row == null || v >= row.attributeCap[0][1]) { Tip(ErrCannot); return; }
                        if (!free && !PayAll(row.consume)) { Tip(ErrMaterials); return; }
                        int old = v;
                        attrs[req.AttrId] = v = Math.Min(row.attributeCap[0][1], v + s_guardRandom.Next(row.RandomAttRank[0][0], row.RandomAttRank[0][1] + 1));
                        if (free)
                        {
                            m_role.FedOthers++;
                            owner.PetFedTimes++;
                            m_role.Family.FeedLog.Add(new FeedNote { Day = FeedToday, OwnerId = owner.Id, Record = new PBFamilyPetFeedRecord
                                { PlayerId = m_role.Id, NickName = m_role.Name, PetId = m_role.FamilyPetId, PetName = pet.Name, AttrId = req.AttrId, AttrValue = v - old } });
                        }
                        m_send(1080, new AckFamilyPetFeedCookie { PlayerId = req.PlayerId, PetId = pet.Id, AttrMap = new KeyValueMap { AttrKey = req.AttrId, AttrValue = v } });
                    }
                    if (owner == m_role) SendPets(pet);
                    else m_send(1078, new AckFamilyPetInfo { PlayerId = owner.Id, PetId = pet.Id, PetInfo = ToPB(pet) });
                    SendFamilyPets();
                }
            });
            // A member's placed pet with its family attributes (the feed window's list).
            On<ReqFamilyPetInfo>(1077, req =>
            {
                lock (s_social)
                {
                    Role owner = m_role.Family?.Members.FirstOrDefault(r => r.Id == req.PlayerId);
                    RolePet pet = owner?.Pets.FirstOrDefault(p => p.Id == req.PetId);
                    if (pet != null) m_send(1078, new AckFamilyPetInfo { PlayerId = owner.Id, PetId = pet.Id, PetInfo = ToPB(pet) });
                }
            });
            // Yesterday's and today's feeds; those about the role's own pets may be fed back.
            On<ReqFamilyPetFeedRecord>(1081, req =>
            {
                var ack = new AckFamilyPetFeedRecord();
                lock (s_social)
                    if (m_role.Family is Family f)
                    {
                        f.FeedLog.RemoveAll(n => n.Day < FeedToday - 1);
                        foreach (FeedNote n in f.FeedLog)
                        {
                            PBFamilyPetFeedRecord r = n.Record;
                            ack.Records.Add(new PBFamilyPetFeedRecord { PlayerId = r.PlayerId, NickName = r.NickName, PetId = r.PetId, PetName = r.PetName,
                                AttrId = r.AttrId, AttrValue = r.AttrValue, Today = n.Day == FeedToday, MyPet = n.OwnerId == m_role.Id });
                        }
                    }
                m_send(1082, ack);
            });
            On<ReqFamilyGuardianPanel>(4501, req =>
            {
                var ack = new AckFamilyGuardianPanel();
                lock (s_social) if (m_role.Family != null) foreach (ConfigFamilyGuardianPartVO p in s_guardParts) ack.Components.Add(GuardComponent(p.id));
                m_send(4502, ack);
            });
            On<ReqFamilyGuardianMeditate>(4503, req =>
            {
                lock (s_social)
                {
                    if (m_role.Family == null || !s_guardParts.Any(p => p.id == req.ConfigId && p.open == 1)) return;
                    GuardPart g = Guard(req.ConfigId);
                    ConfigFamilyGuardianAttributeVO row = GuardRow(req.ConfigId, g.Level, req.AttrId);
                    if (row == null || row.consume.Count < 2) return;
                    PBFamilyGuardianMysteryStage st = g.Stages[req.AttrId][g.Level - 1];
                    if (st.MysteryCount >= row.Cultures) { Tip(TipMeditated); return; }
                    if (!PayAll(new[] { row.consume[req.Perfect ? 1 : 0] })) { Tip(ErrMaterials); return; }
                    if (s_guardRandom.Next(10000) < row.successRate)
                    {
                        int add = req.Perfect ? row.AttrMax / row.Cultures : s_guardRandom.Next(row.RandomDropRank[0][0], row.RandomDropRank[0][1] + 1);
                        st.TotalValue = Math.Min(row.AttrMax, st.TotalValue + add);
                        st.MysteryCount++;
                        st.CurrPerfectValue = row.AttrMax - st.TotalValue;
                    }
                    m_send(4504, new AckFamilyGuardianMeditate { Component = GuardComponent(req.ConfigId) });
                }
            });
            On<ReqFamilyGuardianPerfect>(4505, req =>
            {
                lock (s_social)
                {
                    if (m_role.Family == null || !m_role.Guard.TryGetValue(req.ConfigId, out GuardPart g) || !g.Stages.TryGetValue(req.AttrId, out var stages)) return;
                    ConfigFamilyGuardianAttributeVO row = GuardRow(req.ConfigId, req.Level, req.AttrId);
                    if (row == null || req.Level > g.Level) return;
                    PBFamilyGuardianMysteryStage st = stages[req.Level - 1];
                    if (st.MysteryCount < row.Cultures || st.AlreadyPerfectCount >= st.PerfectCount || st.TotalValue >= row.AttrMax || !PayAll(row.upConsume)) return;
                    st.TotalValue = row.AttrMax;
                    st.AlreadyPerfectCount++;
                    st.CurrPerfectValue = 0;
                    m_send(4506, new AckFamilyGuardianPerfect { Component = GuardComponent(req.ConfigId) });
                }
            });
            On<ReqFamilyGuardianBreakthrough>(4507, req =>
            {
                lock (s_social)
                {
                    if (m_role.Family == null || !m_role.Guard.TryGetValue(req.ConfigId, out GuardPart g) || g.Level >= 3) return;
                    int need = s_guardAttrs.Where(a => a.partId == req.ConfigId && a.Level == g.Level).Sum(a => a.Cultures);
                    // Paid with the part's unlock cost of the next level (UnlockConditions1 for level 2, else 2).
                    ConfigFamilyGuardianPartVO part = s_guardParts.Find(p => p.id == req.ConfigId);
                    if (g.Stages.Values.Sum(st => st[g.Level - 1].MysteryCount) < need || !PayAll(g.Level == 1 ? part.UnlockConditions1 : part.UnlockConditions2)) return;
                    g.Level++;
                    m_send(4508, new AckFamilyGuardianBreakthrough { Component = GuardComponent(req.ConfigId) });
                }
            });
            // The manors' sign-up: the patriarch or vice adds to the family's bid from its funds; a first bid reaches the base price.
            On<ReqFamilyWarSignUpInfo>(3125, req => { lock (s_social) SendWarSignUp(); });
            On<ReqFamilyWarSignUp>(3127, req =>
            {
                lock (s_social)
                {
                    Family f = MyFamily(PostVice);
                    ConfigHamletVO h = s_hamlets.Find(x => x.id == req.ConfigId && x.isUse == 1);
                    if (f == null || h == null || req.Price <= 0) return;
                    int bid = (f.Bids.TryGetValue(h.id, out int old) ? old : 0) + req.Price;
                    if (bid < h.applyReputation || f.Funds[ConfigDefinitionVO.clanMoney] < req.Price) { Tip(bid < h.applyReputation ? TipNotReached : ErrMoney); return; }
                    f.Funds[ConfigDefinitionVO.clanMoney] -= req.Price;
                    f.Bids[h.id] = bid;
                    SendWarSignUp();
                }
            });
            // The manors: a family that bid for one may enter its map; it may fight there once another family bid for it too.
            On<ReqFamilyWarHamletList>(3132, req =>
            {
                var ack = new AckFamilyWarHamletList();
                lock (s_social)
                {
                    WarSettle();
                    foreach (ConfigHamletVO h in s_hamlets.Where(x => x.isUse == 1))
                        ack.Infos.Add(new PBFamilyWarHamlet
                        {
                            ConfigId = h.id, PvpType = h.pvpType, CanEnter = m_role.Family?.Bids.ContainsKey(h.id) == true ? 1 : 0,
                            CanFight = s_families.Count(f => f.Bids.ContainsKey(h.id)) > 1 ? 1 : 0,
                        });
                }
                m_send(3131, ack);
            });
            On<ReqEnterFamilyWarHamlet>(3133, req =>
            {
                lock (s_social)
                {
                    WarSettle();
                    ConfigHamletVO h = s_hamlets.Find(x => x.id == req.ConfigId && x.isUse == 1);
                    ConfigSceneVO scene = h == null ? null : s_scenes.Value.Find(x => x.id == h.mapId);
                    if (scene == null || m_role.Family?.Bids.ContainsKey(h.id) != true) return;
                    if (m_role.ManorFrom == null) m_role.ManorFrom = new[] { m_role.MapId, m_role.X, m_role.Y };
                    EnterScene(h.mapId, scene.size[0] / 2, scene.size[1] / 2);
                    if (IsWarMap(h.mapId)) SendWarFight(h);
                }
            });
            // A challenge on a manor's fight map (FamilyPointsMatchWindow's rivals): once the fight is open, a member still in the war fights a
            // rival's member still in it on the battle's stand-in; the winner's family gets the points and the loser is out of this war.
            On<ReqPvpForFamilyWar>(3134, req =>
            {
                lock (s_social)
                {
                    WarSettle();
                    ConfigHamletVO h = s_hamlets.Find(x => x.id == req.ConfigId && x.mapId == m_role.MapId && IsWarMap(x.mapId));
                    Role target = FindRole(req.TargetId);
                    Family mine = m_role.Family, theirs = target?.Family;
                    if (h == null || !InWar(m_role, h) || theirs == mine || !InWar(target, h)) { Tip(ErrCannot); return; }
                    if (WarStart(h) > DateTime.Now) { Tip(TipNotOpen); return; }
                    EventFight(new[] { ArenaRivalEnemy }, won =>
                    {
                        lock (s_social)
                        {
                            Family f = won ? mine : theirs;
                            f.WarPoints[h.id] = (f.WarPoints.TryGetValue(h.id, out int p) ? p : 0) + WarWinPoints;
                            (won ? target : m_role).WarOut.Add(h.id);
                            foreach (GameSession s in Online.Keys.Where(s => s.m_role?.MapId == h.mapId)) s.SendWarFight(h);
                        }
                    });
                }
            });
            // Leaving a manor's map (its NPC's QuitFamilyBattleWindow) goes back to where the role entered it from.
            On<ReqFamilyWarLeave>(3140, req =>
            {
                int[] from = m_role.ManorFrom;
                ConfigHamletVO h = s_hamlets.Find(x => x.mapId == m_role.MapId);
                if (from == null || h == null) { Tip(ErrCannot); return; }
                m_role.ManorFrom = null;
                EnterScene(from[0], from[1], from[2]);
                // Off the fight map the client closes the war's window.
                if (IsWarMap(h.mapId)) lock (s_social) SendWarFight(h);
            });
            // The manors on the world map (VillagePageView): the family that won each one's last war, and the days it has held it.
            On<ReqFamilyHamletOccupy>(3138, req =>
            {
                var ack = new AckFamilyHamletOccupy();
                lock (s_social)
                {
                    WarSettle();
                    foreach (ConfigHamletVO h in s_hamlets.Where(x => x.isUse == 1))
                    {
                        var info = new PBHamletOccupyInfo { MapId = h.mapId, FamilyName = "", ServerId = Accounts.ServerId, ServerName = Accounts.ServerName };
                        if (s_holders.TryGetValue(h.id, out var held))
                        {
                            info.FamilyId = held.Family.Id;
                            info.FamilyName = held.Family.Name;
                            info.Day = (DateTime.Now.Date - held.Since).Days + 1;
                        }
                        ack.Infos.Add(info);
                    }
                }
                m_send(3139, ack);
            });
            // The patriarch sets one of its pets as the family's guardian (FamilyInforMationView), or clears it with 0.
            On<ReqModifyFamilyGuard>(3115, req =>
            {
                lock (s_social)
                {
                    Family f = MyFamily(PostLeader);
                    RolePet pet = m_role.Pets.Find(x => x.Id == req.ConfigId);
                    if (f == null || (req.ConfigId != 0 && pet == null)) { Tip(ErrCannot); return; }
                    RolePet old = f.GuardPet;
                    f.GuardPet = pet;
                    f.Guard = pet?.ConfigId ?? 0;
                    RolePet[] changed = new[] { old, pet }.Where(x => x != null && m_role.Pets.Contains(x)).ToArray();
                    if (changed.Length > 0) SendPets(changed);
                    SendMyFamily(m_role);
                }
            });
            // A member invites a role in no family (RoleDetailsWindow); the invited one agrees in the code's confirm and joins.
            On<ReqInvitationJoinFamily>(3135, req =>
            {
                lock (s_social)
                {
                    Family f = m_role.Family;
                    Role t = FindRole(req.TargetId);
                    if (f == null || t == null || t.Family != null || SessionOf(t) == null) { Tip(ErrCannot); return; }
                    f.Invited.Add(t.Id);
                    SendTo(t, 3136, new AckInvitationJoinFamily { Invitee = m_role.Id, InviteeName = m_role.Name, FamilyId = f.Id, FamilyName = f.Name });
                }
            });
            On<ReqAgreeInvitation>(3137, req =>
            {
                lock (s_social)
                {
                    Family f = s_families.Find(x => x.Id == req.FamilyId);
                    if (f == null || m_role.Family != null || !f.Invited.Remove(m_role.Id)) { Tip(ErrCannot); return; }
                    FamilyJoin(f, m_role);
                    SendMyFamily(m_role);
                }
            });
            m_onEnter.Add(() => { lock (s_social) if (m_role.Family != null) SendFamilyId(m_role); });
            RegisterFamilyBoss();
            RegisterElite();
        }

        static readonly List<ConfigFamilyBossVO> s_bosses = Platform.Rows<ConfigFamilyBossVO>("ConfigFamilyBoss", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyBossTRVO> s_bossTR = Platform.Rows<ConfigFamilyBossTRVO>("ConfigFamilyBossTR", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyBossAwardVO> s_bossAwards = Platform.Rows<ConfigFamilyBossAwardVO>("ConfigFamilyBossAward", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyBossBuffVO> s_bossBuffs = Platform.Rows<ConfigFamilyBossBuffVO>("ConfigFamilyBossBuff", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyAuctionCompanyVO> s_lotRows = Platform.Rows<ConfigFamilyAuctionCompanyVO>("ConfigFamilyAuctionCompany", (vo, br) => vo.readFromBytes(br));

        /// <summary>The family boss (the first ConfigFamilyBoss row, fought on the battle's stand-in) and the auction of its loot.</summary>
        void RegisterFamilyBoss()
        {
            On<ReqFamilyBossInfo>(4103, req => { lock (s_social) SendBossInfo(); });
            On<ReqFamilyBossBuffInfo>(4116, req => { lock (s_social) SendBossBuffs(); });
            // A buff's next level (the first of its group, or the one after the level held), paid in its diamonds while the boss is up.
            On<ReqFamilyBossBuyBuff>(4118, req =>
            {
                lock (s_social)
                {
                    Family f = m_role.Family;
                    ConfigFamilyBossBuffVO row = s_bossBuffs.Find(b => b.id == req.ConfigId && b.type == req.Type);
                    List<int> held = req.Type == 1 ? f?.BossBuffs : m_role.BossBuffs;
                    int level = held == null || row == null ? 0 : s_bossBuffs.Where(b => held.Contains(b.id) && b.indexes == row.indexes).Select(b => b.level).DefaultIfEmpty(0).Max();
                    bool ok = held != null && row != null && f.BossBlood > 0 && row.level == level + 1 && PayAll(row.diamonds);
                    m_send(4119, new AckFamilyBossBuyBuff { Code = ok ? 0 : ErrCannot });
                    if (!ok) return;
                    held.RemoveAll(id => s_bossBuffs.Any(b => b.id == id && b.indexes == row.indexes));
                    held.Add(row.id);
                    if (req.Type == 1) foreach (Role m in f.Members) SessionOf(m)?.SendBossBuffs();
                    else SendBossBuffs();
                }
            });
            On<ReqFamilyBossBattle>(4105, req =>
            {
                lock (s_social)
                {
                    Family f = m_role.Family;
                    ConfigFamilyBossVO boss = s_bosses.Find(b => b.id == req.Bid);
                    if (f == null || boss == null || f.BossBlood <= 0) return;
                    if (f.BossStart == 0) f.BossStart = Accounts.NowSeconds();
                    Battle b = null;
                    if (!EventFight(new[] { boss.model }, won => BossFought(f, boss, b, won))) return;
                    b = m_role.Battle;
                    m_send(4120, new AckFamilyBossHurt { Hurt = f.BossHurt.TryGetValue(m_role.Id, out int h) ? h : 0 });
                }
            });
            On<ReqFamilyBossAuctionInfo>(4109, req => { lock (s_social) if (m_role.Family is Family f) { Settle(f); SendLots(m_role, false); } });
            On<ReqFamilyBossMyAuction>(4111, req => { lock (s_social) if (m_role.Family is Family f) { Settle(f); SendLots(m_role, true); } });
            On<ReqFamilyBossEndTime>(4115, req => { lock (s_social) if (m_role.Family is Family f && Settle(f)) foreach (Role m in f.Members) { SendLots(m, false); SendLots(m, true); SendFamilyStates(m); } });
            // A bid above the lot's price (the first at least its floor), paid at once in the lot's money; the bid it beats is paid back.
            On<ReqFamilyBossBidding>(4113, req =>
            {
                lock (s_social)
                {
                    Family f = m_role.Family;
                    Lot lot = f?.Lots.Find(l => l.Item.Id == req.Id);
                    if (f != null) Settle(f);
                    bool ok = lot != null && lot.Item.State == 1 && (lot.Item.BidderId == 0 ? req.Num >= lot.Item.Bidding : req.Num > lot.Item.Bidding)
                        && ChangeItem(lot.Type, -req.Num);
                    m_send(4114, new AckFamilyBossBidding { Code = ok ? 0 : 1 });
                    if (!ok) return;
                    if (FindRole(lot.Item.BidderId) is Role beaten) Pay(beaten, lot.Type, lot.Item.Bidding);
                    lot.Item.BidderId = m_role.Id;
                    lot.Item.Bidding = req.Num;
                    lot.Item.Records.Add(new PBFamilyBossRecords { NickName = m_role.Name, Num = req.Num });
                    foreach (Role m in f.Members) { SendLots(m, false); SendLots(m, true); }
                }
            });
            m_onEnter.Add(() =>
            {
                lock (s_social)
                {
                    foreach (var kv in m_role.FamilyOwed) ChangeItem(kv.Key, kv.Value);
                    m_role.FamilyOwed.Clear();
                }
            });
            // The boss damage ranking (FamilyBossServerDamRankWindow) is answered here; the other rankings stay with the shared ranking handler.
            Before(600, body =>
            {
                if (Parse<ReqRank>(body).Type != (int)RankingType.FamilyBossDamServer) return false;
                lock (s_social) m_send(601, BossRank(m_role));
                return true;
            });
        }

        /// <summary>The families that fought their boss, by its level, then the blood it has left, then the time it took (or has taken so far); with the role's own family.</summary>
        static AckRank BossRank(Role me)
        {
            long now = Accounts.NowSeconds();
            int level = s_bosses.Count == 0 ? 0 : s_bosses[0].level;
            PBRankInfo Row(Family f) => new PBRankInfo
            {
                Param1 = level, Param2 = f.BossBlood, Param3 = (int)(f.BossBlood == 0 ? f.BossTime : f.BossStart == 0 ? 0 : now - f.BossStart),
                Player = new PBRankPlayerInfo { PlayerId = f.Members[0].Id, NickName = f.Members[0].Name, FamilyId = f.Id, FamilyName = f.Name, ServerId = Accounts.ServerId, ServerName = Accounts.ServerName },
            };
            var ack = new AckRank { Type = (int)RankingType.FamilyBossDamServer };
            foreach (Family f in Families.Where(f => f.BossStart > 0 && f.Members.Count > 0).OrderBy(f => f.BossBlood).ThenBy(f => f.BossBlood == 0 ? f.BossTime : now - f.BossStart))
            {
                PBRankInfo row = Row(f);
                row.Rank = ack.Items.Count + 1;
                ack.Items.Add(row);
                if (f == me.Family) ack.MyRank = row;
            }
            if (ack.MyRank == null && me.Family is Family mine && mine.Members.Count > 0) ack.MyRank = Row(mine);
            return ack;
        }

        void SendBossBuffs()
        {
            var ack = new AckFamilyBossBuffInfo();
            if (m_role.Family != null) ack.FamilyBuffId.AddRange(m_role.Family.BossBuffs);
            ack.MeBuffId.AddRange(m_role.BossBuffs);
            m_send(4117, ack);
        }

        void SendBossInfo()
        {
            Family f = m_role.Family;
            if (f == null || s_bosses.Count == 0) return;
            // The week's trait: one ConfigFamilyBossTR row a week in turn.
            var ack = new AckFamilyBossInfo
            {
                Bid = s_bosses[0].id, Blood = f.BossBlood, TrId = s_bossTR.Count == 0 ? 0 : s_bossTR[(int)(Accounts.NowSeconds() / 604800 % s_bossTR.Count)].id,
                Cd = (long)(DateTime.Now.Date.AddDays(1) - DateTime.Now).TotalMilliseconds,
            };
            int rank = 0;
            foreach (var kv in f.BossHurt.OrderByDescending(kv => kv.Value))
            {
                if (!(FindRole(kv.Key) is Role r)) continue;
                var row = new PBFamilyBossHurtRank { Rank = ++rank, Hurt = kv.Value, Player = Simple(r, m_role) };
                ack.RankList.Add(row);
                if (r == m_role) ack.Me = row;
            }
            m_send(4104, ack);
        }

        /// <summary>A fight's end: its damage (the enemies' lost hp) counts for the role and takes the boss's blood down; beaten, its loot goes up for auction.</summary>
        void BossFought(Family f, ConfigFamilyBossVO boss, Battle b, bool won)
        {
            lock (s_social)
            {
                var enemies = b.Units.Values.Where(u => u.Index >= EnemyIndex).ToList();
                int max = Math.Max(1, enemies.Sum(u => u.MaxHp)), hurt = enemies.Sum(u => u.MaxHp - Math.Max(0, u.Hp));
                f.BossHurt[m_role.Id] = (f.BossHurt.TryGetValue(m_role.Id, out int h) ? h : 0) + hurt;
                if (f.BossBlood > 0)
                {
                    f.BossBlood = won ? 0 : Math.Max(1, f.BossBlood - hurt * 100 / max);
                    if (f.BossBlood == 0) f.BossTime = Accounts.NowSeconds() - f.BossStart;
                    ConfigFamilyBossAwardVO award = s_bossAwards.Find(a => a.ID == boss.level);
                    if (f.BossBlood == 0 && award != null)
                        foreach (List<int> a in award.award.Take(award.dropNum))
                            if (s_lotRows.Find(x => x.itemId == a[0]) is ConfigFamilyAuctionCompanyVO c)
                                f.Lots.Add(new Lot
                                {
                                    Type = c.type, End = Accounts.NowSeconds() + c.transactionTime,
                                    Item = new PBFamilyBossAuctionItme { Id = f.Lots.Count + 1, ItemId = a[0], ItemNum = a[1], Bidding = c.floorPrice * a[1], State = 1 },
                                });
                }
                foreach (Role m in f.Members) SendFamilyStates(m);
                m_send(4121, new AckFamilyBossBattleEnd());
            }
        }

        /// <summary>Closes the lots whose time is up: sold to the highest bid (the family's takings) or passed. True when one closed.</summary>
        static bool Settle(Family f)
        {
            bool any = false;
            foreach (Lot l in f.Lots.Where(l => l.Item.State == 1 && l.End <= Accounts.NowSeconds()))
            {
                any = true;
                l.Item.State = l.Item.BidderId > 0 ? 2 : 3;
                if (l.Item.State != 2) continue;
                f.AuctionTotal += l.Item.Bidding;
                if (FindRole(l.Item.BidderId) is Role r) Pay(r, l.Item.ItemId, l.Item.ItemNum);
            }
            return any;
        }

        /// <summary>The family's lots (4110), or those the role bid for (4112), with the time each has left.</summary>
        static void SendLots(Role r, bool mine)
        {
            long now = Accounts.NowSeconds();
            var lots = r.Family.Lots.Where(l => !mine || l.Item.Records.Any(x => x.NickName == r.Name)).ToList();
            foreach (Lot l in lots) l.Item.Cd = Math.Max(0, l.End - now) * 1000;
            long end = lots.Select(l => l.Item.Cd).DefaultIfEmpty(0).Max();
            if (mine)
            {
                var ack = new AckFamilyBossMyAuction { EndCD = end };
                ack.AuctionList.AddRange(lots.Select(l => l.Item));
                SendTo(r, 4112, ack);
            }
            else
            {
                var ack = new AckFamilyBossAuctionInfo { EndCD = end, Total = r.Family.AuctionTotal };
                ack.AuctionList.AddRange(lots.Select(l => l.Item));
                SendTo(r, 4110, ack);
            }
        }

        /// <summary>Gives a role money or items from the auction: now if it is online, else when it next enters.</summary>
        static void Pay(Role r, int id, int count)
        {
            if (SessionOf(r) is GameSession s) s.ChangeItem(id, count);
            else r.FamilyOwed[id] = (r.FamilyOwed.TryGetValue(id, out int c) ? c : 0) + count;
        }
    }
}

namespace GameServer
{
    public partial class GameSession
    {
        static readonly List<ConfigFamilyEliteMonsterVO> s_elites = Platform.Rows<ConfigFamilyEliteMonsterVO>("ConfigFamilyEliteMonster", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyEliteMonsterDropVO> s_eliteDrops = Platform.Rows<ConfigFamilyEliteMonsterDropVO>("ConfigFamilyEliteMonsterDrop", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyEliteMonsterDropGroVO> s_eliteGroups = Platform.Rows<ConfigFamilyEliteMonsterDropGroVO>("ConfigFamilyEliteMonsterDropGro", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyEliteMonsterRefreshVO> s_eliteRefresh = Platform.Rows<ConfigFamilyEliteMonsterRefreshVO>("ConfigFamilyEliteMonsterRefresh", (vo, br) => vo.readFromBytes(br));
        static readonly List<ConfigFamilyEliteMonsterTopVO> s_eliteTops = Platform.Rows<ConfigFamilyEliteMonsterTopVO>("ConfigFamilyEliteMonsterTop", (vo, br) => vo.readFromBytes(br));
        /// <summary>How long a summoned elite monster may be fought (seconds).</summary>
        const int EliteFightTime = 1800;

        /// <summary>The elite monster (FamilyBossNewView): the patriarch or vice summons it at its refresh place, members fight it at the NPC that
        /// stands there, its boxes drop as its blood falls past their marks, and once it is over the loot is allocated (FamilyBossAwardWindow).</summary>
        void RegisterElite()
        {
            On<ReqFamilyEliteMonsterPanel>(3150, req => { lock (s_social) if (m_role.Family is Family f) { EliteTick(f); m_send(3151, ElitePanel(f, m_role)); } });
            On<ReqFamilyEliteMonsterSummon>(3174, req =>
            {
                lock (s_social)
                {
                    Family f = MyFamily(PostVice);
                    if (f != null) EliteTick(f);
                    ConfigFamilyEliteMonsterVO row = f == null || f.EliteNow != null ? null : s_elites.Find(x => x.id == (f.EliteNext > 0 ? f.EliteNext : s_elites[0].id));
                    if (row == null || s_eliteRefresh.Count == 0) { Tip(ErrCannot); return; }
                    int hp = 2 * EnemyHp(row.monserteId);
                    f.EliteNow = new Elite { ConfigId = row.id, Level = f.EliteLevel, MaxHp = hp, Hp = hp, Refresh = s_eliteRefresh[0].id, End = Accounts.NowSeconds() + EliteFightTime };
                    foreach (Role m in f.Members)
                    {
                        SendTo(m, 3151, ElitePanel(f, m));
                        SendTo(m, 3156, new AckFamilyEliteMonsterJump { MonsterInfo = EliteInfo(f, f.EliteNow, m) });
                    }
                }
            });
            // The NPC at an elite monster's refresh place: the role's family's monster, while it is fought, else the world boss handler's "not open".
            Before(2113, body =>
            {
                var req = Parse<ReqNpcBarbaric>(body);
                ConfigNpcVO npc = s_npcs.Value.Find(n => n.id == req.Id);
                if (npc == null || !s_eliteRefresh.Any(r => r.mapId == npc.floorid && r.RefreshCoordinate.SequenceEqual(npc.borncenter))) return false;
                lock (s_social)
                {
                    Family f = m_role.Family;
                    if (f != null) EliteTick(f);
                    Elite e = f?.EliteNow;
                    ConfigFamilyEliteMonsterVO row = e == null || e.State != 1 ? null : s_elites.Find(x => x.id == e.ConfigId);
                    if (row == null) return false;
                    Battle b = null;
                    if (EventFight(new[] { row.monserteId }, won => EliteFought(f, e, b))) b = m_role.Battle;
                }
                return true;
            });
            // The loot's allocation: the patriarch or vice sees it, moves a drop to a pool, and confirms (or the time runs out).
            On<ReqFamilyEliteMonsterAuctionDropAllocatePanel>(3169, req =>
            {
                lock (s_social)
                {
                    Family f = MyFamily(PostVice);
                    if (f != null) EliteTick(f);
                    if (f?.EliteNow is Elite e && e.State == 2 && !e.Allocated) SendAllocation(e, 1);
                    else if (f?.EliteNow is Elite a && a.Launched) SendAllocation(a, 2);
                    else Tip(ErrCannot);
                }
            });
            On<ReqFamilyEliteMonsterAuctionDropAllocate>(3166, req =>
            {
                lock (s_social)
                {
                    Family f = MyFamily(PostVice);
                    if (f != null) EliteTick(f);
                    Elite e = f?.EliteNow;
                    PBFamilyEliteMonsterAuctionDrop d = e == null || e.State != 2 || e.Allocated ? null : e.Loot.Find(x => x.Index == req.DropIndex);
                    if (d == null || req.ToPool < 1 || req.ToPool > 3) return;
                    d.Pool = req.ToPool;
                    SendAllocation(e, 0);
                }
            });
            On<ReqFamilyEliteMonsterAuctionDropAllocateConfirm>(3170, req =>
            {
                lock (s_social)
                    if (MyFamily(PostVice) is Family f && f.EliteNow is Elite e && e.State == 2 && !e.Allocated)
                    {
                        EliteAllocate(f, e);
                        foreach (Role m in f.Members) SendTo(m, 3151, ElitePanel(f, m));
                    }
            });
            // The auction of the loot left in pools 2 and 3: the patriarch or vice launches it (else it launches itself at its deadline),
            // the members in its room bid for the pool-2 drops until the bidding ends, and for the pool-3 drops one at a time.
            On<ReqFamilyEliteMonsterAuctionLaunch>(3175, req =>
            {
                lock (s_social)
                    if (MyFamily(PostVice) is Family f && f.EliteNow is Elite e && e.Allocated && !e.Launched) AuctionLaunch(f, e);
                    else Tip(ErrCannot);
            });
            On<ReqFamilyEliteMonsterAuctionEnter>(3161, req =>
            {
                lock (s_social)
                {
                    Elite e = m_role.Family?.EliteNow;
                    if (e == null || !e.Launched) { Tip(ErrCannot); return; }
                    if (!e.Room.Contains(m_role)) e.Room.Add(m_role);
                    var ack = new AckFamilyEliteMonsterAuctionEnter { AuctionInfo = AuctionInfo(e, m_role) };
                    ack.Players.AddRange(e.Room.Select(r => Simple(r, m_role)));
                    m_send(3162, ack);
                    foreach (Role r in e.Room.Where(r => r != m_role)) SendAuction(e, r);
                }
            });
            On<ReqFamilyEliteMonsterAuctionExit>(3163, req => { lock (s_social) if (m_role.Family?.EliteNow is Elite e && e.Room.Remove(m_role)) SendAuction(e, null); });
            On<ReqFamilyEliteMonsterBiddingDropBid>(3167, req => { lock (s_social) AuctionBid(req.DropIndex, req.Bid, 2); });
            On<ReqFamilyEliteMonsterAuctioningDropBid>(3168, req => { lock (s_social) AuctionBid(req.DropIndex, req.Bid, 3); });
        }

        /// <summary>Opens the auction: the members are shown its window, the bidding pool runs BiddingCountdown, a clock moves it on each second.</summary>
        static void AuctionLaunch(Family f, Elite e)
        {
            e.Launched = true;
            e.BiddingEnd = Accounts.NowSeconds() + ConfigFamilyAllocateVO.BiddingCountdown;
            foreach (PBFamilyEliteMonsterAuctionDrop d in e.Loot.Where(d => d.Pool == 2)) d.EndTime = (int)e.BiddingEnd;
            e.Clock = new System.Threading.Timer(_ => { lock (s_social) AuctionTick(f, e); }, null, 1000, 1000);
            var ack = new AckFamilyEliteMonsterAuctionDropAllocatePanel { EndTime = (int)e.BiddingEnd, NextOp = 2 };
            ack.Drops.AddRange(e.Loot);
            foreach (Role m in f.Members) { SendTo(m, 3165, ack); SendTo(m, 3151, ElitePanel(f, m)); }
        }

        /// <summary>A bid for a drop of the pool (2 bidding, 3 the lot under the hammer): the first at least its price, later ones above the highest;
        /// paid at once in the drop's currency, the beaten bid paid back; a bid on the lot keeps it open the last AuctionCountdown seconds at least.</summary>
        void AuctionBid(int index, int bid, int pool)
        {
            Family f = m_role.Family;
            Elite e = f?.EliteNow;
            PBFamilyEliteMonsterAuctionDrop d = e == null || !e.Launched ? null : e.Loot.Find(x => x.Index == index && x.Pool == pool && x.State == 1);
            ConfigFamilyEliteMonsterDropGroVO g = d == null || (pool == 2 ? e.BiddingOver : e.Current != index) ? null : s_eliteGroups.Find(x => x.id == d.DropId);
            if (g == null || (d.CurrBid > 0 ? bid <= d.CurrBid : bid < g.price)) { Tip(ErrCannot); return; }
            if (!ChangeItem(g.currency, -bid)) { Tip(ErrMoney); return; }
            if (d.CurrBid > 0 && FindRole(d.CurBidPlayer.RoleId) is Role beaten) Pay(beaten, g.currency, d.CurrBid);
            d.CurrBid = bid;
            d.CurBidPlayer = Simple(m_role, null);
            if (pool == 3)
            {
                var c = ConfigFamilyAllocateVO.AuctionCountdown;
                e.LotEnd = Math.Max(e.LotEnd, Accounts.NowSeconds() + c[c.GetLength(0) - 1, 1]);
                d.EndTime = (int)e.LotEnd;
                foreach (Role r in e.Room) SendTo(r, 3171, new AckFamilyEliteMonsterAuctioningDropBid { CurrAuctioningDrop = AuctionDrop(d, r) });
            }
            SendAuction(e, null);
        }

        /// <summary>Each second: the bidding pool closes at its end; the lot whose time is up is sold or passed (its state sent while the room
        /// still holds it, for the winner's show) and the next of pool 3 goes up (AuctionCountdown's first seconds); with none left the takings are shared among those who fought and the monster becomes the last one.</summary>
        static void AuctionTick(Family f, Elite e)
        {
            if (f.EliteNow != e) return;
            long now = Accounts.NowSeconds();
            bool changed = false;
            if (!e.BiddingOver && now >= e.BiddingEnd)
            {
                foreach (PBFamilyEliteMonsterAuctionDrop d in e.Loot.Where(d => d.Pool == 2 && d.State == 1)) AuctionClose(e, d);
                e.BiddingOver = changed = true;
            }
            if (e.Loot.Find(d => d.Index == e.Current) is PBFamilyEliteMonsterAuctionDrop lot && now >= e.LotEnd)
            {
                AuctionClose(e, lot);
                AuctionState(e, lot, EliteMonsterAuctioningDropStateChange.ESTATE.bidding2, EliteMonsterAuctioningDropStateChange.ESTATE.pending2);
                e.Current = 0;
                changed = true;
            }
            if (e.Current == 0 && e.Loot.Find(d => d.Pool == 3 && d.State == 1) is PBFamilyEliteMonsterAuctionDrop next)
            {
                e.Current = next.Index;
                e.LotEnd = now + ConfigFamilyAllocateVO.AuctionCountdown[0, 1];
                next.EndTime = (int)e.LotEnd;
                // The room sees the lot before its state: the window reads the lot's prices when it goes up.
                SendAuction(e, null);
                AuctionState(e, next, EliteMonsterAuctioningDropStateChange.ESTATE.普通0, EliteMonsterAuctioningDropStateChange.ESTATE.pending1);
                changed = false;
            }
            if (e.Current == 0 && e.BiddingOver)
            {
                var fighters = e.Damage.Where(kv => kv.Value > 0).Select(kv => FindRole(kv.Key)).Where(r => r != null).ToList();
                foreach (var kv in e.Takings)
                    foreach (Role r in fighters) Pay(r, kv.Key, kv.Value / fighters.Count);
                e.Clock.Dispose();
                f.EliteLast = e;
                f.EliteNow = null;
                foreach (Role m in f.Members) SendTo(m, 3151, ElitePanel(f, m));
            }
            if (changed || f.EliteNow == null) SendAuction(e, null);
        }

        /// <summary>A drop's auction is over: to its highest bid (paid already, the family's takings), else passed.</summary>
        static void AuctionClose(Elite e, PBFamilyEliteMonsterAuctionDrop d)
        {
            d.State = 2;
            d.Result = d.CurrBid > 0 ? 1 : 2;
            if (d.Result != 1 || !(s_eliteGroups.Find(x => x.id == d.DropId) is ConfigFamilyEliteMonsterDropGroVO g)) return;
            e.Takings[g.currency] = (e.Takings.TryGetValue(g.currency, out int t) ? t : 0) + d.CurrBid;
            if (FindRole(d.CurBidPlayer.RoleId) is Role r) Pay(r, g.reward[0][0], g.reward[0][1]);
        }

        static void AuctionState(Elite e, PBFamilyEliteMonsterAuctionDrop d, EliteMonsterAuctioningDropStateChange.ESTATE prior, EliteMonsterAuctioningDropStateChange.ESTATE now)
        {
            foreach (Role r in e.Room)
                SendTo(r, 3172, new AckFamilyEliteMonsterAuctioningDropStateChange { DropIndex = d.Index, PriorState = (int)prior, CurrState = (int)now, Result = d.Result });
        }

        /// <summary>The auction as the viewer sees it: 2 while a lot is up, 3 between lots, 5 over.</summary>
        static PBFamilyEliteMonsterAuction AuctionInfo(Elite e, Role viewer)
        {
            bool over = e.Current == 0 && e.BiddingOver;
            var info = new PBFamilyEliteMonsterAuction { State = over ? 5 : e.Current > 0 ? 2 : 3, RewardPool = e.Takings.Values.Sum(), BiddingEndTime = (int)e.BiddingEnd,
                IsAuctionEnd = over, IsBiddingEnd = e.BiddingOver };
            info.Drops.AddRange(e.Loot.Where(d => d.Pool != 1).Select(d => AuctionDrop(d, viewer)));
            if (e.Loot.Find(d => d.Index == e.Current) is PBFamilyEliteMonsterAuctionDrop cur) info.CurrAuctioningDrop = AuctionDrop(cur, viewer);
            return info;
        }

        static PBFamilyEliteMonsterAuctionDrop AuctionDrop(PBFamilyEliteMonsterAuctionDrop d, Role viewer)
        {
            var c = new PBFamilyEliteMonsterAuctionDrop { Index = d.Index, DropId = d.DropId, Pool = d.Pool, CurrBid = d.CurrBid, State = d.State, Result = d.Result, EndTime = d.EndTime };
            if (d.CurBidPlayer != null) c.CurBidPlayer = FindRole(d.CurBidPlayer.RoleId) is Role b ? Simple(b, viewer) : d.CurBidPlayer;
            c.MyBid = d.CurBidPlayer?.RoleId == viewer.Id ? d.CurrBid : 0;
            return c;
        }

        /// <summary>The auction's update (3164) to the role, or to everyone in the room.</summary>
        static void SendAuction(Elite e, Role only)
        {
            foreach (Role r in only != null ? new List<Role> { only } : e.Room)
            {
                var ack = new AckFamilyEliteMonsterAuctionUpdate { AuctionInfo = AuctionInfo(e, r) };
                ack.Players.AddRange(e.Room.Select(p => Simple(p, r)));
                SendTo(r, 3164, ack);
            }
        }

        /// <summary>A monster's blood in the battle stand-in's numbers (SessionBattle.StartBattle).</summary>
        static int EnemyHp(int enemyId)
        {
            ConfigEnemyVO e = Enemy(enemyId);
            ConfigEnemyBaseVO eb = e == null ? null : EnemyBase(e.baseFormerId);
            int vit = eb?.attribute.FirstOrDefault(kv => kv.Count > 1 && kv[0] == 1)?[1] ?? 0, lv = e != null && e.level.Count > 0 ? Math.Max(1, e.level[0]) : 1;
            return 30 + vit * 4 + lv * 8;
        }

        /// <summary>Ends the fight whose time is up, and allocates the loot whose allocation time is up.</summary>
        static void EliteTick(Family f)
        {
            Elite e = f.EliteNow;
            long now = Accounts.NowSeconds();
            if (e != null && e.State == 1 && now >= e.End) EliteOver(f, e);
            if (e != null && e.State == 2 && !e.Allocated && now >= e.AllocateEnd) EliteAllocate(f, e);
            if (e != null && e.Allocated && !e.Launched && f.EliteNow == e && now >= e.LaunchEnd) AuctionLaunch(f, e);
        }

        /// <summary>The fight is over (beaten or its time up): the next summon is the row's next, a level up when it was beaten; the loot waits for its allocation.</summary>
        static void EliteOver(Family f, Elite e)
        {
            e.State = 2;
            e.AllocateEnd = Accounts.NowSeconds() + ConfigFamilyAllocateVO.AllocationCountdown;
            if (e.Hp > 0) return;
            f.EliteNext = s_elites.Find(x => x.id == e.ConfigId)?.nextbossId ?? 0;
            f.EliteLevel = Math.Min(ConfigFamilyAllocateVO.MaxLevel, f.EliteLevel + 1);
        }

        /// <summary>The pool-1 loot is drawn among those who fought, by their damage; with nothing left for an auction the monster becomes the last one.</summary>
        static void EliteAllocate(Family f, Elite e)
        {
            e.Allocated = true;
            var fighters = e.Damage.Where(kv => kv.Value > 0 && FindRole(kv.Key) != null).ToList();
            foreach (PBFamilyEliteMonsterAuctionDrop d in e.Loot.Where(d => d.Pool == 1))
                if (fighters.Count > 0 && s_eliteGroups.Find(g => g.id == d.DropId) is ConfigFamilyEliteMonsterDropGroVO g)
                {
                    d.State = 2;
                    Pay(FindRole(PickByWeight(fighters, kv => kv.Value).Key), g.reward[0][0], g.reward[0][1]);
                }
            e.LaunchEnd = Accounts.NowSeconds() + ConfigFamilyAllocateVO.OpenAuctionPermissionCountdown;
            if (e.Loot.Any(d => d.Pool != 1)) return;
            f.EliteLast = e;
            f.EliteNow = null;
        }

        /// <summary>The loot to allocate (FamilyBossAwardWindow opens on next 1, else it refreshes).</summary>
        void SendAllocation(Elite e, int next)
        {
            var ack = new AckFamilyEliteMonsterAuctionDropAllocatePanel { EndTime = (int)e.AllocateEnd, NextOp = next };
            ack.Drops.AddRange(e.Loot);
            m_send(3165, ack);
        }

        /// <summary>A fight's end: its damage takes the monster's blood down and drops the boxes whose marks it passed; the result window shows it.</summary>
        void EliteFought(Family f, Elite e, Battle b)
        {
            lock (s_social)
            {
                int hurt = b.Units.Values.Where(u => u.Index >= EnemyIndex).Sum(u => u.MaxHp - Math.Max(0, u.Hp));
                int best = f.EliteBest.TryGetValue(m_role.Id, out int x) ? x : 0;
                f.EliteBest[m_role.Id] = Math.Max(best, hurt);
                e.Damage[m_role.Id] = (e.Damage.TryGetValue(m_role.Id, out int d) ? d : 0) + hurt;
                e.Hp = Math.Max(0, e.Hp - hurt);
                EliteDrops(e);
                if (e.Hp == 0) EliteOver(f, e);
                var ack = new AckFamilyEliteMonsterBattleResult { MonsterInfo = EliteInfo(f, e, m_role) };
                ack.DamageOutput.Add(new PBFamilyEliteMonsterDamageOutput { PlayerInfo = Simple(m_role, m_role), Damage = hurt, LastHistoryHighestDamage = best });
                m_send(3152, ack);
                foreach (Role m in f.Members) SendTo(m, 3151, ElitePanel(f, m));
            }
        }

        /// <summary>Drops the boxes (ConfigFamilyEliteMonsterDrop tiers of the monster's level) whose blood marks it has fallen to:
        /// each GuaranteedDrop [library, count] draws count drop groups by weight; each group becomes a drop to allocate.</summary>
        static void EliteDrops(Elite e)
        {
            foreach (ConfigFamilyEliteMonsterDropVO tier in s_eliteDrops.Where(t => t.bossLevel == e.Level && e.Hp <= t.requireHp / 100f * e.MaxHp))
            {
                if (e.Drops.Any(y => y.ConfigId == tier.id)) continue;
                var drop = new PBFamilyEliteMonsterDrop { ConfigId = tier.id };
                foreach (List<int> g in tier.GuaranteedDrop.Where(g => g.Count > 1))
                {
                    var library = s_eliteGroups.Where(y => y.LibraryId == g[0]).ToList();
                    for (int i = 0; i < g[1] && library.Count > 0; i++) drop.DropId.Add(PickByWeight(library, y => y.weight).id);
                }
                e.Drops.Add(drop);
                foreach (int id in drop.DropId) e.Loot.Add(new PBFamilyEliteMonsterAuctionDrop { Index = e.Loot.Count + 1, DropId = id, Pool = 1, State = 1 });
            }
        }

        /// <summary>The panel: before a summon the last monster and the next; after it the monster summoned.</summary>
        static AckFamilyEliteMonsterPanel ElitePanel(Family f, Role viewer)
        {
            if (f.EliteNow != null) return new AckFamilyEliteMonsterPanel { BossPhase = 1, CurrMonsterInfo = EliteInfo(f, f.EliteNow, viewer) };
            var ack = new AckFamilyEliteMonsterPanel { BossPhase = 0, NextMonsterInfo = new PBFamilyEliteMonsterInfo { ConfigId = f.EliteNext > 0 ? f.EliteNext : s_elites.FirstOrDefault()?.id ?? 0, Level = f.EliteLevel } };
            if (f.EliteLast != null) ack.LastMonsterInfo = EliteInfo(f, f.EliteLast, viewer);
            return ack;
        }

        /// <summary>A monster as the viewer sees it; the first title (ConfigFamilyEliteMonsterTop) goes to the member of the most damage.</summary>
        static PBFamilyEliteMonsterInfo EliteInfo(Family f, Elite e, Role viewer)
        {
            var info = new PBFamilyEliteMonsterInfo
            {
                ConfigId = e.ConfigId, Level = e.Level, MaxHp = e.MaxHp, Hp = e.Hp, State = e.State, RefreshLocation = e.Refresh,
                ReadyEndTime = (int)Accounts.NowSeconds(), ChallengeEndTime = (int)e.End,
                EnableLaunchAuction = e.Allocated && !e.Launched && f.EliteNow == e, LaunchAuctionDeadline = (int)e.LaunchEnd,
                Statistics = new PBFamilyEliteMonsterStatistics { FamilyWarInvolved = f.Bids.Count > 0 },
            };
            info.Drops.AddRange(e.Drops);
            var top = e.Damage.OrderByDescending(kv => kv.Value).FirstOrDefault(kv => FindRole(kv.Key) != null);
            if (s_eliteTops.Count > 0 && top.Value > 0)
                info.Statistics.Top.Add(new PBFamilyEliteMonsterTop { TopId = s_eliteTops[0].id, PlayerInfo = Simple(FindRole(top.Key), viewer), TopValue = top.Value,
                    MyValue = e.Damage.TryGetValue(viewer.Id, out int mine) ? mine : 0 });
            return info;
        }
    }
}
