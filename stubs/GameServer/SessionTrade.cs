// Stands in for the game's server: shops (goods from the client's shop tables), buying and refreshing, the trade house,
// stalls, trades between two roles, luck cards, the rankings and the treasure court (goods sold for real money, never paid here).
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
        /// <summary>Shop type -> shop row id -> count bought.</summary>
        public readonly Dictionary<int, Dictionary<int, int>> Bought = new Dictionary<int, Dictionary<int, int>>();
        /// <summary>Rebirths done (the trade house sells only for ExchangeRoleLevelRequirements: rebirths, level).</summary>
        public int Transmigration;
        /// <summary>The role's stall: its name, open or not (AckMyStallInfo's status 1 or 0), where and until when.</summary>
        public string StallName;
        public int StallStatus, StallMap, StallX, StallY, StallEnd;
        /// <summary>Luck-card draws made (the extra awards count them), and the draw milestones taken (ConfigLaijiExtraAward ids).</summary>
        public int LotteryTimes;
        public readonly List<int> LotteryRewards = new List<int>();
        /// <summary>Trade-house goods that the role collected (by UniqueId).</summary>
        public readonly HashSet<int> TradeCollect = new HashSet<int>();
        /// <summary>Trade-house sales made to one chosen player, and such sales bought by this role.</summary>
        public int AppointSold, AppointBought;
        /// <summary>Treasure-court goods this role collected (by good id).</summary>
        public readonly HashSet<int> RmbCollect = new HashSet<int>();
    }

    /// <summary>A trade between two roles: what each offers (bag uid -> count), its confirm and its final yes.</summary>
    public class Trade
    {
        public Role[] Sides = new Role[2];
        public Dictionary<int, int>[] Offers = { new Dictionary<int, int>(), new Dictionary<int, int>() };
        public bool[] Confirm = new bool[2], Done = new bool[2];
    }

    /// <summary>One row of a shop table, as the server sells it.</summary>
    public class Goods
    {
        public int Id, ItemId, Cost, CostType, Limit, VipLevel;
    }

    public partial class GameSession
    {
        /// <summary>Error codes of the shop answers (rows of ConfigTip).</summary>
        public const int ErrNoGoods = 7501, ErrNoMoney = 7502, ErrBadCount = 7503, ErrSoldOut = 7504, ErrVipLow = 7506, ErrNoPlayer = 7510;

        static Dictionary<int, Dictionary<int, Goods>> s_shops;

        /// <summary>Shop type (ShopType) -> row id -> goods, from the tables that ShopItem reads for that type.</summary>
        static Dictionary<int, Dictionary<int, Goods>> Shops
        {
            get
            {
                if (s_shops != null) return s_shops;
                var shops = new Dictionary<int, Dictionary<int, Goods>>();
                Action<int, Goods> add = (type, g) =>
                {
                    if (!shops.ContainsKey(type)) shops[type] = new Dictionary<int, Goods>();
                    shops[type][g.Id] = g;
                };
                foreach (var v in Platform.Rows("ConfigDiamondShop", br => { var vo = new ConfigDiamondShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(1, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal });
                foreach (var v in Platform.Rows("ConfigBindingDiamondShop", br => { var vo = new ConfigBindingDiamondShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(2, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal });
                foreach (var v in Platform.Rows("ConfigStoneShop", br => { var vo = new ConfigStoneShopVO(); vo.readFromBytes(br); return vo; }))
                    add(5, new Goods { Id = v.id, ItemId = v.itemID, Cost = v.cost, CostType = ConfigDefinitionVO.stone_coin, Limit = -1 });
                foreach (var v in Platform.Rows("ConfigLaijiShop", br => { var vo = new ConfigLaijiShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(6, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal });
                // The collection shop's points tab (activityType 1) and its limited-time tab (2).
                foreach (var v in Platform.Rows("ConfigCollectionStore", br => { var vo = new ConfigCollectionStoreVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1 && (v.activityType == 1 || v.activityType == 2))
                        add(v.activityType == 1 ? 8 : 10, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal });
                // The handpicked shop (CarefullySelectShop): each row sells its reward's first item for its first cost.
                foreach (var v in Platform.Rows("ConfigPremiumShop", br => { var vo = new ConfigPremiumShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(CarefullySelectShop, new Goods { Id = v.id, ItemId = v.reward[0][0], Cost = v.cost[0][1], CostType = v.cost[0][0], Limit = v.limitTotal > 0 ? v.limitTotal : -1 });
                foreach (var v in Platform.Rows("ConfigVIPStore", br => { var vo = new ConfigVIPStoreVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(14, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal, VipLevel = v.limitVIPLevel });
                foreach (var v in Platform.Rows("ConfigSeashellShop", br => { var vo = new ConfigSeashellShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(20, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal });
                foreach (var v in Platform.Rows("ConfigReputationShop", br => { var vo = new ConfigReputationShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(3, new Goods { Id = v.id, ItemId = v.itemId, Cost = v.cost, CostType = v.type, Limit = v.limitTotal });
                // The honor shop: the client shows the item that the answer names (PropId), the row's first commodity.
                foreach (var v in Platform.Rows("ConfigHonorShop", br => { var vo = new ConfigHonorShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.isShow == 1) add(16, new Goods { Id = v.id, ItemId = v.commodity[0][0], Cost = v.number, CostType = v.money, Limit = v.limitTotal });
                // The role skin shop sells a look (ConfigSkin id) once, for price [money, count].
                foreach (var v in Platform.Rows("ConfigSkllShop", br => { var vo = new ConfigSkllShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.open == 1) add(RoleSkinShop, new Goods { Id = v.id, ItemId = v.skllid, Cost = v.price[1], CostType = v.price[0], Limit = 1 });
                // The role aura shop the same, an aura (ConfigSkin id).
                foreach (var v in Platform.Rows("ConfigHaloShop", br => { var vo = new ConfigHaloShopVO(); vo.readFromBytes(br); return vo; }))
                    if (v.open == 1) add(RoleAuraShop, new Goods { Id = v.id, ItemId = v.haloid, Cost = v.price[1], CostType = v.price[0], Limit = 1 });
                return s_shops = shops;
            }
        }

        /// <summary>ShopType.CarefullySelectShop and its activity (ActivityType.CarefullySelectShop), open to roles from SelectLevel.</summary>
        const int CarefullySelectShop = 25, CarefullySelectActivity = 70, SelectLevel = 100;
        /// <summary>ShopType.RoleSkinShop and RoleAuraShop: their goods are looks and auras, not items.</summary>
        const int RoleSkinShop = 15, RoleAuraShop = 23;

        partial void RegisterTrade()
        {
            m_onEnter.Add(SendSelectShop);
            RegisterTreasureCourt();
            On<ReqShopItemList>(750, req => SendShop(req.ShopType));
            On<ReqBuyShopItem>(752, req => m_send(753, new AckBuyShopItem { Code = BuyGoods(req.ShopType, req.ConfigId, req.Count) }));
            On<ReqRefreshShop>(754, req => SendShop(req.ShopType));
            On<ReqRank>(600, req => m_send(601, Ranking(req.Type)));
            On<ReqPetRank>(602, req => m_send(603, PetRanking(req.ConfigId)));
            On<ReqFamilyRank>(604, req => m_send(605, FamilyRanking(req.Type)));
            // The trade house: goods that roles (and made-up sellers) put up, seen and bought by every role.
            On<ReqTradeHouseInfo>(5401, req => SendTradeHouse());
            On<ReqTradeHouseOnshelf>(5405, req => TradeOnshelf(req));
            On<ReqTradeHouseBuy>(5413, req => TradeBuy(req.UniqueId, req.Count));
            On<ReqTradeHouseOffshelf>(5407, req => TradeOffshelf(req.UniqueId));
            On<ReqTradeHouseRecord>(5421, req => m_send(5422, TradeRecords()));
            // Collecting goods (again: out of the collection), pre-ordering them at their price and taking the order back.
            On<ReqTradeHouseCollect>(5417, req => TradeMark(req.UniqueId, 5418));
            On<ReqTradeHousePreOrder>(5411, req => TradeMark(req.UniqueId, 5412));
            On<ReqTradeHouseCancelOrder>(5425, req => TradeMark(req.UniqueId, 5426));
            // The sell-to-one-player dialog looks the player up by role id (or name) among the roles and made-up players.
            On<ReqTradeHouseOtherPlayerInfo>(5441, req =>
            {
                Role found;
                lock (s_social)
                    found = int.TryParse(req.Key, out int id) ? FindRole(id) : Accounts.Roles.Values.Concat(Others).FirstOrDefault(r => r.Name == req.Key);
                if (found != null) m_send(5442, new AckTradeHouseOtherPlayerInfo { Player = Simple(found, m_role) });
                else m_send(182, new AckTips { TipsId = ErrNoPlayer, TipsContent = "" });
            });
            // Luck cards: a draw takes the card tickets (ConfigAllControlVO.laiji1 a draw) and puts rows of ConfigLaijiItemList, by weight, in the reward storehouse.
            On<ReqLuckPage>(3001, req => SendLuckPage());
            // A draw milestone (ConfigLaijiExtraAward) that the role's draws reached gives its award, once.
            On<ReqGetTimesReward>(3010, req =>
            {
                var row = s_extraAwards.Value.Find(v => v.id == req.ConfigId);
                if (row == null || m_role.LotteryRewards.Contains(row.id)) { Tip(TipClaimed); return; }
                if (m_role.LotteryTimes < row.number) { Tip(TipNotReached); return; }
                m_role.LotteryRewards.Add(row.id);
                foreach (var a in row.award) ChangeItem(a[0], a[1]);
                SendLuckPage();
            });
            On<ReqLottery>(3003, req =>
            {
                var ack = new AckLottery { Code = Lottery(req.Times, out List<int> ids) };
                ack.ConfigIdList.AddRange(ids);
                m_send(3004, ack);
            });
            // Trades between two roles online: asked, agreed, offers put and taken back, confirmed by both, then done by both.
            On<ReqTradeLaunch>(3402, req =>
            {
                Role target = Accounts.Roles.Values.FirstOrDefault(r => r.Id == req.TargetId);
                if (m_role == null || target == null || target == m_role || SessionOf(target) == null) return;
                lock (s_trades) s_tradeAsks[target.Id] = m_role.Id;
                SendTo(target, 3403, new AckTradeLauncher { Launcher = m_role.Id, LauncherName = m_role.Name });
            });
            On<ReqTradeAgree>(3404, req =>
            {
                Role launcher = Accounts.Roles.Values.FirstOrDefault(r => r.Id == req.Launcher);
                Trade t;
                lock (s_trades)
                {
                    if (m_role == null || launcher == null || SessionOf(launcher) == null || !s_tradeAsks.TryGetValue(m_role.Id, out int asker) || asker != launcher.Id
                        || TradeOf(m_role) != null || TradeOf(launcher) != null)
                        return;
                    s_tradeAsks.Remove(m_role.Id);
                    s_trades.Add(t = new Trade { Sides = new[] { launcher, m_role } });
                }
                SendTrade(t);
            });
            On<ReqTradeOnshelf>(3405, req => ChangeOffer(req.Items));
            On<ReqTradeOffshelf>(3408, req => ChangeOffer(new[] { new KeyValueMap { AttrKey = req.GoodId, AttrValue = 0 } }));
            On<ReqTradeOp>(3406, req => TradeOp(req.Op));
            // Stalls: a role's stall stands on its map, where the roles on that map see it; it sells the role's trade-house goods.
            On<ReqMyStallInfo>(2310, req => m_send(2301, new AckMyStallInfo { StallInfo = StallDetail(m_role) }));
            On<ReqOtherStallInfo>(2307, req =>
            {
                Role owner = Accounts.Roles.Values.FirstOrDefault(r => r.Id == req.RoleId);
                if (owner != null) m_send(2308, new AckOtherStallInfo { StallInfo = StallDetail(owner) });
            });
            On<ReqOutStall>(2305, req => OutStall(req));
            // A role that loads a map sees the stalls open there, after what the world sends.
            if (m_handlers.TryGetValue(909, out Action<byte[]> loaded))
                m_handlers[909] = body =>
                {
                    loaded(body);
                    var info = new AckMapInfo();
                    foreach (Role r in Accounts.Roles.Values)
                        if (r.StallStatus == 1 && r.StallMap == m_role.MapId) info.StallObjs.Add(StallThing(r));
                    if (info.StallObjs.Count > 0) m_send(900, info);
                };
            On<ReqPackupStall>(2306, req =>
            {
                if (m_role == null || m_role.StallStatus == 0) return;
                m_role.StallStatus = 0;
                var gone = new AckMapInfo();
                gone.RemoveStallObjs.Add(StallThingId(m_role));
                ToMap(m_role.StallMap, gone);
                m_send(2301, new AckMyStallInfo { StallInfo = StallDetail(m_role) });
            });
        }

        /// <summary>The handpicked shop's activity, for the week from today, to a role from SelectLevel; open on entering, its preview pops up.</summary>
        void SendSelectShop()
        {
            if (m_role.Level < SelectLevel || !Shops.ContainsKey(CarefullySelectShop)) return;
            var ack = new AckActivityInfo();
            ack.Infos.Add(WeekActivity(CarefullySelectActivity, CarefullySelectActivity));
            m_send(3501, ack);
        }

        static readonly Lazy<List<ConfigLaijiExtraAwardVO>> s_extraAwards = new Lazy<List<ConfigLaijiExtraAwardVO>>(() =>
            Platform.Rows("ConfigLaijiExtraAward", br => { var vo = new ConfigLaijiExtraAwardVO(); vo.readFromBytes(br); return vo; }));

        void SendLuckPage()
        {
            var ack = new AckLuckPage { LotteryTime = m_role.LotteryTimes };
            ack.TimesRewardId.AddRange(m_role.LotteryRewards);
            m_send(3002, ack);
        }

        static readonly Lazy<List<ConfigLaijiItemListVO>> s_cards = new Lazy<List<ConfigLaijiItemListVO>>(() =>
            Platform.Rows("ConfigLaijiItemList", br => { var vo = new ConfigLaijiItemListVO(); vo.readFromBytes(br); return vo; }).FindAll(v => v.isUse == 1 && v.weight > 0));

        /// <summary>Draws 1 or 10 cards: 0 with the rows drawn, or the error code with nothing changed.</summary>
        int Lottery(int times, out List<int> ids)
        {
            ids = new List<int>();
            if (times != 1 && times != 10 || s_cards.Value.Count == 0) return ErrBadCount;
            if (!ChangeItem(ConfigAllControlVO.laiji1[0], -(long)ConfigAllControlVO.laiji1[1] * times)) return ErrNoMoney;
            for (int i = 0; i < times; i++)
            {
                ConfigLaijiItemListVO card = PickByWeight(s_cards.Value, v => v.weight);
                PutInRewardStore(card.itemId, card.count);
                ids.Add(card.id);
            }
            m_role.LotteryTimes += times;
            SendLuckPage();
            return 0;
        }

        static readonly List<Trade> s_trades = new List<Trade>();
        /// <summary>Who asked each role to trade (asked role id -> asking role id).</summary>
        static readonly Dictionary<int, int> s_tradeAsks = new Dictionary<int, int>();

        static BagEntry Stack(Role r, int uid) => r.Bag.Values.FirstOrDefault(e => e.Uid == uid);

        static Trade TradeOf(Role r) => s_trades.FirstOrDefault(t => t.Sides[0] == r || t.Sides[1] == r);

        /// <summary>Each side sees its own offer as MyInfo and the other's as TargetInfo.</summary>
        static void SendTrade(Trade t)
        {
            for (int i = 0; i < 2; i++)
                SendTo(t.Sides[i], 3401, new AckTradeInfo { MyInfo = TradeInfo(t, i), TargetInfo = TradeInfo(t, 1 - i) });
        }

        static PBTradeInfo TradeInfo(Trade t, int side)
        {
            Role r = t.Sides[side];
            var info = new PBTradeInfo { PlayerId = r.Id, Name = r.Name, Confirm = t.Confirm[side] };
            foreach (var kv in t.Offers[side])
                if (Stack(r, kv.Key) is BagEntry e)
                    info.Items.Add(new PBTradeGoodInfo { Id = e.Uid, ConfigId = e.ConfigId, Type = 0, Count = kv.Value, ItemInfo = new PropItemInfo { Id = e.Uid, ConfigId = e.ConfigId, Count = kv.Value, Bind = e.Bind } });
            return info;
        }

        /// <summary>Puts stacks of the bag on offer (count > 0, at most the stack) or takes them back (count 0); the confirms start over.</summary>
        void ChangeOffer(IEnumerable<KeyValueMap> items)
        {
            Trade t;
            lock (s_trades)
            {
                t = TradeOf(m_role);
                if (t == null) return;
                int side = t.Sides[0] == m_role ? 0 : 1;
                foreach (KeyValueMap kv in items)
                {
                    if (kv.AttrValue <= 0) t.Offers[side].Remove(kv.AttrKey);
                    else if (Stack(m_role, kv.AttrKey) is BagEntry e && e.Bind == 0 && kv.AttrValue <= e.Count) t.Offers[side][kv.AttrKey] = kv.AttrValue;
                }
                t.Confirm[0] = t.Confirm[1] = t.Done[0] = t.Done[1] = false;
            }
            SendTrade(t);
        }

        /// <summary>Cancel closes the trade for both; confirm and its undo; the trade is done once both confirmed sides said so.</summary>
        void TradeOp(int op)
        {
            Trade t;
            bool close = false;
            lock (s_trades)
            {
                t = TradeOf(m_role);
                if (t == null) return;
                int side = t.Sides[0] == m_role ? 0 : 1;
                if (op == (int)ETradeOpType.Cancel) close = true;
                else if (op == (int)ETradeOpType.Confirm || op == (int)ETradeOpType.CancelConfirm)
                {
                    t.Confirm[side] = op == (int)ETradeOpType.Confirm;
                    t.Done[0] = t.Done[1] = false;
                }
                else if (op == (int)ETradeOpType.TradeApply && t.Confirm[0] && t.Confirm[1])
                {
                    t.Done[side] = true;
                    if (t.Done[0] && t.Done[1]) close = Swap(t);
                }
                if (close) s_trades.Remove(t);
            }
            if (!close)
            {
                SendTrade(t);
                return;
            }
            foreach (Role r in t.Sides) SendTo(r, 3407, new AckTradeClose());
        }

        /// <summary>Moves each side's offer into the other's bag, as config ids and counts; false when an offer left the bag.</summary>
        static bool Swap(Trade t)
        {
            var given = new List<KeyValuePair<int, int>>[2];
            for (int i = 0; i < 2; i++)
            {
                given[i] = new List<KeyValuePair<int, int>>();
                foreach (var kv in t.Offers[i])
                {
                    if (!(Stack(t.Sides[i], kv.Key) is BagEntry e) || e.Count < kv.Value) return false;
                    given[i].Add(new KeyValuePair<int, int>(e.ConfigId, kv.Value));
                }
            }
            for (int i = 0; i < 2; i++)
            {
                GameSession from = SessionOf(t.Sides[i]), to = SessionOf(t.Sides[1 - i]);
                foreach (var g in given[i])
                {
                    from.ChangeItem(g.Key, -g.Value);
                    to.ChangeItem(g.Key, g.Value);
                }
            }
            return true;
        }

        /// <summary>Stalls are things of the map with ids of their own, apart from roles, NPCs and the made-up players.</summary>
        static int StallThingId(Role r) => 3000000 + r.Id;

        /// <summary>The stall as a thing of the map (a drop of type 2).</summary>
        static PBStallInfo StallThing(Role r)
        {
            return new PBStallInfo { Id = StallThingId(r), RoleId = r.Id, X = r.StallX, Y = r.StallY, StallName = r.StallName ?? r.Name, State = 1, Type = 2 };
        }

        static PBStallDetailInfo StallDetail(Role r)
        {
            return new PBStallDetailInfo
            {
                StallName = r.StallName ?? r.Name, RoleId = r.Id, RoleName = r.Name, StallSize = 4, Status = r.StallStatus,
                RemainTime = r.StallStatus == 0 ? 0 : Math.Max(0, r.StallEnd - (int)Accounts.NowSeconds()),
            };
        }

        /// <summary>Sends a map message to every role online on the map.</summary>
        static void ToMap(int mapId, AckMapInfo info)
        {
            foreach (GameSession s in Online.Keys)
                if (s.m_role != null && s.m_role.MapId == mapId) s.Send(900, info);
        }

        /// <summary>Opens the role's stall where it stands, on a map whose row allows stalls.</summary>
        void OutStall(ReqOutStall req)
        {
            if (m_role == null || m_role.StallStatus == 1 || s_scenes.Value.Find(v => v.id == m_role.MapId)?.stall != 1)
                return;
            if (req.Name != "") m_role.StallName = req.Name;
            m_role.StallStatus = 1;
            m_role.StallMap = m_role.MapId;
            m_role.StallX = req.X;
            m_role.StallY = req.Y;
            m_role.StallEnd = (int)Accounts.NowSeconds() + req.Time;
            var info = new AckMapInfo();
            info.StallObjs.Add(StallThing(m_role));
            ToMap(m_role.MapId, info);
            m_send(2301, new AckMyStallInfo { StallInfo = StallDetail(m_role) });
        }

        /// <summary>The goods of one shop with the counts that the role bought.</summary>
        void SendShop(int type)
        {
            var ack = new AckShopItemList { ShopType = type };
            if (Shops.TryGetValue(type, out var goods) && m_role != null)
            {
                m_role.Bought.TryGetValue(type, out var bought);
                foreach (Goods g in goods.Values)
                {
                    int n = 0;
                    bought?.TryGetValue(g.Id, out n);
                    ack.ShopItemList.Add(new PBShopItem { ConfigId = g.Id, BoughtCount = n, PropId = g.ItemId, PropCount = 1 });
                }
            }
            m_send(751, ack);
        }

        /// <summary>Buys <paramref name="count"/> of one row: 0, or the error code with nothing changed.</summary>
        int BuyGoods(int type, int id, int count)
        {
            if (m_role == null || !Shops.TryGetValue(type, out var goods) || !goods.TryGetValue(id, out Goods g)) return ErrNoGoods;
            if (count <= 0) return ErrBadCount;
            if (VipLevel() < g.VipLevel) return ErrVipLow;
            if (!m_role.Bought.TryGetValue(type, out var bought)) m_role.Bought[type] = bought = new Dictionary<int, int>();
            bought.TryGetValue(id, out int before);
            List<int> looks = type == RoleSkinShop ? m_role.Skins : type == RoleAuraShop ? m_role.Auras : null;
            if (g.Limit != -1 && before + count > g.Limit || looks != null && looks.Contains(g.ItemId)) return ErrSoldOut;
            if (!ChangeAttr(g.CostType, -(long)g.Cost * count)) return ErrNoMoney;
            if (looks != null)
            {
                looks.Add(g.ItemId);
                SendSkins();
            }
            else ChangeItem(g.ItemId, count);
            bought[id] = before + count;
            SendShop(type);
            return 0;
        }

        /// <summary>The trade house's goods on sale (UniqueId -> goods) and its deals, shared by all sessions.</summary>
        static readonly Dictionary<int, PBTradeHouseGoodInfo> s_trade = new Dictionary<int, PBTradeHouseGoodInfo>();
        static readonly List<KeyValuePair<int, PBTradeHouseBuyRecord>> s_deals = new List<KeyValuePair<int, PBTradeHouseBuyRecord>>();
        static int s_nextGoods = 1;
        static List<ConfigStockExchangeVO> s_exchange;
        /// <summary>The pets on sale (goods UniqueId -> the pet), handed to the buyer or back to the seller.</summary>
        static readonly Dictionary<int, RolePet> s_tradePets = new Dictionary<int, RolePet>();
        /// <summary>The tip of a fighting pet put on sale (a row of ConfigTip).</summary>
        public const int ErrPetFighting = 7531;

        /// <summary>The trade-house rows (ConfigStockExchange): what may be sold, its item and its coin.</summary>
        static List<ConfigStockExchangeVO> Exchange
        {
            get
            {
                if (s_exchange != null) return s_exchange;
                s_exchange = Platform.Rows("ConfigStockExchange", br => { var vo = new ConfigStockExchangeVO(); vo.readFromBytes(br); return vo; });
                // Made-up sellers' goods, so that the house is not empty before roles sell.
                foreach (ConfigStockExchangeVO vo in s_exchange.Where(v => v.largeTABID[0] != AuctionBaseType.TYPE_PET))
                    AddGoods(2000000 + vo.id, s_rankNames[vo.id % s_rankNames.Length], vo, 5, vo.referencePricing[0][1]);
                return s_exchange;
            }
        }

        static PBTradeHouseGoodInfo AddGoods(int seller, string name, ConfigStockExchangeVO vo, int count, int price)
        {
            var g = new PBTradeHouseGoodInfo
            {
                UniqueId = s_nextGoods++, Index = vo.id, Id = vo.contentOnShelves, ConfigId = vo.contentOnShelves, Type = vo.largeTABID[0],
                Count = count, Price = price, PlayerId = seller, Status = 1, ServerId = Accounts.ServerId,
                EndTime = 3 * 86400, ItemInfo = new PropItemInfo { Id = s_nextGoods, ConfigId = vo.contentOnShelves, Count = count },
                OtherPlayer = new PBSimplePlayerInfo { RoleId = seller, RoleName = name, ServerId = Accounts.ServerId, ServerName = Accounts.ServerName },
            };
            s_trade[g.UniqueId] = g;
            return g;
        }

        /// <summary>The goods on sale, as every role sees them.</summary>
        void SendTradeHouse()
        {
            var ack = new AckTradeHouseInfo
            {
                BoothCount = 4, CrossOpen = 7 * 86400, AppointCount = ConfigExchangeGlobalTableVO.SpecifyItemNum[0] - (m_role?.AppointSold ?? 0),
                BeAppointCount = ConfigExchangeGlobalTableVO.DealSpecifyNum[0] - (m_role?.AppointBought ?? 0),
            };
            lock (s_trade)
            {
                var rows = Exchange;  // read once, with the made-up sellers' goods
                ack.Goods.AddRange(s_trade.Values);
                if (m_role != null) ack.CollectUniqueIds.AddRange(m_role.TradeCollect.Where(s_trade.ContainsKey));
            }
            m_send(5402, ack);
        }

        /// <summary>Buys count of one goods: the buyer pays the seller in the row's coin and gets the item.</summary>
        void TradeBuy(int uniqueId, int count)
        {
            lock (s_trade)
            {
                if (!s_trade.TryGetValue(uniqueId, out PBTradeHouseGoodInfo g) || count <= 0 || count > g.Count || m_role == null || g.PlayerId == m_role.Id
                    || g.AppointPlayerId != 0 && (g.AppointPlayerId != m_role.Id || m_role.AppointBought >= ConfigExchangeGlobalTableVO.DealSpecifyNum[0]))
                {
                    m_send(182, new AckTips { TipsId = ErrNoGoods, TipsContent = "" });
                    return;
                }
                int coin = Exchange.Find(v => v.id == g.Index).referencePricing[0][0];
                if (s_tradePets.TryGetValue(uniqueId, out RolePet pet) && m_role.Pets.Count >= m_role.PetBagSize)
                {
                    m_send(182, new AckTips { TipsId = TipBagFull, TipsContent = "" });
                    return;
                }
                if (!ChangeAttr(coin, -(long)g.Price * count))
                {
                    m_send(182, new AckTips { TipsId = ErrNoMoney, TipsContent = "" });
                    return;
                }
                if (pet != null) GivePetBack(uniqueId, pet); else ChangeItem(g.ConfigId, count);
                if (g.AppointPlayerId != 0) m_role.AppointBought++;
                g.Count -= count;
                g.ItemInfo.Count = g.Count;
                if (g.Count == 0) s_trade.Remove(uniqueId);
                s_deals.Add(new KeyValuePair<int, PBTradeHouseBuyRecord>(m_role.Id, new PBTradeHouseBuyRecord
                {
                    UniqueId = uniqueId, Index = g.Index, Type = g.Type, ConfigId = g.ConfigId, Count = count, Status = 1,
                    Seller = g.PlayerId, SellerName = g.OtherPlayer.RoleName, Time = Accounts.NowSeconds() * 1000,
                    Cost = { new KeyValueMap { AttrKey = coin, AttrValue = g.Price * count } },
                }));
                // The seller is paid: online through its session, else in its kept role.
                Role seller = FindRole(g.PlayerId);
                if (SessionOf(seller) is GameSession other)
                {
                    other.ChangeAttr(coin, (long)g.Price * count);
                    other.SendTradeHouse();
                }
                else if (seller != null) seller.Attrs[coin] = seller.Attrs.GetValueOrDefault(coin) + (long)g.Price * count;
                m_send(5414, new AckTradeHouseBuy { GoodInfo = g });
            }
            SendTradeHouse();
        }

        /// <summary>Another role's goods (for all, or for this role) collected or taken out of the collection (5418), pre-ordered at their price (5412)
        /// or the order taken back (5426). No publicity ends on the stand-in, so an order is kept, never settled, and nothing is paid for it.</summary>
        void TradeMark(int uniqueId, int answer)
        {
            lock (s_trade)
            {
                if (m_role == null || !s_trade.TryGetValue(uniqueId, out PBTradeHouseGoodInfo g) || g.PlayerId == m_role.Id
                    || g.AppointPlayerId != 0 && g.AppointPlayerId != m_role.Id) return;
                KeyValueMap order = g.Orders.FirstOrDefault(o => o.AttrKey == m_role.Id);
                if (answer == 5418 && !m_role.TradeCollect.Remove(uniqueId)) m_role.TradeCollect.Add(uniqueId);
                if (answer == 5412 && order == null) g.Orders.Add(new KeyValueMap { AttrKey = m_role.Id, AttrValue = g.Price });
                if (answer == 5426 && order != null) g.Orders.Remove(order);
                m_send(answer, answer == 5418 ? new AckTradeHouseCollect { GoodInfo = g } : answer == 5412 ? new AckTradeHousePreOrder { GoodInfo = g } : (Google.Protobuf.IMessage)new AckTradeHouseCancelOrder { GoodInfo = g });
            }
            SendTradeHouse();
        }

        /// <summary>Puts a stack of the role's bag (by its uid) on sale at a price within the row's bounds.</summary>
        void TradeOnshelf(ReqTradeHouseOnshelf req)
        {
            int key = req.Goods.Count == 0 ? 0 : req.Goods[0].AttrKey, count = req.Goods.Count == 0 ? 0 : req.Goods[0].AttrValue;
            // A pet (TradeType 2) of the pet bag, one at a time, of a pet row's kind (ConfigPetType), meeting the pet rules that the stand-in keeps.
            RolePet pet = req.TradeType == AuctionBaseType.TYPE_PET ? m_role?.Pets.FirstOrDefault(p => p.Id == key) : null;
            BagEntry e = m_role == null || req.TradeType == AuctionBaseType.TYPE_PET ? null : Stack(m_role, key);
            ConfigStockExchangeVO vo = e != null ? Exchange.Find(v => v.contentOnShelves == e.ConfigId) : pet != null && PetMaySell(pet) ? Exchange.Find(v => IsPetRow(v, pet)) : null;
            if (pet != null && pet.Status == 1)
            {
                m_send(182, new AckTips { TipsId = ErrPetFighting, TipsContent = "" });
                return;
            }
            if (m_role != null && (m_role.Transmigration < ConfigExchangeGlobalTableVO.ExchangeRoleLevelRequirements[0, 0] || m_role.Level < ConfigExchangeGlobalTableVO.ExchangeRoleLevelRequirements[0, 1]))
                vo = null;
            // A sale to one player (not the seller) takes one of the role's sales to a player and the consumable that such a sale costs.
            Role to = req.BeAppointPlayerId == 0 ? null : FindRole(req.BeAppointPlayerId);
            int[,] fee = ConfigExchangeGlobalTableVO.SpecifyConsumpt;
            if (req.BeAppointPlayerId != 0 && (to == null || to == m_role || m_role.AppointSold >= ConfigExchangeGlobalTableVO.SpecifyItemNum[0]))
                vo = null;
            if (vo == null || count <= 0 || count > (e?.Count ?? 1) || req.Prices <= 0 || to != null && m_role.ItemCount(fee[0, 0]) < fee[0, 1] || e != null && !ChangeItem(e.ConfigId, -count))
            {
                m_send(182, new AckTips { TipsId = ErrNoGoods, TipsContent = "" });
                return;
            }
            PBTradeHouseGoodInfo g;
            lock (s_trade) g = AddGoods(m_role.Id, m_role.Name, vo, count, req.Prices);
            if (pet != null)
            {
                m_role.Pets.Remove(pet);
                var gone = new AckRemovePet();
                gone.PetIds.Add(pet.Id);
                m_send(1002, gone);
                lock (s_trade) s_tradePets[g.UniqueId] = pet;
                g.PetInfo = ToPB(pet);
                g.ItemInfoFlag_ = false;
            }
            if (to != null)
            {
                ChangeItem(fee[0, 0], -fee[0, 1]);
                m_role.AppointSold++;
                g.AppointPlayerId = to.Id;
                g.AppointPlayerName = to.Name;
            }
            m_send(5406, new AckTradeHouseOnshelf { TradeInfo = g });
            SendTradeHouse();
        }

        /// <summary>Takes the role's own goods off sale, back into its bag.</summary>
        void TradeOffshelf(int uniqueId)
        {
            lock (s_trade)
            {
                if (!s_trade.TryGetValue(uniqueId, out PBTradeHouseGoodInfo g) || m_role == null || g.PlayerId != m_role.Id) return;
                bool isPet = s_tradePets.TryGetValue(uniqueId, out RolePet pet);
                if (isPet && m_role.Pets.Count >= m_role.PetBagSize)
                {
                    m_send(182, new AckTips { TipsId = TipBagFull, TipsContent = "" });
                    return;
                }
                s_trade.Remove(uniqueId);
                if (isPet) GivePetBack(uniqueId, pet); else ChangeItem(g.ConfigId, g.Count);
                m_send(5408, new AckTradeHouseOffshelf { UniqueId = uniqueId });
            }
            SendTradeHouse();
        }

        /// <summary>The pet rules of ConfigExchangeGlobalTableVO that the stand-in keeps: rebirths and level, quality (its skill slots are always
        /// ConfigAllControlVO.petSkillList; the gifted pearls it took are not kept).</summary>
        static bool PetMaySell(RolePet pet) =>
            pet.Rebirth >= ConfigExchangeGlobalTableVO.PetLevel[0, 0] && pet.Level >= ConfigExchangeGlobalTableVO.PetLevel[0, 1] && pet.MeltQuality >= ConfigExchangeGlobalTableVO.PetQualifications[0];

        /// <summary>A pet row of the trade house whose pet type (ConfigPetType) is the pet's kind.</summary>
        static bool IsPetRow(ConfigStockExchangeVO v, RolePet pet) =>
            v.largeTABID[0] == AuctionBaseType.TYPE_PET && PetTables.Types.TryGetValue(v.contentOnShelves, out var type) && PetTables.Bases[pet.ConfigId].formerId == type.enemyBaseId;

        /// <summary>The pet of goods taken off sale or bought, into the role's pet bag (resting, with an id of this role).</summary>
        void GivePetBack(int uniqueId, RolePet pet)
        {
            s_tradePets.Remove(uniqueId);
            if (pet.Id / 100 != m_role.Id) pet.Id = m_role.NewPetId();
            pet.Status = 0;
            m_role.Pets.Add(pet);
            SendPets(pet);
        }

        /// <summary>What the role bought.</summary>
        AckTradeHouseRecord TradeRecords()
        {
            var ack = new AckTradeHouseRecord();
            lock (s_trade)
                foreach (var kv in s_deals)
                    if (m_role != null && kv.Key == m_role.Id) ack.BuyRecord.Add(kv.Value);
            return ack;
        }

        static readonly string[] s_rankNames = { "Mirelle", "Torvin", "Sabeth", "Quill", "Ondra", "Bastro", "Lyse", "Karn" };

        /// <summary>
        /// One ranking: the roles of this server with a result in it and made-up players, by Param1, then Param2, best first, with the
        /// asking role's own row (rank 0 while it has none). Each from what the stand-in keeps:
        /// the brave land (6, 31): the best stage won (its ConfigBraveLandView id), all wins, the wins at that stage;
        /// the pet collection (24): the kinds of pets held, the pets held, as of now (Param3, seconds);
        /// the riding (25): the riding licences learned, the pets held that they let it ride, as of now;
        /// the arena (10 to 15, pvp types 1 to 3, cross or not): the type's score, the wins and fights among its last fights, the tier reached (Param4);
        /// the brawl's 2v2, 5v5 and 3v3 (29, 30, 50): the stand-in's brawl fights are 1v1, so no role has a result there.
        /// Other rankings: tier, score and rounds from the level.
        /// </summary>
        AckRank Ranking(int type)
        {
            int now = (int)Accounts.NowSeconds(), pvp = (type - 8) / 2;
            Func<Role, int[]> result = r => new[] { 4 + r.Level % 3, r.Level * 10, r.Level };
            Func<Random, int[]> madeUp = rnd => new[] { 4 + rnd.Next(3), rnd.Next(5, 300), rnd.Next(1, 40) };
            int Tier(int score) => EventTables.ArenaTiers.Values.Where(t => t.UpgradeTerm <= score).OrderByDescending(t => t.UpgradeTerm).FirstOrDefault()?.ID ?? 0;
            if (type == 6 || type == 31)
            {
                result = r => r.BraveWins.Count == 0 ? null : new[] { r.BraveWins.Keys.Max(), r.BraveWins.Values.Sum(), r.BraveWins[r.BraveWins.Keys.Max()] };
                madeUp = rnd => { int wins = rnd.Next(1, 40); return new[] { 4 + rnd.Next(3), wins, rnd.Next(1, wins + 1) }; };
            }
            else if (type == 24)
            {
                result = r => r.Pets.Count + r.HousePets.Count == 0 ? null : new[] { r.Pets.Concat(r.HousePets).Select(p => p.ConfigId).Distinct().Count(), r.Pets.Count + r.HousePets.Count, now };
                madeUp = rnd => new[] { rnd.Next(1, 6), rnd.Next(6, 20), now };
            }
            else if (type == 25)
            {
                result = r => r.RidePapers.Count == 0 ? null : new[] { r.RidePapers.Count,
                    r.Pets.Concat(r.HousePets).Count(p => PetTables.Rides.Values.Any(v => v.petmodelId == EnemyBase(p.ConfigId)?.petSkin && v.isUse == 1 && r.RidePapers.Contains(v.id))), now };
                madeUp = rnd => new[] { 1, rnd.Next(1, 4), now };
            }
            else if (type >= 10 && type <= 15)
            {
                result = r => !r.ArenaScore.TryGetValue(pvp, out int score) ? null
                    : new[] { score, r.ArenaFights.Count(f => f.Key == r.Name), r.ArenaFights.Count, Tier(score) };
                madeUp = rnd => { int score = rnd.Next(0, 300), fights = rnd.Next(1, 11); return new[] { score, rnd.Next(fights + 1), fights, Tier(score) }; };
            }
            else if (type == 29 || type == 30 || type == 50)
            {
                result = r => null;
                madeUp = rnd => { int wins = rnd.Next(1, 20); return new[] { wins * BrawlWinPoint, wins, 0 }; };
            }
            var rows = new List<PBRankInfo>();
            foreach (Role r in Accounts.Roles.Values)
                if (result(r) is int[] v) rows.Add(RankRow(r.Id, r.Name, v));
            var made = new Random(type);
            for (int i = 0; i < s_rankNames.Length; i++)
                rows.Add(RankRow(2000000 + i, s_rankNames[i], madeUp(made)));
            rows = rows.OrderByDescending(x => x.Param1).ThenByDescending(x => x.Param2).ToList();
            var ack = new AckRank { Type = type };
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].Rank = i + 1;
                ack.Items.Add(rows[i]);
                if (m_role != null && rows[i].Player.PlayerId == m_role.Id) ack.MyRank = rows[i];
            }
            if (m_role != null && ack.MyRank == null) ack.MyRank = RankRow(m_role.Id, m_role.Name, new int[3]);
            return ack;
        }

        /// <summary>
        /// One kind's pet ranking (a ConfigEnemyBase id): the roles' pets of that kind and made-up players' ones,
        /// the best three by power, max hp, attack, defence and speed, each with its master.
        /// </summary>
        AckPetRank PetRanking(int configId)
        {
            var pets = new List<(RolePet Pet, int MasterId, string Master)>();
            foreach (Role r in Accounts.Roles.Values)
                foreach (RolePet p in r.Pets.Concat(r.HousePets).Where(p => p.ConfigId == configId)) pets.Add((p, r.Id, r.Name));
            var rnd = new Random(configId);
            PetTables.Bases.TryGetValue(configId, out var kind);
            for (int i = 0; i < 2 && kind != null; i++)
            {
                var pet = new RolePet { Id = i + 1, ConfigId = configId, Level = rnd.Next(1, 40), Name = LangName(kind.name) };
                foreach (var kv in s_initial) pet.Initial[kv.Key] = kv.Value + rnd.Next(5);
                Recount(pet);
                pets.Add((pet, 2000000 + i, s_rankNames[i]));
            }
            var ack = new AckPetRank { ConfigId = configId };
            void Best(Google.Protobuf.Collections.RepeatedField<PBPetRankInfo> ranks, Func<RolePet, int> score)
            {
                foreach (var e in pets.OrderByDescending(e => score(e.Pet)).Take(3))
                {
                    PBPet pb = ToPB(e.Pet);
                    pb.MasterName = pb.CreatePlayerName = e.Master;
                    pb.CreatePlayerId = e.MasterId;
                    ranks.Add(new PBPetRankInfo { Rank = ranks.Count + 1, PetInfo = pb });
                }
            }
            Best(ack.FigthRanks, Power);
            Best(ack.HpRanks, p => p.MaxHp);
            Best(ack.AttackRanks, p => p.Attack);
            Best(ack.DefRanks, p => p.Def);
            Best(ack.QuickRanks, p => p.Quick);
            return ack;
        }

        /// <summary>A manor's family ranking (a ConfigHamlet id): the families signed up for its war, by their points there (Param1).</summary>
        AckFamilyRank FamilyRanking(int hamletId)
        {
            var ack = new AckFamilyRank { Type = hamletId };
            lock (s_social)
                foreach (Family f in Families.Where(f => f.Bids.ContainsKey(hamletId)).OrderByDescending(f => f.WarPoints.GetValueOrDefault(hamletId)))
                    ack.Ranks.Add(new PBFamilyRankInfo { Rank = ack.Ranks.Count + 1, FamilyName = f.Name, Param1 = f.WarPoints.GetValueOrDefault(hamletId),
                        ServerId = Accounts.ServerId, ServerName = Accounts.ServerName });
            return ack;
        }

        static PBRankInfo RankRow(int id, string name, int tier, int score, int rounds)
        {
            var player = new PBRankPlayerInfo { PlayerId = id, NickName = name, FamilyName = "", ServerId = Accounts.ServerId, ServerName = Accounts.ServerName };
            return new PBRankInfo { Player = player, Param1 = tier, Param2 = score, Param3 = rounds };
        }

        static PBRankInfo RankRow(int id, string name, int[] v)
        {
            PBRankInfo row = RankRow(id, name, v[0], v[1], v[2]);
            if (v.Length > 3) row.Param4 = v[3];
            return row;
        }

        /// <summary>The treasure court's goods by id: made-up sellers' pets, one kind of each ConfigTreasureHouse pet row after another.</summary>
        static Dictionary<int, PBRmbGood> s_rmb;
        static List<ConfigTreasureHouseVO> s_treasureRows;
        const int RmbPageSize = 6, RmbShowDays = 3;

        static List<ConfigTreasureHouseVO> TreasureRows =>
            s_treasureRows ??= Platform.Rows("ConfigTreasureHouse", br => { var vo = new ConfigTreasureHouseVO(); vo.readFromBytes(br); return vo; });

        static Dictionary<int, PBRmbGood> RmbGoods
        {
            get
            {
                if (s_rmb != null) return s_rmb;
                var goods = new Dictionary<int, PBRmbGood>();
                foreach (var row in TreasureRows)
                {
                    if (row.goodsType != 2) continue;  // equipment rows: no made-up seller offers any
                    foreach (var kind in PetTables.Bases.Values.Where(b => b.data_49 == row.secondID).Take(3))
                    {
                        int id = 100 * row.id + goods.Count + 1, level = 10 * (goods.Count + 1);
                        var pet = new RolePet { Id = id, ConfigId = kind.id, Level = level, Name = LangName(kind.name) };
                        foreach (var kv in s_initial) pet.Initial[kv.Key] = kv.Value;
                        Recount(pet);
                        // A made-up seller asks a yuan a level, for three days.
                        goods[id] = new PBRmbGood { Id = id, GoodsType = row.goodsType, Price = level, Num = 1, SaleStatus = 1, PetInfo = ToPB(pet), EndTime = RmbShowDays * 86400000L };
                    }
                }
                return s_rmb = goods;
            }
        }

        /// <summary>The treasure court: its list (filtered, sorted, paged), collecting, and the role's sales, collects and orders.
        /// Buying is paid in real money through the SDK, which answers unpaid, so no order is ever made.</summary>
        void RegisterTreasureCourt()
        {
            On<ReqRmbShopInfo>(2901, req => { lock (s_rmbSales) m_send(2902, RmbShopInfo(req)); });  // the goods are shared by the sessions' threads
            // The sell tab: the role's own pets put up (2903), taken down (2910), repriced (2911); each answers with its goods on sale.
            On<ReqMySaleGoodInfo>(2905, req => { lock (s_rmbSales) SendRmbSales(); });
            On<ReqRmbShopOnShelf>(2903, req => { lock (s_rmbSales) { RmbOnShelf(req); SendRmbSales(); } });
            On<ReqRmbShopOffShelf>(2910, req =>
            {
                lock (s_rmbSales)
                {
                    if (s_rmbSales.TryGetValue(req.Id, out var sale) && sale.Seller == m_role)
                    {
                        s_rmbSales.Remove(req.Id);
                        RmbGoods.Remove(req.Id);
                        m_role.Pets.Add(sale.Pet);
                        SendPets(sale.Pet);
                    }
                    SendRmbSales();
                }
            });
            On<ReqRmbShopChangePrice>(2911, req =>
            {
                lock (s_rmbSales)
                {
                    if (s_rmbSales.TryGetValue(req.Id, out var sale) && sale.Seller == m_role && req.Price >= ConfigAllControlVO.transaction_limit[0]
                        && req.Price <= ConfigAllControlVO.transaction_limit[1]) RmbGoods[req.Id].Price = req.Price;
                    SendRmbSales();
                }
            });
            On<ReqMyCollectGoodInfo>(2907, req => { lock (s_rmbSales) SendRmbCollect(); });
            On<ReqCollectRmbGood>(2908, req =>
            {
                lock (s_rmbSales)
                {
                    if (m_role == null || !RmbGoods.ContainsKey(req.Id)) return;
                    if (req.Op == 1) m_role.RmbCollect.Add(req.Id); else m_role.RmbCollect.Remove(req.Id);
                    SendRmbCollect();
                }
            });
            On<ReqRmbShopMyOrderInfo>(2913, req => m_send(2914, new AckRmbShopMyOrderInfo()));
        }

        /// <summary>The goods that roles put up: good id -> its seller and the pet, given back when taken down.</summary>
        static readonly Dictionary<int, (Role Seller, RolePet Pet)> s_rmbSales = new Dictionary<int, (Role Seller, RolePet Pet)>();
        static int s_rmbLastId = 1000000;

        /// <summary>Puts one of the role's pets up (its kind must be the category's, goodsType2), for the pet fee
        /// (ConfigAllControl servicecharge_pet); short of it, refused with "Not enough money" and nothing changes.</summary>
        void RmbOnShelf(ReqRmbShopOnShelf req)
        {
            RolePet pet = m_role?.Pets.FirstOrDefault(p => p.Id == req.GoodId);
            if (pet == null || !TreasureRows.Any(r => r.goodsType == 2 && r.goodsType2 == req.GoodsType2 && r.secondID == PetTables.Bases[pet.ConfigId].data_49)) return;
            if (!ChangeAttr(ConfigAllControlVO.servicecharge_pet[0], -ConfigAllControlVO.servicecharge_pet[1]))
            {
                m_send(182, new AckTips { TipsId = ErrNoMoney, TipsContent = "" });
                return;
            }
            m_role.Pets.Remove(pet);
            var gone = new AckRemovePet();
            gone.PetIds.Add(pet.Id);
            m_send(1002, gone);
            int id = ++s_rmbLastId;
            RmbGoods[id] = new PBRmbGood { Id = id, GoodsType = 2, Price = req.Price, Num = 1, SaleStatus = 1, PetInfo = ToPB(pet), EndTime = RmbShowDays * 86400000L };
            s_rmbSales[id] = (m_role, pet);
        }

        void SendRmbSales()
        {
            var ack = new AckMySaleGoodInfo();
            foreach (var kv in s_rmbSales.Where(kv => kv.Value.Seller == m_role)) ack.Goods.Add(RmbGood(kv.Key));
            m_send(2904, ack);
        }

        void SendRmbCollect()
        {
            var ack = new AckMyCollectGoodInfo();
            foreach (int id in (m_role?.RmbCollect ?? new HashSet<int>()).Where(RmbGoods.ContainsKey)) ack.Goods.Add(RmbGood(id));  // a good taken down is no longer listed
            m_send(2906, ack);
        }

        PBRmbGood RmbGood(int id)
        {
            var g = RmbGoods[id];
            return new PBRmbGood { Id = id, GoodsType = g.GoodsType, Price = g.Price, Num = g.Num, SaleStatus = g.SaleStatus, PetInfo = g.PetInfo, EndTime = g.EndTime,
                IsCollect = m_role != null && m_role.RmbCollect.Contains(id) ? 1 : 0 };
        }

        /// <summary>One page of the goods of a category (its goodsType2 and secondID), within the filter (-1: any), by name and price.</summary>
        public AckRmbShopInfo RmbShopInfo(ReqRmbShopInfo req)
        {
            var f = req.Filter ?? new PBGoodsFilter { MinPrice = -1, MaxPrice = -1, MinLevel = -1, MaxLevel = -1, IsRebirth = -1 };
            var row = TreasureRows.Find(r => r.goodsType2 == req.GoodsType2 && r.secondID == req.SecondID);
            var list = RmbGoods.Values.Where(g => row != null && g.GoodsType == row.goodsType && g.PetInfo != null
                && (f.MinPrice < 0 || g.Price >= f.MinPrice) && (f.MaxPrice < 0 || g.Price <= f.MaxPrice)
                && (f.MinLevel < 0 || g.PetInfo.Level >= f.MinLevel) && (f.MaxLevel < 0 || g.PetInfo.Level <= f.MaxLevel)
                && (f.IsRebirth < 0 || g.PetInfo.Transmigration == f.IsRebirth)
                && (string.IsNullOrEmpty(req.Keyword) || g.PetInfo.Name.Contains(req.Keyword))).ToList();
            list = req.PriceSort == 2 ? list.OrderByDescending(g => g.Price).ToList() : req.PriceSort == 1 ? list.OrderBy(g => g.Price).ToList() : list;
            int pages = Math.Max(1, (list.Count + RmbPageSize - 1) / RmbPageSize), page = Math.Min(Math.Max(req.Page, 1), pages);
            var ack = new AckRmbShopInfo { GoodsType2 = req.GoodsType2, SecondID = req.SecondID, Filter = f, PriceSort = req.PriceSort, Keyword = req.Keyword ?? "", Page = page, TotalPage = pages };
            foreach (var g in list.Skip((page - 1) * RmbPageSize).Take(RmbPageSize)) ack.Goods.Add(RmbGood(g.Id));
            return ack;
        }
    }
}
