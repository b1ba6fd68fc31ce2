// Stands in for the game's server: recharge and VIP. Billing is not rebuilt: every payment answers unpaid.
using System.Collections.Generic;
using System.Linq;
using ILGame;
using ProtoVO;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>What the role's paid payments added up to (ConfigPayVO.cumulativeRecharge each): the VIP progress.</summary>
        public int RechargeAmount;
        /// <summary>The first-recharge rewards (ConfigExclusiveFirstCharge ids) that the role claimed.</summary>
        public readonly HashSet<int> FirstChargeClaimed = new HashSet<int>();
        /// <summary>The VIP levels whose gift the role claimed.</summary>
        public readonly HashSet<int> VipClaimed = new HashSet<int>();
        /// <summary>The limited-time gifts (ConfigLimitGift ids) triggered, and when (ms); their tiers (ConfigLimitGiftReward ids) paid and claimed.</summary>
        public readonly Dictionary<int, long> GiftTriggers = new Dictionary<int, long>();
        public readonly HashSet<int> GiftPaid = new HashSet<int>(), GiftClaimed = new HashSet<int>();
        /// <summary>The cards (ConfigMonthlyCard ids) bought: when each ends (seconds), and the day its daily reward was last taken.</summary>
        public readonly Dictionary<int, long> CardEnds = new Dictionary<int, long>();
        public readonly Dictionary<int, long> CardClaimDays = new Dictionary<int, long>();
        /// <summary>The prayer cards' saved picks: card id, then the slot's ConfigPray* id, then the item ids picked (0 none).</summary>
        public readonly Dictionary<int, SortedDictionary<int, List<int>>> Prayers = new Dictionary<int, SortedDictionary<int, List<int>>>();
        /// <summary>The privilege shops by shop type (1-4).</summary>
        public readonly Dictionary<int, PrivilegeStall> PrivilegeShops = new Dictionary<int, PrivilegeStall>();
    }

    /// <summary>A privilege shop: the period (day or week) its goods were drawn for, the refreshes used in it, and by grid
    /// the goods (ConfigPrivilegedStoreGroup ids) and the count bought.</summary>
    public class PrivilegeStall
    {
        public long Period;
        public int Refreshes;
        public readonly SortedDictionary<int, int> Goods = new SortedDictionary<int, int>(), Bought = new SortedDictionary<int, int>();
    }

    public partial class GameSession
    {
        /// <summary>Tips (ConfigTip rows): the payment was not made; VIP level not reached; VIP gift already claimed.</summary>
        public const int TipUnpaid = 7505, TipVipLocked = 7506, TipVipClaimed = 7507, TipNoRecharge = 7508, TipNoCard = 7509;
        /// <summary>VipRewardStatus: 0 reached and not claimed; 1 not reached; 2 claimed.</summary>
        const int VipClaimable = 0, VipLocked = 1, VipActive = 2;

        static List<ConfigVIPUserVO> s_vips;
        static List<ConfigPayVO> s_pays;
        static List<ConfigExclusiveFirstChargeVO> s_firstCharges;

        static List<ConfigVIPUserVO> Vips => s_vips ?? (s_vips = Platform.Rows("ConfigVIPUser", br => { var vo = new ConfigVIPUserVO(); vo.readFromBytes(br); return vo; }));
        static List<ConfigMonthlyCardVO> s_monthCards;
        static List<ConfigMonthlyCardVO> Cards => s_monthCards ?? (s_monthCards = Platform.Rows<ConfigMonthlyCardVO>("ConfigMonthlyCard", (vo, br) => vo.readFromBytes(br)));
        static List<ConfigLimitGiftVO> s_gifts;
        static List<ConfigLimitGiftRewardVO> s_giftTiers;
        static List<ConfigLimitGiftVO> Gifts => s_gifts ?? (s_gifts = Platform.Rows<ConfigLimitGiftVO>("ConfigLimitGift", (vo, br) => vo.readFromBytes(br)));
        static List<ConfigLimitGiftRewardVO> GiftTiers => s_giftTiers ?? (s_giftTiers = Platform.Rows<ConfigLimitGiftRewardVO>("ConfigLimitGiftReward", (vo, br) => vo.readFromBytes(br)));
        /// <summary>A limited-time gift stays on sale this long after it is triggered (ms): three days.</summary>
        const long GiftTime = 3 * 86400000L;
        /// <summary>ActivityType.LimitedTimeGiftNew: the main city's gift button shows while this activity is open and a gift is.</summary>
        const int LimitedTimeGiftNewType = 1005, ExclusiveVipType = 1000;
        static List<ConfigExclusiveFirstChargeVO> FirstCharges => s_firstCharges ?? (s_firstCharges = Platform.Rows("ConfigExclusiveFirstCharge", br => { var vo = new ConfigExclusiveFirstChargeVO(); vo.readFromBytes(br); return vo; }));
        static List<ConfigPayVO> Pays => s_pays ?? (s_pays = Platform.Rows("ConfigPay", br => { var vo = new ConfigPayVO(); vo.readFromBytes(br); return vo; }));

        partial void RegisterRecharge()
        {
            m_onEnter.Add(SendVip);
            // The billing stand-in: a test payment is never made.
            On<ReqPayTest>(2752, req => m_send(182, new AckTips { TipsId = TipUnpaid, TipsContent = "" }));
            On<ReqActiveVIP>(2751, req => ClaimVip(req.Id));
            On<ReqFirstChargePage>(7810, req => SendFirstCharge());
            On<ReqFirstCharge>(7809, req => ClaimFirstCharge(req.ConfigId));
            // A card is bought by a payment, which is never made: answered unpaid, no card given.
            On<ReqBuyMonthCard>(2722, req => m_send(182, new AckTips { TipsId = TipUnpaid, TipsContent = "" }));
            m_onEnter.Add(SendWeeklyCardOffer);
            m_onEnter.Add(() => SendLimitGifts(false));
            m_onEnter.Add(SendCards);
            m_onEnter.Add(SendExclusiveVip);
            m_onEnter.Add(SendMonthCardGiveaway);
            // A card's daily reward (2723): only while the card that a payment bought lasts, once a day.
            On<ReqDayReward>(2723, req =>
            {
                var card = Cards.FirstOrDefault(c => c.id == req.ConfigId);
                long now = Accounts.NowSeconds();
                if (card == null) return;
                if (!m_role.CardEnds.TryGetValue(card.id, out long end) || end <= now) { Tip(TipNoCard); return; }
                if (m_role.CardClaimDays.TryGetValue(card.id, out long day) && day == now / 86400) { Tip(TipVipClaimed); return; }
                m_role.CardClaimDays[card.id] = now / 86400;
                foreach (List<int> r in card.dailyReward) ChangeItem(r[0], r[1]);
                SendCards();
            });
            On<ReqPrayPage>(2726, req => SendPrayPage(req.MonthCardId));
            // Saving a prayer card's picks (2728): only while the card lasts, each pick one that its slot offers.
            On<ReqPray>(2728, req =>
            {
                long now = Accounts.NowSeconds();
                if (!m_role.CardEnds.TryGetValue(req.MonthCardId, out long end) || end <= now) { Tip(TipNoCard); return; }
                var slots = PraySlots(req.MonthCardId);
                if (req.PrayList.Any(p => !slots.TryGetValue(p.ConfigId, out var offers)
                        || p.PropId.Count > offers.Count || p.PropId.Select((id, k) => id == 0 || offers[k].Any(r => r[0] == id)).Contains(false)))
                { SendPrayPage(req.MonthCardId); return; }
                var picks = m_role.Prayers[req.MonthCardId] = new SortedDictionary<int, List<int>>();
                foreach (PBPrayInfo p in req.PrayList) picks[p.ConfigId] = p.PropId.ToList();
                SendPrayPage(req.MonthCardId);
            });
            On<ReqLimitGift>(2930, req => SendLimitGifts(false));
            // A tier's reward (2932): a free tier reached, or a paid one that a payment unlocked; once.
            On<ReqGetLimitGiftReward>(2932, req =>
            {
                var tier = GiftTiers.FirstOrDefault(t => t.id == req.ConfigId);
                if (tier == null || !m_role.GiftTriggers.ContainsKey(tier.gitfId)) return;
                int state = TierState(tier);
                if (state != 2 && state != 4) { Tip(state == 5 ? GameSession.TipClaimed : GameSession.TipNotReached); return; }
                m_role.GiftClaimed.Add(tier.id);
                foreach (List<int> r in tier.reward) ChangeItem(r[0], r[2]);
                m_send(2933, new AckGetLimitGiftReward { GiftInfo = GiftInfo(Gifts.First(g => g.id == tier.gitfId)) });
            });
            On<ReqPrivilegeShopItemList>(770, req => SendPrivilegeShop(req.Type));
            // A grid's goods (772): up to its purchase limit, for its discount price; the shop is sent again.
            On<ReqBuyPrivilegeShopItem>(772, req =>
            {
                var shop = PrivilegeShop(req.ShopType);
                var vo = PrivilegeGoods.FirstOrDefault(g => g.id == req.ConfigId && shop.Goods.GetValueOrDefault(req.Gird) == g.id);
                if (vo == null) { Tip(ErrNoGoods); return; }
                int bought = shop.Bought.GetValueOrDefault(req.Gird);
                if (bought >= vo.purchaseLimit) { Tip(ErrSoldOut); return; }
                if (!ChangeItem(vo.currency, -vo.discountPrice)) { Tip(ErrNoMoney); return; }
                shop.Bought[req.Gird] = bought + 1;
                foreach (List<int> r in vo.Item) ChangeItem(r[0], r[1]);
                SendPrivilegeShop(req.ShopType);
            });
            // A refresh (773): the shop's goods drawn again, for the cost of the refreshes used, while its period allows one more.
            On<ReqRefreshPrivilegeShop>(773, req =>
            {
                var shop = PrivilegeShop(req.ShopType);
                var (times, cost) = PrivilegeRefreshes(req.ShopType);
                if (shop.Refreshes >= times) { SendPrivilegeShop(req.ShopType); return; }
                int row = System.Math.Min(shop.Refreshes, cost.GetLength(0) - 1);
                if (!ChangeItem(cost[row, 0], -cost[row, 1])) { Tip(ErrNoMoney); return; }
                shop.Refreshes++;
                DrawPrivilegeGoods(req.ShopType, shop);
                SendPrivilegeShop(req.ShopType);
            });
            // Vouchers (8001): the pay row's count of its voucher item buys the row's goods; no payment is made.
            On<ReqUseVoucher>(8001, req =>
            {
                ConfigPayVO pay = Pays.FirstOrDefault(p => p.ID == req.PayId);
                bool used = pay != null && pay.voucher.Count == 2 && ChangeItem(pay.voucher[0], -pay.voucher[1]);
                if (used) Deliver(pay);
                m_send(8002, new AckUseVoucher { Success = used });
            });
            // The welfare window's recommend tab: the stand-in keeps no referral record, so no users and no code.
            On<ReqReferralUsersInfo>(3946, req => m_send(3947, new AckReferralUsersInfo()));
        }

        static List<ConfigPrivilegedStoreVO> s_privilegeGrids;
        static List<ConfigPrivilegedStoreGroupVO> s_privilegeGoods;
        static List<ConfigPrivilegedStoreVO> PrivilegeGrids => s_privilegeGrids ??= Platform.Rows<ConfigPrivilegedStoreVO>("ConfigPrivilegedStore", (vo, br) => vo.readFromBytes(br));
        static List<ConfigPrivilegedStoreGroupVO> PrivilegeGoods => s_privilegeGoods ??= Platform.Rows<ConfigPrivilegedStoreGroupVO>("ConfigPrivilegedStoreGroup", (vo, br) => vo.readFromBytes(br));

        /// <summary>A shop's refreshes a period and their costs (ConfigPrivilegedStoreTableVO): shop 1 daily, 2 weekly, the gem shops (3, 4) the players'.</summary>
        static (int, int[,]) PrivilegeRefreshes(int type) => type == 1 ? (ConfigPrivilegedStoreTableVO.DailyRefresh, ConfigPrivilegedStoreTableVO.RefreshConsumptionDiamond)
            : type == 2 ? (ConfigPrivilegedStoreTableVO.DailyWeekRefresh, ConfigPrivilegedStoreTableVO.RefreshWeekConsumptionDiamond)
            : (ConfigPrivilegedStoreTableVO.gemShopPlayerRefreshTime, ConfigPrivilegedStoreTableVO.gemShopPlayerRefreshCost);

        /// <summary>The role's shop of a type; its goods are drawn anew when its period (the day for shop 1, else the week from Monday) turns.</summary>
        PrivilegeStall PrivilegeShop(int type)
        {
            long day = Accounts.NowSeconds() / 86400, period = type == 1 ? day : (day + 3) / 7;
            if (!m_role.PrivilegeShops.TryGetValue(type, out var shop) || shop.Period != period)
            {
                m_role.PrivilegeShops[type] = shop = new PrivilegeStall { Period = period };
                DrawPrivilegeGoods(type, shop);
            }
            return shop;
        }

        /// <summary>Each grid (ConfigPrivilegedStore row) of the shop gets goods by weight from its group: GroupId for shops 1 and 2, gemShopGroupId for the gem shops.</summary>
        static void DrawPrivilegeGoods(int type, PrivilegeStall shop)
        {
            shop.Goods.Clear();
            shop.Bought.Clear();
            foreach (ConfigPrivilegedStoreVO grid in PrivilegeGrids.Where(g => g.type == type))
            {
                var pool = PrivilegeGoods.Where(g => (type < 3 ? g.GroupId : g.gemShopGroupId) == grid.groupId).ToList();
                if (pool.Count > 0) shop.Goods[grid.field] = PickByWeight(pool, g => g.weight).id;
            }
        }

        void SendPrivilegeShop(int type)
        {
            var shop = PrivilegeShop(type);
            var ack = new AckPrivilegeShopItemList { ShopType = type, ResetTimes = PrivilegeRefreshes(type).Item1 - shop.Refreshes };
            foreach (var g in shop.Goods)
                ack.ShopItemList.Add(new PBPrivilegeShopItem { ConfigId = g.Value, Gird = g.Key, BoughtCount = shop.Bought.GetValueOrDefault(g.Key) });
            m_send(771, ack);
        }

        static List<ConfigPrayBraveVO> s_prayBrave;
        static List<ConfigPrayDailyVO> s_prayDaily;

        /// <summary>
        /// A prayer card's slots by ConfigPray* id, each with what it offers at each pick: the brave card (5) reads
        /// ConfigPrayBrave, the daily ones (6-8) the ConfigPrayDaily rows of type card - 5.
        /// </summary>
        static SortedDictionary<int, List<List<List<int>>>> PraySlots(int cardId)
        {
            if (cardId == 5)
            {
                s_prayBrave ??= Platform.Rows<ConfigPrayBraveVO>("ConfigPrayBrave", (vo, br) => vo.readFromBytes(br));
                return new SortedDictionary<int, List<List<List<int>>>>(s_prayBrave.ToDictionary(b => b.ID, b => new List<List<List<int>>> { b.selectiveReward1, b.selectiveReward2 }));
            }
            s_prayDaily ??= Platform.Rows<ConfigPrayDailyVO>("ConfigPrayDaily", (vo, br) => vo.readFromBytes(br));
            return new SortedDictionary<int, List<List<List<int>>>>(s_prayDaily.Where(d => d.type == cardId - 5)
                .ToDictionary(d => d.ID, d => new List<List<List<int>>> { d.selectiveReward, d.selectiveReward1, d.selectiveReward2 }));
        }

        /// <summary>A prayer card's page: every slot of the card with the picks that the role saved (0 none).</summary>
        void SendPrayPage(int cardId)
        {
            var ack = new AckPrayPage { MonthCardId = cardId };
            m_role.Prayers.TryGetValue(cardId, out var picks);
            foreach (var slot in PraySlots(cardId))
            {
                var info = new PBPrayInfo { ConfigId = slot.Key };
                info.PropId.AddRange(picks != null && picks.TryGetValue(slot.Key, out var ids) ? ids : slot.Value.Select(o => 0));
                ack.PrayList.Add(info);
            }
            m_send(2727, ack);
        }

        /// <summary>The exclusive VIP service (ActivityType.ExclusiveVip) is open for the day to a role of VIP 1 or more.</summary>
        void SendExclusiveVip()
        {
            if (VipLevel() < 1) return;
            long start = Accounts.NowSeconds() / 86400 * 86400000L;
            var ack = new AckActivityInfo();
            ack.Infos.Add(new PBActivityInfo { ConfigId = ExclusiveVipType, ActivityType = ExclusiveVipType, StartTime = start, EndTime = start + 86400000L, Extend1 = "0" });
            m_send(3501, ack);
        }

        /// <summary>ActivityType.MonthCardActivity: the month card giveaway, whose preview pops up on entering.</summary>
        const int MonthCardGiveawayType = 72;

        /// <summary>The month card giveaway is open for the server's month to a role from FestivalLevel.</summary>
        void SendMonthCardGiveaway()
        {
            if (m_role.Level < FestivalLevel) return;
            var today = Today();
            long start = new System.DateTimeOffset(today.AddDays(1 - today.Day)).ToUnixTimeMilliseconds();
            var ack = new AckActivityInfo();
            ack.Infos.Add(new PBActivityInfo { ConfigId = MonthCardGiveawayType, ActivityType = MonthCardGiveawayType, StartTime = start, EndTime = new System.DateTimeOffset(today.AddDays(1 - today.Day).AddMonths(1)).ToUnixTimeMilliseconds() });
            m_send(3501, ack);
        }

        /// <summary>The cards that the role bought: days left, and whether today's reward is taken.</summary>
        void SendCards()
        {
            long now = Accounts.NowSeconds();
            var ack = new AckMonthList();
            foreach (var c in m_role.CardEnds)
            {
                bool taken = m_role.CardClaimDays.TryGetValue(c.Key, out long day) && day == now / 86400;
                ack.InfoList.Add(new PBMonthCardInfo { ConfigId = c.Key, IsBuy = c.Value > now, EndTime = c.Value * 1000, LastTime = System.Math.Max(0, c.Value - now) * 1000, DayReward = taken });
            }
            if (ack.InfoList.Count > 0) m_send(2721, ack);
        }

        /// <summary>
        /// The limited-time gifts: each is triggered once the role's level reaches its row's open and stays on sale
        /// for GiftTime; with the activity that shows the main city's button. isTrigger opens the gift window.
        /// </summary>
        void SendLimitGifts(bool isTrigger)
        {
            if (m_role == null) return;
            long now = Accounts.NowSeconds() * 1000;
            foreach (ConfigLimitGiftVO g in Gifts)
                if (m_role.Level >= g.open && !m_role.GiftTriggers.ContainsKey(g.id)) m_role.GiftTriggers[g.id] = now;
            var ack = new AckLimitGift { IsTrigger = isTrigger };
            foreach (ConfigLimitGiftVO g in Gifts)
                if (m_role.GiftTriggers.TryGetValue(g.id, out long at) && at + GiftTime > now) ack.GiftInfo.Add(GiftInfo(g));
            if (ack.GiftInfo.Count > 0)
            {
                var info = new AckActivityInfo();
                long end = ack.GiftInfo.Max(i => i.EndTime);
                info.Infos.Add(new PBActivityInfo { ConfigId = LimitedTimeGiftNewType, ActivityType = LimitedTimeGiftNewType, StartTime = now, EndTime = end });
                m_send(3501, info);
            }
            m_send(2931, ack);
        }

        PBLimitGiftInfo GiftInfo(ConfigLimitGiftVO g)
        {
            long at = m_role.GiftTriggers[g.id];
            var info = new PBLimitGiftInfo { GiftId = g.id, TrigerTime = at, EndTime = at + GiftTime };
            foreach (ConfigLimitGiftRewardVO t in GiftTiers.Where(t => t.gitfId == g.id))
                info.RewardList.Add(new PBLimitGiftReward { ConfigId = t.id, State = TierState(t) });
            return info;
        }

        /// <summary>A tier's state: 5 claimed; 1 locked until the tier before is claimed; 2 free to claim; 4 paid, to claim; 3 on sale.</summary>
        int TierState(ConfigLimitGiftRewardVO t)
        {
            if (m_role.GiftClaimed.Contains(t.id)) return 5;
            if (GiftTiers.Any(p => p.gitfId == t.gitfId && p.sort < t.sort && !m_role.GiftClaimed.Contains(p.id))) return 1;
            if (t.chargeId == 0) return 2;
            return m_role.GiftPaid.Contains(t.id) ? 4 : 3;
        }

        /// <summary>The weekly-card offer (activity 46): open until the week's end (Monday 0:00 UTC), its end time in Extend1.</summary>
        void SendWeeklyCardOffer()
        {
            long now = Accounts.NowSeconds(), weekEnd = now - (now / 86400 + 3) % 7 * 86400 - now % 86400 + 7 * 86400;
            var ack = new AckActivityInfo();
            ack.Infos.Add(new PBActivityInfo
            {
                ConfigId = 46, ActivityType = 46, StartTime = (weekEnd - 7 * 86400) * 1000, EndTime = weekEnd * 1000,
                Extend1 = weekEnd.ToString(), IsShow = true,
            });
            m_send(3501, ack);
        }

        /// <summary>The role's VIP progress and the state of each level's gift.</summary>
        void SendVip()
        {
            if (m_role == null) return;
            var ack = new AckVIPActivityInfo { RechargeAmount = m_role.RechargeAmount, Progress = VipLevel() };
            foreach (ConfigVIPUserVO v in Vips)
                ack.ItemStates.Add(new KeyValueMap { AttrKey = v.ID, AttrValue = VipState(v) });
            m_send(2750, ack);
        }

        int VipState(ConfigVIPUserVO v)
        {
            if (m_role.RechargeAmount < v.pay) return VipLocked;
            return m_role.VipClaimed.Contains(v.ID) ? VipActive : VipClaimable;
        }

        /// <summary>The highest VIP level whose pay the role's recharges reach (0: none).</summary>
        int VipLevel()
        {
            return Vips.Where(v => m_role.RechargeAmount >= v.pay).Select(v => v.ID).DefaultIfEmpty(0).Max();
        }

        /// <summary>Gives a reached level's gift once; a level above the role's, or claimed, is refused with a tip.</summary>
        void ClaimVip(int id)
        {
            ConfigVIPUserVO v = Vips.FirstOrDefault(x => x.ID == id);
            if (m_role == null || v == null) return;
            int state = VipState(v);
            if (state != VipClaimable)
            {
                m_send(182, new AckTips { TipsId = state == VipLocked ? TipVipLocked : TipVipClaimed, TipsContent = "" });
                return;
            }
            m_role.VipClaimed.Add(id);
            foreach (List<int> g in v.gift) ChangeItem(g[0], g[1]);
            SendVip();
        }

        /// <summary>The first-recharge rewards: 0 no recharge yet, 1 to claim, 2 claimed.</summary>
        void SendFirstCharge()
        {
            if (m_role == null) return;
            var ack = new AckFirstChargeState();
            foreach (ConfigExclusiveFirstChargeVO v in FirstCharges)
                ack.FirstChargeInfos.Add(new PBFirstChargeInfo
                {
                    ConfigId = v.id, IsShow = true, EndTime = 0,
                    Status = m_role.FirstChargeClaimed.Contains(v.id) ? 2 : m_role.RechargeAmount > 0 ? 1 : 0,
                });
            m_send(7808, ack);
        }

        /// <summary>Gives a first-recharge reward once, after a recharge; without one it is refused with a tip.</summary>
        void ClaimFirstCharge(int id)
        {
            ConfigExclusiveFirstChargeVO v = FirstCharges.FirstOrDefault(x => x.id == id);
            if (m_role == null || v == null) return;
            if (m_role.RechargeAmount == 0 || m_role.FirstChargeClaimed.Contains(id))
            {
                m_send(182, new AckTips { TipsId = m_role.RechargeAmount == 0 ? TipNoRecharge : TipVipClaimed, TipsContent = "" });
                return;
            }
            m_role.FirstChargeClaimed.Add(id);
            foreach (List<int> r in v.reward) ChangeItem(r[0], r[1]);
            SendFirstCharge();
        }

        /// <summary>
        /// A payment made: the recharge's diamonds and VIP progress. Billing is not rebuilt, so nothing in the
        /// stand-in calls this; only a test's own call does, to show the client's paid path.
        /// </summary>
        public void Paid(int payId)
        {
            ConfigPayVO pay = Pays.FirstOrDefault(p => p.ID == payId);
            if (m_role == null || pay == null) return;
            m_role.RechargeAmount += pay.cumulativeRecharge;
            m_role.DayPaid.TryGetValue(Today(), out int cents);
            m_role.DayPaid[Today()] = cents + pay.rmb * 100;
            Deliver(pay);
        }

        /// <summary>What a pay row gives, bought by a payment or with vouchers: its diamonds, tickets, gift tiers and cards.</summary>
        void Deliver(ConfigPayVO pay)
        {
            int payId = pay.ID;
            ChangeItem(pay.item, pay.award);
            if (payId == LuckLottery.Lucky.PayId || payId == LuckLottery.Pig.PayId) LotteryBought(payId == LuckLottery.Lucky.PayId ? LuckLottery.Lucky : LuckLottery.Pig);
            var tiers = GiftTiers.Where(t => t.chargeId == payId && TierState(t) == 3).ToList();
            foreach (var t in tiers) m_role.GiftPaid.Add(t.id);
            if (tiers.Count > 0) SendLimitGifts(false);
            DiscountPaid(payId);
            foreach (var card in Cards.Where(c => c.buy == payId))
            {
                m_role.CardEnds.TryGetValue(card.id, out long end);
                m_role.CardEnds[card.id] = System.Math.Max(end, Accounts.NowSeconds()) + card.day * 86400L;
                SendCards();
            }
            SendVip();
            SendFirstCharge();
            SendExclusiveVip();
            SendCollectors();
            SendStreakRecharge();
            SendTiredToCharge();
            BeginnerGiftPaid(payId);
        }
    }
}
