// Stands in for the game's server: the role's bag, storehouse, worn equipment, and the item and smithing actions.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using ILGame;
using ProtoVO;

namespace GameServer
{
    /// <summary>One stack in the bag or the storehouse, or one worn piece (Slot is then its equip position).</summary>
    public class BagEntry
    {
        public int Uid, ConfigId, Count, Bind;
        /// <summary>A piece's feature: its grade (ConfigEquip.characterType, 0 none) and value (rolled in characterInterval).</summary>
        public int Character, FeatureArg;
        /// <summary>Where a treasure map (factionName Item_usePercious) is used: the role's map when it came, a few cells off.</summary>
        public int MapId, MapX, MapY;
        /// <summary>The gems set in a piece of equipment (config ids).</summary>
        public readonly List<int> Jewels = new List<int>();
        /// <summary>An artifact's refined entries and the refine's staged ones, each [ConfigThesaurus id, attribute key, value].</summary>
        public List<int[]> Entries = new List<int[]>(), Staging = new List<int[]>();
        /// <summary>An artifact's (ConfigMythologyEquip row) growth: the progress of each rank up to its level, and its fixed
        /// attributes (ConfigMythologyThesaurus id -> value in hundredths).</summary>
        public List<int> Progress = new List<int>();
        public SortedDictionary<int, int> Myth = new SortedDictionary<int, int>();
        /// <summary>An artifact box's (item type 48) absorbed artifacts: their level and how many.</summary>
        public int AbsorbLevel, Absorbed;
        /// <summary>A piece's base attributes (key -> value, rolled in ConfigEquip.foundation [key, low, high]) and a reset's
        /// staged new values (null when none waits).</summary>
        public SortedDictionary<int, int> Attrs = new SortedDictionary<int, int>(), ResetAttrs;
    }

    public partial class Role
    {
        /// <summary>Bag slot -> stack; storehouse slot -> stack; equip position -> worn piece.</summary>
        public readonly SortedDictionary<int, BagEntry> Bag = new SortedDictionary<int, BagEntry>();
        public readonly SortedDictionary<int, BagEntry> Store = new SortedDictionary<int, BagEntry>();
        public readonly SortedDictionary<int, BagEntry> Worn = new SortedDictionary<int, BagEntry>();
        /// <summary>The world storehouse (the bag's fourth tab): slot -> stack, for items of ConfigItem.place 1.</summary>
        public readonly SortedDictionary<int, BagEntry> WorldStore = new SortedDictionary<int, BagEntry>();
        /// <summary>The reward storehouse: what lotteries won, kept until taken into the bag.</summary>
        public readonly List<BagEntry> RewardStore = new List<BagEntry>();
        public int BagCells = 30, StoreCells = 15, WorldCells = 15, NextUid = 1;
        /// <summary>The map that the role was made on (its birth village), kept at its first entry.</summary>
        public int BirthMap;
        /// <summary>The artifact identify page's draws: since the last high prize (group 1), and on the day MythDay.</summary>
        public int MythDraws, MythDayDraws;
        public DateTime MythDay;

        /// <summary>How many of one config id the bag holds.</summary>
        public long ItemCount(int configId)
        {
            return Bag.Values.Where(e => e.ConfigId == configId).Sum(e => (long)e.Count);
        }
    }

    /// <summary>The config rows (assets/data) that the bag's answers rest on, read once.</summary>
    public static class BagTables
    {
        public static readonly Dictionary<int, ConfigItemVO> Items = Platform.Read<ConfigItemVO>("ConfigItem", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigEquipVO> Equips = Platform.Read<ConfigEquipVO>("ConfigEquip", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigItemCompoundVO> Compounds = Platform.Read<ConfigItemCompoundVO>("ConfigItemCompound", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigItemResolveVO> Resolves = Platform.Read<ConfigItemResolveVO>("ConfigItemResolve", (vo, br) => vo.readFromBytes(br), vo => vo.Id);
        public static readonly Dictionary<int, ConfigEquipBuildVO> Builds = Platform.Read<ConfigEquipBuildVO>("ConfigEquipBuild", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigUnbindItemVO> Unbinds = Platform.Read<ConfigUnbindItemVO>("ConfigUnbindItem", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigJewelVO> Jewels = Platform.Read<ConfigJewelVO>("ConfigJewel", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigEquipInheritanceVO> Inherits = Platform.Read<ConfigEquipInheritanceVO>("ConfigEquipInheritance", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigSharpCostVO> SharpCosts = Platform.Read<ConfigSharpCostVO>("ConfigSharpCost", (vo, br) => vo.readFromBytes(br), vo => vo.sharpId);
        public static readonly Dictionary<int, ConfigConciseEntriesVO> Concise = Platform.Read<ConfigConciseEntriesVO>("ConfigConciseEntries", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigThesaurusVO> Thesaurus = Platform.Read<ConfigThesaurusVO>("ConfigThesaurus", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigMythologyEquipVO> MythEquips = Platform.Read<ConfigMythologyEquipVO>("ConfigMythologyEquip", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigMythologyThesaurusVO> MythAttrs = Platform.Read<ConfigMythologyThesaurusVO>("ConfigMythologyThesaurus", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigMythologyGrowVO> MythGrows = Platform.Read<ConfigMythologyGrowVO>("ConfigMythologyGrow", (vo, br) => vo.readFromBytes(br), vo => vo.rank);
        public static readonly Dictionary<int, ConfigMythologyExpVO> MythExps = Platform.Read<ConfigMythologyExpVO>("ConfigMythologyExp", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigEquipUpgradeVO> Upgrades = Platform.Read<ConfigEquipUpgradeVO>("ConfigEquipUpgrade", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigEquipRefiningConsumptionVO> ResetCosts = Platform.Read<ConfigEquipRefiningConsumptionVO>("ConfigEquipRefiningConsumption", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigMythologyEquipDrawVO> MythDraws = Platform.Read<ConfigMythologyEquipDrawVO>("ConfigMythologyEquipDraw", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        public static readonly Dictionary<int, ConfigSelectGiftVO> Gifts = Platform.Read<ConfigSelectGiftVO>("ConfigSelectGift", (vo, br) => vo.readFromBytes(br), vo => vo.id);

        /// <summary>Equipment config ids end in 3 (the client's ConfigCategoryVO.equip).</summary>
        public static bool IsEquip(int configId) { return configId % 10 == 3; }

        /// <summary>Currencies (item type 4) are attributes of the role, by the same key.</summary>
        public static bool IsMoney(int configId) { return Items.TryGetValue(configId, out var vo) && vo.type == 4; }

        public static int Overlap(int configId)
        {
            return IsEquip(configId) || !Items.TryGetValue(configId, out var vo) ? 1 : Math.Max(1, vo.overlap);
        }
    }

    public partial class GameSession
    {
        // Error codes: ConfigTip rows that the client's ShowErrorTips reads.
        const int ErrCount = 30001, ErrNoRoom = 30002, ErrMaterials = 30003, ErrMoney = 30004, ErrCannot = 30005, ErrNoGem = 30006;

        /// <summary>
        /// Gives (count &gt; 0) or takes (count &lt; 0) items of one config id; false, changing nothing, when the
        /// role holds too few or the bag has no room. Currencies go to the role's attributes. The client's bag is
        /// told of the change (AckUpdateBag 300, AckDelBagItem 301). Other features give and take items through this.
        /// </summary>
        public bool ChangeItem(int itemId, long count)
        {
            Role r = m_role;
            if (r == null) return false;
            if (BagTables.IsMoney(itemId)) return ChangeAttr(itemId, count);
            var changed = new List<KeyValuePair<int, BagEntry>>();
            var removed = new List<int>();
            if (!ChangeItem(r, itemId, count, 0, changed, removed)) return false;
            SendBagChange(changed, removed);
            return true;
        }

        /// <summary>Puts items won (a lottery's prizes) in the role's reward storehouse, to be taken into the bag later.</summary>
        public void PutInRewardStore(int itemId, int count, int bind = 0)
        {
            if (m_role != null && count > 0) m_role.RewardStore.Add(new BagEntry { ConfigId = itemId, Count = count, Bind = bind });
        }

        void SendRewardStore()
        {
            var ack = new AckWarehouse();
            for (int i = 0; i < m_role.RewardStore.Count; i++)
            {
                BagEntry e = m_role.RewardStore[i];
                ack.InfoList.Add(new PBLotteryPropInfo { Index = i, ConfigId = e.ConfigId, Count = e.Count, BindState = e.Bind });
            }
            m_send(3006, ack);
        }

        /// <summary>The state change of ChangeItem, collecting the touched slots and removed uids.</summary>
        static bool ChangeItem(Role r, int itemId, long count, int bind, List<KeyValuePair<int, BagEntry>> changed, List<int> removed)
        {
            int overlap = BagTables.Overlap(itemId);
            if (count < 0)
            {
                if (r.ItemCount(itemId) < -count) return false;
                foreach (var kv in r.Bag.Where(kv => kv.Value.ConfigId == itemId).Reverse().ToList())
                {
                    if (count == 0) break;
                    int take = (int)Math.Min(kv.Value.Count, -count);
                    kv.Value.Count -= take;
                    count += take;
                    if (kv.Value.Count == 0)
                    {
                        r.Bag.Remove(kv.Key);
                        removed.Add(kv.Value.Uid);
                    }
                    else changed.Add(kv);
                }
                return true;
            }
            long room = r.Bag.Values.Where(e => e.ConfigId == itemId && e.Bind == bind).Sum(e => (long)overlap - e.Count)
                + (long)(r.BagCells - r.Bag.Count) * overlap;
            if (room < count) return false;
            foreach (var kv in r.Bag.Where(kv => kv.Value.ConfigId == itemId && kv.Value.Bind == bind && kv.Value.Count < overlap).ToList())
            {
                if (count == 0) break;
                int put = (int)Math.Min(overlap - kv.Value.Count, count);
                kv.Value.Count += put;
                count -= put;
                changed.Add(kv);
            }
            for (int slot = 0; count > 0; slot++)
            {
                if (r.Bag.ContainsKey(slot)) continue;
                var e = new BagEntry { Uid = r.NextUid++, ConfigId = itemId, Count = (int)Math.Min(overlap, count), Bind = bind };
                if (BagTables.Equips.TryGetValue(itemId, out var eq) && eq.characterType > 0 && eq.characterInterval.Count > 0 && eq.characterInterval[0].Count > 1)
                {
                    e.Character = eq.characterType;
                    e.FeatureArg = Random.Shared.Next(eq.characterInterval[0][0], eq.characterInterval[0][1] + 1);
                }
                if (eq != null) RollBasics(e.Attrs, eq);
                if (BagTables.MythEquips.TryGetValue(itemId, out var myth) && eq != null)
                {
                    e.Progress = Enumerable.Repeat(0, eq.level).ToList();
                    foreach (int a in myth.fixedAttr)
                        if (BagTables.MythAttrs.TryGetValue(a * 100 + myth.rank, out var t) && t.attrGrow.Count > 0) e.Myth[t.id] = t.attrGrow[0][0];
                }
                if (BagTables.Items.TryGetValue(itemId, out var item) && item.factionName == "Item_usePercious")
                    (e.MapId, e.MapX, e.MapY) = (r.MapId, r.X + Random.Shared.Next(-3, 4), r.Y + Random.Shared.Next(1, 4));
                r.Bag[slot] = e;
                count -= e.Count;
                changed.Add(new KeyValuePair<int, BagEntry>(slot, e));
            }
            return true;
        }

        /// <summary>Rolls a piece's base attributes anew from its ConfigEquip.foundation rows [key, low, high].</summary>
        static void RollBasics(SortedDictionary<int, int> attrs, ConfigEquipVO eq)
        {
            attrs.Clear();
            foreach (List<int> f in eq.foundation.Where(f => f.Count > 2)) attrs[f[0]] = Random.Shared.Next(f[1], f[2] + 1);
        }

        /// <summary>Tells the client of the removed uids, then of the touched slots that still hold their stack.</summary>
        void SendBagChange(List<KeyValuePair<int, BagEntry>> changed, List<int> removed)
        {
            changed = changed.Where(kv => m_role.Bag.TryGetValue(kv.Key, out BagEntry e) && e == kv.Value)
                .GroupBy(kv => kv.Key).Select(g => g.First()).ToList();
            if (removed.Count > 0)
            {
                var del = new AckDelBagItem();
                del.ItemIds.AddRange(removed);
                m_send(301, del);
            }
            if (changed.Count > 0)
            {
                var up = new AckUpdateBag();
                Fill(changed, up.Props, up.Equips);
                m_send(300, up);
            }
        }

        static void Fill(IEnumerable<KeyValuePair<int, BagEntry>> entries, IList<PropItemInfo> props, IList<EquipItemInfo> equips)
        {
            foreach (var kv in entries)
            {
                BagEntry e = kv.Value;
                if (BagTables.IsEquip(e.ConfigId))
                {
                    var info = new EquipItemInfo { Index = kv.Key, Id = e.Uid, ConfigId = e.ConfigId, Count = e.Count, Bind = e.Bind, Character = e.Character, FeatureArg = e.FeatureArg };
                    info.Magics.AddRange(EquipMagics(e.ConfigId));
                    foreach (var (list, from) in new[] { (info.EquipEntry, e.Entries), (info.EquipEntryRefineStaging, e.Staging) })
                        foreach (int[] en in from) list.Add(new EquipEntry { ConfigId = en[0], Attr = new KeyValueMap { AttrKey = en[1], AttrValue = en[2] } });
                    info.MythologyTrainProgress.AddRange(e.Progress);
                    foreach (var a in e.Myth) info.MythologyFixedAttrs.Add(new KeyValueMap { AttrKey = a.Key, AttrValue = a.Value });
                    for (int i = 0; i < e.Jewels.Count; i++) info.Jewels.Add(new PropItemInfo { Index = i, Id = e.Uid * 100 + i, ConfigId = e.Jewels[i], Count = 1 });
                    foreach (var a in e.Attrs) info.BasicAttrs.Add(new KeyValueMap { AttrKey = a.Key, AttrValue = a.Value });
                    if (e.ResetAttrs != null)
                    {
                        info.ResetInfoStaging = new EquipResetInfo();
                        foreach (var a in e.ResetAttrs) info.ResetInfoStaging.BasicAttrs.Add(new KeyValueMap { AttrKey = a.Key, AttrValue = a.Value });
                    }
                    equips.Add(info);
                }
                else
                {
                    var info = new PropItemInfo { Index = kv.Key, Id = e.Uid, ConfigId = e.ConfigId, Count = e.Count, Bind = e.Bind, MapId = e.MapId, MapX = e.MapX, MapY = e.MapY };
                    if (e.Absorbed > 0) info.UpgradeMaterials.Add(new KeyValueMap { AttrKey = e.AbsorbLevel, AttrValue = e.Absorbed });
                    // A gem's attribute (ConfigJewel.attribute [key, value]), which the gem compound window names.
                    if (BagTables.Jewels.TryGetValue(e.ConfigId, out var gem))
                        foreach (List<int> a in gem.attribute.Where(a => a.Count > 1)) info.Attrs.Add(new KeyValueMap { AttrKey = a[0], AttrValue = a[1] });
                    props.Add(info);
                }
            }
        }

        /// <summary>The bag slot holding the item of this uid, or -1.</summary>
        int SlotOf(SortedDictionary<int, BagEntry> place, int index, int uid)
        {
            if (place.TryGetValue(index, out BagEntry e) && (uid == 0 || e.Uid == uid)) return index;
            foreach (var kv in place) if (kv.Value.Uid == uid) return kv.Key;
            return -1;
        }

        /// <summary>Takes count of the stack in one bag slot; the touched slot or removed uid is noted.</summary>
        void TakeFromSlot(int slot, int count, List<KeyValuePair<int, BagEntry>> changed, List<int> removed)
        {
            BagEntry e = m_role.Bag[slot];
            e.Count -= count;
            if (e.Count > 0) changed.Add(new KeyValuePair<int, BagEntry>(slot, e));
            else
            {
                m_role.Bag.Remove(slot);
                removed.Add(e.Uid);
            }
        }

        /// <summary>Pays a list of [money key, amount] rows; false, paying nothing, when any is short.</summary>
        bool Pay(IEnumerable<List<int>> costs)
        {
            var rows = costs.Where(c => c.Count > 1).ToList();
            if (rows.Any(c => AttrValue(c[0]) < c[1])) return false;
            foreach (var c in rows) ChangeAttr(c[0], -c[1]);
            return true;
        }

        void SendStore(bool all, IEnumerable<KeyValuePair<int, BagEntry>> entries)
        {
            var up = new AckUpdateStoreHouse { AllRefresh = all };
            Fill(entries, up.Props, up.Equips);
            m_send(304, up);
        }

        void SendWorldStore(bool all, IEnumerable<KeyValuePair<int, BagEntry>> entries)
        {
            var up = new AckUpdateWorldStoreHouse { AllRefresh = all };
            Fill(entries, up.Props, up.Equips);
            m_send(343, up);
        }

        void SendWorn(IEnumerable<KeyValuePair<int, BagEntry>> entries)
        {
            var up = new AckUpdateUsed();
            Fill(entries, new List<PropItemInfo>(), up.Equips);
            m_send(302, up);
        }

        partial void RegisterBag()
        {
            m_onEnter.Add(() =>
            {
                Role r = m_role;
                m_send(311, new AckAddBagCapacity { Capacity = r.BagCells, MaxCapacity = 60, AddCount = (r.BagCells - 30) / 5 });
                m_send(313, new AckAddStoreHouseCapacity { Capacity = r.StoreCells, MaxCapacity = 40, AddCount = (r.StoreCells - 15) / 5 });
                var bag = new AckUpdateBag { AllRefresh = true };
                Fill(r.Bag, bag.Props, bag.Equips);
                m_send(300, bag);
                SendStore(true, r.Store);
                SendWorn(r.Worn);
                m_send(348, new AckAddWorldStoreHouseCapacity { Capacity = r.WorldCells, MaxCapacity = 40, AddCount = (r.WorldCells - 15) / 5 });
                SendWorldStore(true, r.WorldStore);
                // The birth village, whose smith the bag's bagFunctionBtn walks to (ConfigAllControl.EquipPathfinding): the map
                // of the role's first entry, right after its making.
                if (r.BirthMap == 0) r.BirthMap = r.MapId;
                m_send(151, new AckUpdatePlayerInfo { Playinfo = new PBPlayerInfo { BirthVillage = r.BirthMap } });
            });

            // Sell (306): the stack's whole count or part of it, for ConfigItem.cost / 10 stone coins each.
            On<ReqSellItem>(306, req =>
            {
                int slot = SlotOf(m_role.Bag, req.Index, req.Id);
                int code = Check(slot, req.Count);
                if (code == 0 && !(BagTables.Items.TryGetValue(m_role.Bag[slot].ConfigId, out var vo) && vo.cost / 10 > 0)) code = ErrCannot;
                if (code == 0)
                {
                    int price = BagTables.Items[m_role.Bag[slot].ConfigId].cost / 10 * req.Count;
                    var changed = new List<KeyValuePair<int, BagEntry>>();
                    var removed = new List<int>();
                    TakeFromSlot(slot, req.Count, changed, removed);
                    ChangeAttr(ConfigDefinitionVO.stone_coin, price);
                    SendBagChange(changed, removed);
                }
                m_send(307, new AckSellItem { Code = code });
            });

            // Delete (318): drops count of one stack.
            On<ReqDeleteItem>(318, req =>
            {
                int code = Check(m_role.Bag.ContainsKey(req.Index) ? req.Index : -1, req.Count);
                if (code == 0)
                {
                    var changed = new List<KeyValuePair<int, BagEntry>>();
                    var removed = new List<int>();
                    TakeFromSlot(req.Index, req.Count, changed, removed);
                    SendBagChange(changed, removed);
                }
                m_send(319, new AckDeleteItem { Code = code });
            });

            // Use (308): the item is spent; a select gift (its argument names a ConfigSelectGift group, the
            // pick comes in Param.SkillIndex) gives the picked row's item (bound as isBinding says), a plain gift
            // ("id,count;id,count") its items.
            On<ReqUseItem>(308, req =>
            {
                int slot = SlotOf(m_role.Bag, req.Index, req.Id);
                int code = Check(slot, req.Count);
                ConfigItemVO vo = null;
                if (code == 0 && !(BagTables.Items.TryGetValue(m_role.Bag[slot].ConfigId, out vo) && vo.factionName != "0" && vo.factionName != "")) code = ErrCannot;
                // The special unbinding (OpenWindow 1035, SpecialItemUnBoundWindow) frees the trade-bound (Bind 2) stack at bag slot
                // Param.SkillIndex; the stand-in's pets keep no binding, so none is trade-bound and a PetId target is refused.
                if (code == 0 && vo.OpenWindow == (int)OpenWindowTypeCommand.UseSpecialItemUnbindView)
                {
                    int target = req.PetId == 0 && req.Param != null && req.Param.SkillIndex != slot ? req.Param.SkillIndex : -1;
                    if (req.Count != 1 || !m_role.Bag.TryGetValue(target, out BagEntry bound) || bound.Bind != 2) code = ErrCannot;
                    else
                    {
                        var freed = new List<KeyValuePair<int, BagEntry>> { new KeyValuePair<int, BagEntry>(target, bound) };
                        var spent = new List<int>();
                        bound.Bind = 0;
                        TakeFromSlot(slot, 1, freed, spent);
                        SendBagChange(freed, spent);
                    }
                    m_send(309, new AckUseItem { Code = code });
                    return;
                }
                var gives = new List<int[]>();
                if (code == 0) gives = UseGives(vo, req, out code);
                // An item used on a chosen target (the role or one of its pets) whose argument is one number restores that much
                // hp to a pet (the role's hp is always full: SessionRole derives it from the points).
                int heal = code == 0 && (req.RoleId != 0 || req.PetId != 0) && int.TryParse(vo.argument, out int hp) ? hp * req.Count : 0;
                RolePet pet = heal > 0 && req.PetId != 0 ? m_role.Pets.FirstOrDefault(p => p.Id == req.PetId) : null;
                if (heal > 0 && (req.PetId != 0 ? pet == null : req.RoleId != m_role.Id)) code = ErrCannot;
                // A use that gives nothing and heals no hurt pet does nothing (refused, nothing taken), unless the spending is its
                // effect: a pool item, the nature re-set or the dig item (SessionRole and SessionActivity act on it).
                if (code == 0 && gives.Count == 0 && !(pet != null && pet.Hp < pet.MaxHp) && PoolOf(vo.id) == 0
                    && vo.id != ConfigAllControlVO.assignment[0, 0] && vo.id != DigItem) code = ErrCannot;
                if (code == 0)
                {
                    if (pet != null)
                    {
                        pet.Hp = Math.Min(pet.MaxHp, pet.Hp + heal);
                        SendPets(pet);
                    }
                    var changed = new List<KeyValuePair<int, BagEntry>>();
                    var removed = new List<int>();
                    TakeFromSlot(slot, req.Count, changed, removed);
                    SendBagChange(changed, removed);
                    foreach (int[] g in gives)
                        if (BagTables.IsMoney(g[0]) || g[2] == 0) ChangeItem(g[0], (long)g[1] * req.Count);
                        else if (ChangeItem(m_role, g[0], (long)g[1] * req.Count, g[2], changed = new List<KeyValuePair<int, BagEntry>>(), removed = new List<int>())) SendBagChange(changed, removed);
                }
                m_send(309, new AckUseItem { Code = code });
            });

            // Sort (314): type 1 the bag, 2 the storehouse, 3 the world storehouse: stacks merged by config id and bind, laid out from slot 0.
            On<ReqSortOutItem>(314, req =>
            {
                Role r = m_role;
                var place = req.SortType == 2 ? r.Store : req.SortType == 3 ? r.WorldStore : r.Bag;
                var sorted = new List<BagEntry>();
                foreach (var g in place.Values.GroupBy(e => (e.ConfigId, e.Bind)).OrderBy(g => g.Key.ConfigId))
                {
                    int overlap = BagTables.Overlap(g.Key.ConfigId);
                    long total = g.Sum(e => (long)e.Count);
                    foreach (BagEntry e in g.ToList())
                    {
                        if (total == 0) break;
                        e.Count = (int)Math.Min(overlap, total);
                        total -= e.Count;
                        sorted.Add(e);
                    }
                }
                place.Clear();
                for (int i = 0; i < sorted.Count; i++) place[i] = sorted[i];
                if (req.SortType == 2) SendStore(true, place);
                else if (req.SortType == 3) SendWorldStore(true, place);
                else
                {
                    var bag = new AckUpdateBag { AllRefresh = true };
                    Fill(place, bag.Props, bag.Equips);
                    m_send(300, bag);
                }
                m_send(315, new AckSortOutItem { Code = 0 });
            });

            // Shift (316): 1 puts the bag slot's stack into the storehouse, 2 (and 0) takes the storehouse slot's back.
            On<ReqShiftItem>(316, req =>
            {
                Role r = m_role;
                bool toStore = req.ShiftType == 1;
                var from = toStore ? r.Bag : r.Store;
                var to = toStore ? r.Store : r.Bag;
                int cells = toStore ? r.StoreCells : r.BagCells;
                int code = from.ContainsKey(req.Index) ? 0 : ErrCount;
                int slot = Enumerable.Range(0, cells).FirstOrDefault(i => !to.ContainsKey(i), -1);
                if (code == 0 && slot < 0) code = ErrNoRoom;
                if (code == 0)
                {
                    BagEntry e = from[req.Index];
                    from.Remove(req.Index);
                    to[slot] = e;
                    var one = new[] { new KeyValuePair<int, BagEntry>(slot, e) };
                    var del = new List<int> { e.Uid };
                    if (toStore)
                    {
                        SendBagChange(new List<KeyValuePair<int, BagEntry>>(), del);
                        SendStore(false, one);
                    }
                    else
                    {
                        var sd = new AckDelStoreHouseItem();
                        sd.ItemIds.AddRange(del);
                        m_send(305, sd);
                        SendBagChange(one.ToList(), new List<int>());
                    }
                }
                m_send(317, new AckShiftItem { Code = code });
            });

            // World shift (345): 1 puts the bag slots' stacks (ConfigItem.place 1) into the world storehouse, 2 (and 0) takes the
            // world storehouse slots' back; each to the first free slot, up to the first that finds no room.
            On<ReqShiftWorldItem>(345, req =>
            {
                Role r = m_role;
                bool toStore = req.ShiftType == 1;
                var from = toStore ? r.Bag : r.WorldStore;
                var to = toStore ? r.WorldStore : r.Bag;
                int cells = toStore ? r.WorldCells : r.BagCells, code = 0;
                var moved = new List<KeyValuePair<int, BagEntry>>();
                foreach (int index in req.Index.Distinct())
                {
                    if (!from.TryGetValue(index, out BagEntry e) || toStore && !(BagTables.Items.TryGetValue(e.ConfigId, out var vo) && vo.place == 1)) { code = ErrCannot; continue; }
                    int slot = Enumerable.Range(0, cells).FirstOrDefault(i => !to.ContainsKey(i), -1);
                    if (slot < 0) { code = ErrNoRoom; break; }
                    from.Remove(index);
                    to[slot] = e;
                    moved.Add(new KeyValuePair<int, BagEntry>(slot, e));
                }
                if (req.Index.Count == 0) code = ErrCount;
                var uids = moved.Select(kv => kv.Value.Uid).ToList();
                if (toStore && moved.Count > 0)
                {
                    SendBagChange(new List<KeyValuePair<int, BagEntry>>(), uids);
                    SendWorldStore(false, moved);
                }
                else if (moved.Count > 0)
                {
                    var sd = new AckDelWorldStoreHouseItem();
                    sd.ItemIds.AddRange(uids);
                    m_send(344, sd);
                    SendBagChange(moved, new List<int>());
                }
                m_send(346, new AckShiftWorldItem { Code = code });
            });

            // Capacity (310, 312, 347 the world storehouse's): five cells more, paid with the extender item (packgaeHouseItemId) as ConfigAllControl's cost
            // row of the extensions made so far asks.
            On<ReqAddBagCapacity>(310, req =>
            {
                Role r = m_role;
                int made = (r.BagCells - 30) / 5;
                if (r.BagCells < 60 && made < ConfigAllControlVO.packageExtendCost.GetLength(0)
                    && ChangeItem(ConfigAllControlVO.packgaeHouseItemId, -ConfigAllControlVO.packageExtendCost[made, 1])) r.BagCells += 5;
                m_send(311, new AckAddBagCapacity { Capacity = r.BagCells, MaxCapacity = 60, AddCount = (r.BagCells - 30) / 5 });
            });
            On<ReqAddStoreHouseCapacity>(312, req =>
            {
                Role r = m_role;
                int made = (r.StoreCells - 15) / 5;
                if (r.StoreCells < 40 && made < ConfigAllControlVO.capacityexpandWarehouse.GetLength(0)
                    && ChangeItem(ConfigAllControlVO.packgaeHouseItemId, -ConfigAllControlVO.capacityexpandWarehouse[made, 1])) r.StoreCells += 5;
                m_send(313, new AckAddStoreHouseCapacity { Capacity = r.StoreCells, MaxCapacity = 40, AddCount = (r.StoreCells - 15) / 5 });
            });

            On<ReqAddWorldStoreHouseCapacity>(347, req =>
            {
                Role r = m_role;
                int made = (r.WorldCells - 15) / 5;
                if (r.WorldCells < 40 && made < ConfigAllControlVO.capacityexpandWarehouse.GetLength(0)
                    && ChangeItem(ConfigAllControlVO.packgaeHouseItemId, -ConfigAllControlVO.capacityexpandWarehouse[made, 1])) r.WorldCells += 5;
                m_send(348, new AckAddWorldStoreHouseCapacity { Capacity = r.WorldCells, MaxCapacity = 40, AddCount = (r.WorldCells - 15) / 5 });
            });

            // Compose (322): one chosen config id for each row of the ConfigItemCompound recipe, its count taken,
            // the money rows paid, getLib's [id, count] given.
            On<ReqComposeItem>(322, req =>
            {
                m_send(323, new AckComposeItem { Code = Compose(req.ItemId, req.MainItemList.ToList()) });
            });
            // One-key compose (320): the first material of each row that the bag holds enough of.
            On<ReqComposeItemAKey>(320, req =>
            {
                var picks = new List<int>();
                if (BagTables.Compounds.TryGetValue(req.ItemId, out var vo))
                    foreach (List<int> row in vo.compound)
                    {
                        int pick = row[0];
                        for (int j = 0; j + 1 < row.Count; j += 2)
                            if (m_role.ItemCount(row[j]) >= row[j + 1]) { pick = row[j]; break; }
                        picks.Add(pick);
                    }
                m_send(321, new AckComposeItemAKey { Code = Compose(req.ItemId, picks) });
            });

            // Resolve (324): count of one stack broken into ConfigItemResolve's [id, count] rows.
            On<ReqResolveItem>(324, req =>
            {
                int code = Check(m_role.Bag.ContainsKey(req.Index) ? req.Index : -1, req.Count);
                ConfigItemResolveVO vo = null;
                if (code == 0 && !BagTables.Resolves.TryGetValue(m_role.Bag[req.Index].ConfigId, out vo)) code = ErrCannot;
                if (code == 0)
                {
                    var changed = new List<KeyValuePair<int, BagEntry>>();
                    var removed = new List<int>();
                    TakeFromSlot(req.Index, req.Count, changed, removed);
                    SendBagChange(changed, removed);
                    foreach (List<int> row in vo.resolveItem) ChangeItem(row[0], (long)row[1] * req.Count);
                }
                m_send(325, new AckResolveItem { Code = code });
            });

            // Put on (326): the bag's piece goes to its ConfigEquip.placeApparel position; what was worn there
            // goes back to the freed bag slot.
            On<ReqPutOnItem>(326, req =>
            {
                Role r = m_role;
                int slot = SlotOf(r.Bag, req.Index, req.Id);
                int code = slot >= 0 && BagTables.Equips.TryGetValue(r.Bag[slot].ConfigId, out var eq) ? 0 : ErrCannot;
                if (code == 0)
                {
                    BagEntry e = r.Bag[slot];
                    int pos = BagTables.Equips[e.ConfigId].placeApparel;
                    r.Bag.Remove(slot);
                    var changed = new List<KeyValuePair<int, BagEntry>>();
                    if (r.Worn.TryGetValue(pos, out BagEntry old))
                    {
                        var gone = new AckDelUsedItem();
                        gone.ItemIds.Add(old.Uid);
                        m_send(303, gone);
                        r.Bag[slot] = old;
                        changed.Add(new KeyValuePair<int, BagEntry>(slot, old));
                    }
                    r.Worn[pos] = e;
                    SendBagChange(changed, new List<int> { e.Uid });
                    SendWorn(new[] { new KeyValuePair<int, BagEntry>(pos, e) });
                }
                m_send(327, new AckPutOnItem { Code = code });
            });

            // Put down (328): the worn piece at the position goes to the first free bag slot.
            On<ReqPutDownItem>(328, req =>
            {
                Role r = m_role;
                int slot = Enumerable.Range(0, r.BagCells).FirstOrDefault(i => !r.Bag.ContainsKey(i), -1);
                int code = !r.Worn.ContainsKey(req.Pos) ? ErrCannot : slot < 0 ? ErrNoRoom : 0;
                if (code == 0)
                {
                    BagEntry e = r.Worn[req.Pos];
                    r.Worn.Remove(req.Pos);
                    r.Bag[slot] = e;
                    var gone = new AckDelUsedItem();
                    gone.ItemIds.Add(e.Uid);
                    m_send(303, gone);
                    SendBagChange(new List<KeyValuePair<int, BagEntry>> { new KeyValuePair<int, BagEntry>(slot, e) }, new List<int>());
                }
                m_send(329, new AckPutDownItem { Code = code });
            });

            // Unbind (340): num of a bound stack that ConfigUnbindItem names made unbound, for access diamonds each.
            On<ReqUnBindItem2>(340, req =>
            {
                Role r = m_role;
                int code = Check(r.Bag.ContainsKey(req.Index) ? req.Index : -1, req.Num);
                ConfigUnbindItemVO vo = null;
                if (code == 0 && (r.Bag[req.Index].Bind == 0 || !BagTables.Unbinds.TryGetValue(r.Bag[req.Index].ConfigId, out vo))) code = ErrCannot;
                if (code == 0 && AttrValue(ConfigDefinitionVO.diamond) < (long)vo.access * req.Num) code = ErrMoney;
                if (code == 0)
                {
                    int id = r.Bag[req.Index].ConfigId;
                    var changed = new List<KeyValuePair<int, BagEntry>>();
                    var removed = new List<int>();
                    TakeFromSlot(req.Index, req.Num, changed, removed);
                    if (!ChangeItem(r, id, req.Num, 0, changed, removed))
                    {
                        ChangeItem(r, id, req.Num, 1, changed, removed);
                        code = ErrNoRoom;
                    }
                    else ChangeAttr(ConfigDefinitionVO.diamond, -(long)vo.access * req.Num);
                    SendBagChange(changed, removed);
                }
                m_send(341, new AckUnBindItem2 { Code = code });
            });

            // Unbind with a scroll (332, no answer but the bag's): the bound piece with a feature at Index is made unbound for one
            // of the bag's items that open the scroll's target window (ConfigItem.OpenWindow 1034, UseSelectBindItemTarget).
            On<ReqUnBindItem>(332, req =>
            {
                Role r = m_role;
                var scroll = r.Bag.FirstOrDefault(kv => BagTables.Items.TryGetValue(kv.Value.ConfigId, out var it) && it.OpenWindow == (int)OpenWindowTypeCommand.UseSelectBindItemTarget);
                if (scroll.Value == null || !r.Bag.TryGetValue(req.Index, out BagEntry e) || e.Bind != 1 || e.Character <= 0
                    || BagTables.Items.TryGetValue(e.ConfigId, out var vo) && vo.unbind) return;
                var changed = new List<KeyValuePair<int, BagEntry>> { new KeyValuePair<int, BagEntry>(req.Index, e) };
                var removed = new List<int>();
                e.Bind = 0;
                TakeFromSlot(scroll.Key, 1, changed, removed);
                SendBagChange(changed, removed);
            });

            // The reward storehouse (3005 to 3009): shown, taken into the bag (the indexes named, or all), tidied, discarded.
            On<ReqWarehouse>(3005, req => SendRewardStore());
            On<ReqWarehouseReceive>(3007, req =>
            {
                Role r = m_role;
                var picked = req.Indexs.Count == 0 ? Enumerable.Range(0, r.RewardStore.Count).ToList() : req.Indexs.Distinct().ToList();
                var changed = new List<KeyValuePair<int, BagEntry>>();
                var removed = new List<int>();
                var taken = new List<BagEntry>();
                foreach (int i in picked)
                {
                    if (i < 0 || i >= r.RewardStore.Count) continue;
                    BagEntry e = r.RewardStore[i];
                    if (BagTables.IsMoney(e.ConfigId) ? ChangeAttr(e.ConfigId, e.Count) : ChangeItem(r, e.ConfigId, e.Count, e.Bind, changed, removed)) taken.Add(e);
                }
                r.RewardStore.RemoveAll(taken.Contains);
                SendBagChange(changed, removed);
                SendRewardStore();
            });
            On<ReqWarehouseTidy>(3008, req =>
            {
                Role r = m_role;
                var merged = r.RewardStore.GroupBy(e => (e.ConfigId, e.Bind)).Select(g => new BagEntry { ConfigId = g.Key.ConfigId, Bind = g.Key.Bind, Count = g.Sum(e => e.Count) })
                    .OrderBy(e => e.ConfigId).ToList();
                r.RewardStore.Clear();
                r.RewardStore.AddRange(merged);
                SendRewardStore();
            });
            On<ReqWarehouseDiscard>(3009, req =>
            {
                var gone = req.Indexs.Where(i => i >= 0 && i < m_role.RewardStore.Count).Select(i => m_role.RewardStore[i]).ToList();
                m_role.RewardStore.RemoveAll(gone.Contains);
                SendRewardStore();
            });

            // Gem compound (336, answered by the bag, a refusal by its tip): ConfigJewel row ConfigId made from jewel gems of the
            // level below (the stacks named), its material [key, amount] paid.
            On<ReqJewelCompound>(336, req =>
            {
                Role r = m_role;
                var lower = BagTables.Jewels.TryGetValue(req.ConfigId, out var vo) ? BagTables.Jewels.Values.FirstOrDefault(j => j.place == vo.place && j.level == vo.level - 1) : null;
                int code = lower == null ? ErrCannot : !TakeNamed(req.Goods, lower.id, vo.jewel, null, null) ? ErrMaterials
                    : vo.material.Any(c => c.Count > 1 && AttrValue(c[0]) < c[1]) ? ErrMoney : 0;
                if (code != 0)
                {
                    Tip(code);
                    return;
                }
                var changed = new List<KeyValuePair<int, BagEntry>>();
                var removed = new List<int>();
                TakeNamed(req.Goods, lower.id, vo.jewel, changed, removed);
                if (!ChangeItem(r, vo.id, 1, 0, changed, removed)) ChangeItem(r, lower.id, vo.jewel, 0, changed, removed);
                else Pay(vo.material);
                SendBagChange(changed, removed);
            });

            // Gem setting (337): op 0 sets the bag's gem (of the place jewelEquipmentType) in the next open hole (ConfigEquip.jewel [holes, open]);
            // op 1 takes all gems out to the bag, for GemstoneDisassembly's money a gem (with none set, refused by its tip).
            On<ReqJewelInset>(337, req =>
            {
                Role r = m_role;
                BagEntry equip = EquipOf(req.EquipGoodId, req.Location, out int slot);
                if (equip == null || !BagTables.Equips.TryGetValue(equip.ConfigId, out var eq) || eq.jewel.Count < 2) return;
                var changed = new List<KeyValuePair<int, BagEntry>>();
                var removed = new List<int>();
                if (req.Op == 0)
                {
                    int gemSlot = SlotOf(r.Bag, -1, req.JewelGoodId);
                    if (gemSlot < 0 || !BagTables.Jewels.TryGetValue(r.Bag[gemSlot].ConfigId, out var gem) || gem.place != eq.jewelEquipmentType
                        || equip.Jewels.Count >= Math.Min(eq.jewel[0], eq.jewel[1])) return;
                    equip.Jewels.Add(r.Bag[gemSlot].ConfigId);
                    TakeFromSlot(gemSlot, 1, changed, removed);
                }
                else
                {
                    var cost = new List<int> { ConfigAllControlVO.GemstoneDisassembly[0, 0], ConfigAllControlVO.GemstoneDisassembly[0, 1] * equip.Jewels.Count };
                    if (equip.Jewels.Count == 0) { Tip(ErrNoGem); return; }
                    if (AttrValue(cost[0]) < cost[1]) return;
                    foreach (var g in equip.Jewels.GroupBy(j => j))
                        if (!ChangeItem(r, g.Key, g.Count(), 0, changed, removed)) return;
                    Pay(new[] { cost });
                    equip.Jewels.Clear();
                }
                SendBagChange(changed, removed);
                if (req.Location == 1) SendEquip(equip, slot, 1);
                else if (r.Bag.ContainsKey(slot)) SendBagChange(new List<KeyValuePair<int, BagEntry>> { new KeyValuePair<int, BagEntry>(slot, equip) }, new List<int>());
            });

            // Feature inheritance (338): the bag's parent piece CostEquipGoodId (a feature, no gems, a higher value, the same
            // equipmentType) passes its feature to the piece EquipGoodId (worn at location 1, else in the bag) and is spent,
            // for ConfigEquipInheritance's [key, amount] of the parent's grade.
            On<ReqEquipFeatureInheritance>(338, req =>
            {
                Role r = m_role;
                BagEntry child = EquipOf(req.EquipGoodId, req.Location, out int slot), parent = EquipOf(req.CostEquipGoodId, 0, out int from);
                int code = child == null || parent == null || child == parent || parent.Character <= 0 || parent.Jewels.Count > 0
                    || parent.FeatureArg <= child.FeatureArg || BagTables.Equips[parent.ConfigId].equipmentType != BagTables.Equips[child.ConfigId].equipmentType
                    || !BagTables.Inherits.TryGetValue(parent.Character, out var vo) ? ErrCannot : Pay(new[] { vo.consumption }) ? 0 : ErrMoney;
                if (code == 0)
                {
                    child.Character = parent.Character;
                    child.FeatureArg = parent.FeatureArg;
                    r.Bag.Remove(from);
                    SendBagChange(new List<KeyValuePair<int, BagEntry>>(), new List<int> { parent.Uid });
                    SendEquip(child, slot, req.Location);
                }
                m_send(339, new AckEquipFeatureInheritance { Code = code });
            });

            // Refine (1111): op 0 takes ConfigConciseEntries' (the piece's equipType, tier 1, the locked count) material from the
            // stacks named and pays its money, then stages ConfigEquip.entry[1] entries drawn from ConfigThesaurus (the locked
            // indexes kept); op 1 keeps the staged entries, op 2 drops them.
            On<ReqEquipRefine>(1111, req =>
            {
                BagEntry equip = EquipOf(req.EquipGoodId, req.Location, out int slot);
                if (equip == null || !BagTables.Equips.TryGetValue(equip.ConfigId, out var eq) || eq.entry.Count < 2) return;
                var changed = new List<KeyValuePair<int, BagEntry>>();
                var removed = new List<int>();
                if (req.Op == 1 && equip.Staging.Count > 0) equip.Entries = equip.Staging;
                if (req.Op != 0) equip.Staging = new List<int[]>();
                else
                {
                    var locked = req.LockedIndex.Where(i => i >= 0 && i < equip.Entries.Count).Distinct().ToList();
                    var vo = BagTables.Concise.Values.FirstOrDefault(c => c.equipType == eq.equipType && c.type == 1 && c.number == locked.Count);
                    if (vo == null || vo.weight.Any(w => !TakeNamed(req.Materials, w[0], w[1], null, null)) || !Pay(vo.weight1)) return;
                    foreach (List<int> w in vo.weight) TakeNamed(req.Materials, w[0], w[1], changed, removed);
                    var rows = BagTables.Thesaurus.Values.Where(t => t.type == 1 && t.effect.Count > 0 && t.effect[0].Count > 1).ToList();
                    equip.Staging = Enumerable.Range(0, eq.entry[1]).Select(i => locked.Contains(i) ? equip.Entries[i] : null).ToList();
                    for (int i = 0; i < equip.Staging.Count && rows.Count > 0; i++)
                        if (equip.Staging[i] == null)
                        {
                            var t = PickByWeight(rows, r => r.weight);
                            equip.Staging[i] = new[] { t.id, t.index, Random.Shared.Next(t.effect[0][0], t.effect[0][1] + 1) };
                        }
                }
                SendBagChange(changed, removed);
                SendEquip(equip, slot, req.Location);
            });

            // Artifact growth (7703, no answer but the bag's): the bag's pieces named (ConfigMythologyExp rows by tab, feature
            // grade and level) give their Exp to the progress of rank Rank (1..the artifact's level, capped at its
            // ConfigMythologyGrow.growCost), for mythologyEquipGrowItem: Num1 a piece at the artifact's own rank, Num2 below it.
            // A fixed attribute of that rank grows from attrGrow's low to its high with the progress.
            On<ReqMythologyTrain>(7703, req =>
            {
                Role r = m_role;
                BagEntry myth = EquipOf(req.MythologyId, req.Location, out int slot);
                if (myth == null || req.Rank < 1 || req.Rank > myth.Progress.Count || !BagTables.MythGrows.TryGetValue(req.Rank, out var grow)) return;
                var fed = req.Materials.Select(kv => SlotOf(r.Bag, -1, kv.AttrKey)).Where(i => i >= 0 && r.Bag[i] != myth).Distinct()
                    .Select(i => (slot: i, exp: MythExp(r.Bag[i]))).Where(f => f.exp != null).ToList();
                int need = fed.Count * (req.Rank == myth.Progress.Count ? ConfigAllControlVO.mythologyEquipGrowItemNum1 : ConfigAllControlVO.mythologyEquipGrowItemNum2);
                if (fed.Count == 0 || myth.Progress[req.Rank - 1] >= grow.growCost || r.ItemCount(ConfigAllControlVO.mythologyEquipGrowItem) < need) return;
                var changed = new List<KeyValuePair<int, BagEntry>>();
                var removed = new List<int>();
                ChangeItem(r, ConfigAllControlVO.mythologyEquipGrowItem, -need, 0, changed, removed);
                foreach (var f in fed) TakeFromSlot(f.slot, r.Bag[f.slot].Count, changed, removed);
                int progress = myth.Progress[req.Rank - 1] = Math.Min(grow.growCost, myth.Progress[req.Rank - 1] + fed.Sum(f => f.exp.Exp));
                foreach (int key in myth.Myth.Keys.ToList())
                    if (BagTables.MythAttrs.TryGetValue(key, out var t) && t.rank == req.Rank && t.attrGrow.Count > 0 && t.attrGrow[0].Count > 1)
                        myth.Myth[key] = t.attrGrow[0][0] + (t.attrGrow[0][1] - t.attrGrow[0][0]) * progress / grow.growCost;
                SendBagChange(changed, removed);
                SendEquip(myth, slot, req.Location);
            });

            // Artifact box fusion (7707, answered by the bag): the box FusionGood (item type 48) absorbs the bag's artifacts named
            // (equipType 2 of its mythologyTab, with a next level, all of one level: the box's once it holds some), up to
            // mythologyEquipRankUpNum; a full box of level L is an artifact of level L's rank-up material.
            On<ReqMythologyFusionUpgrade>(7707, req =>
            {
                Role r = m_role;
                int boxSlot = SlotOf(r.Bag, -1, req.FusionGood);
                if (boxSlot < 0 || !BagTables.Items.TryGetValue(r.Bag[boxSlot].ConfigId, out var item) || item.type != 48) return;
                BagEntry box = r.Bag[boxSlot];
                var fed = req.MythologyId.Distinct().Select(uid => SlotOf(r.Bag, -1, uid)).Where(i => i >= 0 && BagTables.IsEquip(r.Bag[i].ConfigId)).ToList();
                var eqs = fed.Select(i => BagTables.Equips[r.Bag[i].ConfigId]).ToList();
                int level = box.Absorbed > 0 ? box.AbsorbLevel : eqs.Count > 0 ? eqs[0].level : 0;
                if (fed.Count == 0 || fed.Count != req.MythologyId.Distinct().Count() || box.Absorbed + fed.Count > ConfigAllControlVO.mythologyEquipRankUpNum
                    || eqs.Any(eq => eq.equipType != 2 || eq.tab != item.mythologyTab || eq.level != level
                        || !BagTables.Equips.Values.Any(n => n.equipmentType == eq.equipmentType && n.level == eq.level + 1))) return;
                var changed = new List<KeyValuePair<int, BagEntry>> { new KeyValuePair<int, BagEntry>(boxSlot, box) };
                var removed = new List<int>();
                foreach (int i in fed) TakeFromSlot(i, 1, changed, removed);
                (box.AbsorbLevel, box.Absorbed) = (level, box.Absorbed + fed.Count);
                SendBagChange(changed, removed);
            });

            // Artifact identify (7701, answered 7702): IsTen 0 only asks the state; 1 draws once, 2 ten times, each for one
            // mythologyEquipCost, up to mythologyEquipDrawDayNum draws a day. A draw gives its ConfigMythologyEquipDraw row's
            // randomReward [id, count, bind] and mythologyEquipOne's [id, count]; the rows of group 1 come by probability, and for
            // sure once the draws since the last one reach the numMax of a row.
            On<ReqMythologyLottery>(7701, req =>
            {
                Role r = m_role;
                DateTime today = DateTimeOffset.FromUnixTimeSeconds(Accounts.NowSeconds()).UtcDateTime.Date;
                if (r.MythDay != today) (r.MythDay, r.MythDayDraws) = (today, 0);
                int n = req.IsTen == 1 ? 1 : req.IsTen == 2 ? 10 : 0;
                var ack = new AckMythologyLottery();
                var rows = BagTables.MythDraws.Values.ToList();
                int sure = rows.Select(d => d.numMax).DefaultIfEmpty(0).Max();
                ack.Code = n == 0 ? 0 : rows.Count == 0 || r.MythDayDraws + n > ConfigAllControlVO.mythologyEquipDrawDayNum ? ErrCannot
                    : r.ItemCount(ConfigAllControlVO.mythologyEquipCost) < n ? ErrMaterials : r.Bag.Count + n + 1 > r.BagCells ? ErrNoRoom : 0;
                if (ack.Code == 0 && n > 0)
                {
                    var changed = new List<KeyValuePair<int, BagEntry>>();
                    var removed = new List<int>();
                    ChangeItem(r, ConfigAllControlVO.mythologyEquipCost, -n, 0, changed, removed);
                    ChangeItem(r, ConfigAllControlVO.mythologyEquipOne[0], (long)ConfigAllControlVO.mythologyEquipOne[1] * n, 0, changed, removed);
                    for (int i = 0; i < n; i++)
                    {
                        r.MythDraws++;
                        var d = PickByWeight(sure > 0 && r.MythDraws >= sure ? rows.Where(x => x.group == 1).ToList() : rows, x => x.probability);
                        if (d.group == 1) r.MythDraws = 0;
                        List<int> give = d.randomReward[0];
                        ChangeItem(r, give[0], give[1], give.Count > 2 ? give[2] : 0, changed, removed);
                        ack.RewardIds.Add(d.ID);
                    }
                    r.MythDayDraws += n;
                    SendBagChange(changed, removed);
                }
                ack.CurrentCount = r.MythDraws;
                ack.CurrentDayCount = r.MythDayDraws;
                m_send(7702, ack);
            });

            // Artifact rank-up (7704, answered 7705): the artifact (worn at location 1, else in the bag) whose ConfigMythologyEquip row
            // has a fetch spends one of its rankUpItem boxes full at its level and becomes the fetch row: a rank more of progress,
            // the new rank's fixed attributes at their start (as the client's getAttriInit).
            On<ReqMythologyUpgrade>(7704, req =>
            {
                Role r = m_role;
                BagEntry myth = EquipOf(req.MythologyId, req.Location, out int slot);
                ConfigMythologyEquipVO vo = null, next = null;
                int level = myth != null ? BagTables.Equips[myth.ConfigId].level : 0;
                int box = myth == null || !BagTables.MythEquips.TryGetValue(myth.ConfigId, out vo) || !BagTables.MythEquips.TryGetValue(vo.fetch, out next) ? -1
                    : r.Bag.Where(kv => kv.Value.ConfigId == vo.rankUpItem && kv.Value.AbsorbLevel == level && kv.Value.Absorbed >= ConfigAllControlVO.mythologyEquipRankUpNum)
                        .Select(kv => kv.Key).DefaultIfEmpty(-1).First();
                if (box < 0)
                {
                    m_send(7705, new AckMythologyUpgrade { Code = next == null ? ErrCannot : ErrMaterials });
                    return;
                }
                var changed = new List<KeyValuePair<int, BagEntry>>();
                var removed = new List<int>();
                TakeFromSlot(box, 1, changed, removed);
                SendBagChange(changed, removed);
                myth.ConfigId = next.id;
                while (myth.Progress.Count < BagTables.Equips[next.id].level) myth.Progress.Add(0);
                myth.Myth.Clear();
                foreach (int a in next.fixedAttr) myth.Myth[a * 100 + next.rank] = MythInit(a * 100 + next.rank, myth.Progress);
                SendEquip(myth, slot, req.Location);
                var ack = new AckMythologyUpgrade { Code = 0 };
                var info = new List<EquipItemInfo>();
                Fill(new[] { new KeyValuePair<int, BagEntry>(slot, myth) }, new List<PropItemInfo>(), info);
                ack.MythologyInfo = info[0];
                m_send(7705, ack);
            });

            // Smithing (1101): ConfigEquipBuild row configId; the stacks that the request names ([uid, count]) give its
            // necesMaterials [id, count], its currency [key, amount] is paid, the equipment successfullyObtained given.
            // Op 1 upgrades, 2 appraises and 3 hones a piece. A refusal (an error code) also shows its tip.
            On<ReqStrengthen>(1101, req =>
            {
                if (req.Op >= 1 && req.Op <= 3)
                {
                    int code = req.Op == 1 ? Upgrade(req) : req.Op == 2 ? Appraise(req) : Hone(req);
                    if (code >= ErrCount) Tip(code);
                    m_send(1102, new AckStrengthen { ConfigId = req.ConfigId, Result = code, GoodId = req.EquipCompound });
                    return;
                }
                Role r = m_role;
                int result = 0, goodId = 0;
                var changed = new List<KeyValuePair<int, BagEntry>>();
                var removed = new List<int>();
                if (!BagTables.Builds.TryGetValue(req.ConfigId, out var vo) || req.Op != 0) result = ErrCannot;
                else if (vo.necesMaterials.Any(m => !TakeNamed(req.Stone, m[0], m[1], null, null))) result = ErrMaterials;
                else if (vo.currency.Any(c => c.Count > 1 && AttrValue(c[0]) < c[1])) result = ErrMoney;
                else if (r.Bag.Count >= r.BagCells) result = ErrNoRoom;
                if (result == 0)
                {
                    foreach (List<int> m in vo.necesMaterials) TakeNamed(req.Stone, m[0], m[1], changed, removed);
                    ChangeItem(r, vo.successfullyObtained, 1, 0, changed, removed);
                    Pay(vo.currency);
                    goodId = r.Bag.Values.Last(e => e.ConfigId == vo.successfullyObtained).Uid;
                }
                SendBagChange(changed, removed);
                if (result != 0) Tip(result);
                m_send(1102, new AckStrengthen { ConfigId = req.ConfigId, Result = result, GoodId = goodId });
            });

            // Reset (1105, answered by the bag): op 0 takes the ConfigEquipRefiningConsumption row's (ConfigEquip.refinement) weight
            // [id, count] from the stacks named and pays its currency, then stages the piece's base attributes rolled anew from
            // foundation: the type chosen must be 2 (the base values) and flagged in genieRefinement; the stand-in keeps no magic
            // (0) or element (1) of a piece to reroll. Op 1 keeps the staged values, op 2 drops them.
            On<ReqEquipReset>(1105, req =>
            {
                BagEntry equip = EquipOf(req.GoodId, req.Location, out int slot);
                if (equip == null || !BagTables.Equips.TryGetValue(equip.ConfigId, out var eq)) return;
                var changed = new List<KeyValuePair<int, BagEntry>>();
                var removed = new List<int>();
                if (req.Op == 1 && equip.ResetAttrs != null) equip.Attrs = equip.ResetAttrs;
                if (req.Op != 0) equip.ResetAttrs = null;
                else
                {
                    int code = !BagTables.ResetCosts.TryGetValue(eq.refinement, out var vo) || req.Type.Distinct().Count() != 1 || req.Type[0] != 2
                        || eq.genieRefinement.Count < 3 || eq.genieRefinement[2] != 1 ? ErrCannot
                        : vo.weight.Any(w => !TakeNamed(req.Materials, w[0], w[1], null, null)) ? ErrMaterials : !Pay(vo.currency) ? ErrMoney : 0;
                    if (code != 0)
                    {
                        Tip(code);
                        return;
                    }
                    foreach (List<int> w in vo.weight) TakeNamed(req.Materials, w[0], w[1], changed, removed);
                    RollBasics(equip.ResetAttrs = new SortedDictionary<int, int>(), eq);
                }
                SendBagChange(changed, removed);
                SendEquip(equip, slot, req.Location);
            });
        }

        /// <summary>
        /// Upgrading a piece (ReqStrengthen op 1): the piece EquipCompound (worn at location 1, else in the bag) of ConfigEquipUpgrade
        /// row ConfigId takes its necesMaterials [id, count] from the stacks named and pays its currency; with success in 100
        /// it becomes the row's fetch (its base attributes rolled for it), else the costs are lost. 0 or 1 (failed), or the error code.
        /// </summary>
        int Upgrade(ReqStrengthen req)
        {
            BagEntry target = EquipOf(req.EquipCompound, req.Location, out int slot);
            if (target == null || !BagTables.Upgrades.TryGetValue(req.ConfigId, out var vo) || target.ConfigId != vo.id || !BagTables.Equips.TryGetValue(vo.fetch, out var next))
                return ErrCannot;
            if (vo.necesMaterials.Any(m => m.Count < 2 || !TakeNamed(req.Stone, m[0], m[1], null, null))) return ErrMaterials;
            if (!Pay(vo.currency)) return ErrMoney;
            var changed = new List<KeyValuePair<int, BagEntry>>();
            var removed = new List<int>();
            foreach (List<int> m in vo.necesMaterials) TakeNamed(req.Stone, m[0], m[1], changed, removed);
            SendBagChange(changed, removed);
            if (Random.Shared.Next(100) >= vo.success) return 1;
            target.ConfigId = next.id;
            RollBasics(target.Attrs, next);
            SendEquip(target, slot, req.Location);
            return 0;
        }

        /// <summary>
        /// Takes the stacks that a request names ([uid, count]) as far as need of config id asks; false, taking nothing,
        /// when they give too few. With changed null it only checks.
        /// </summary>
        bool TakeNamed(IEnumerable<KeyValueMap> named, int configId, int need, List<KeyValuePair<int, BagEntry>> changed, List<int> removed)
        {
            Role r = m_role;
            var picked = named.Select(kv => (slot: SlotOf(r.Bag, -1, kv.AttrKey), count: kv.AttrValue))
                .Where(p => p.slot >= 0 && p.count > 0 && r.Bag[p.slot].ConfigId == configId).ToList();
            if (picked.Sum(p => Math.Min(p.count, r.Bag[p.slot].Count)) < need) return false;
            if (changed == null) return true;
            foreach (var p in picked)
            {
                int take = Math.Min(need, Math.Min(p.count, r.Bag[p.slot].Count));
                if (take > 0) TakeFromSlot(p.slot, take, changed, removed);
                need -= take;
            }
            return true;
        }

        /// <summary>
        /// Honing an edge (ReqStrengthen op 3): the bag's piece EquipCompound of ConfigSharpCost row ConfigId takes the named
        /// stacks: upgradeCostNumber plain pieces (equipType 0) of upgradeCostLevel and a CostMergeType item type, and
        /// upgradeCostSharp [id, count]; CostCurrency is paid. With baseSuccess[the fillers' highest grade] in 10000 it
        /// becomes successReward; else the materials are lost. 0 or 1 (failed), or the error code.
        /// </summary>
        int Hone(ReqStrengthen req)
        {
            Role r = m_role;
            BagEntry target = EquipOf(req.EquipCompound, 0, out int slot);
            if (target == null || !BagTables.SharpCosts.TryGetValue(req.ConfigId, out var vo) || target.ConfigId != vo.sharpId || vo.successReward == 0) return ErrCannot;
            var fillers = req.Stone.Select(kv => SlotOf(r.Bag, -1, kv.AttrKey)).Where(i => i >= 0 && i != slot).Distinct()
                .Where(i => BagTables.Equips.TryGetValue(r.Bag[i].ConfigId, out var eq) && eq.equipType == 0 && eq.level == vo.upgradeCostLevel
                    && BagTables.Items.TryGetValue(r.Bag[i].ConfigId, out var it) && vo.CostMergeType.Contains(it.type)).ToList();
            if (fillers.Count < vo.upgradeCostNumber || fillers.Any(i => r.Bag[i].Jewels.Count > 0)
                || vo.upgradeCostSharp.Count > 1 && !TakeNamed(req.Stone, vo.upgradeCostSharp[0], vo.upgradeCostSharp[1], null, null)) return ErrMaterials;
            if (!Pay(vo.CostCurrency)) return ErrMoney;
            fillers = fillers.Take(vo.upgradeCostNumber).ToList();
            int grade = fillers.Max(i => r.Bag[i].Character);
            var changed = new List<KeyValuePair<int, BagEntry>>();
            var removed = new List<int>();
            if (vo.upgradeCostSharp.Count > 1) TakeNamed(req.Stone, vo.upgradeCostSharp[0], vo.upgradeCostSharp[1], changed, removed);
            foreach (int i in fillers) TakeFromSlot(i, r.Bag[i].Count, changed, removed);
            bool made = grade < vo.baseSuccess.Count && Random.Shared.Next(10000) < vo.baseSuccess[grade];
            if (made)
            {
                target.ConfigId = vo.successReward;
                changed.Add(new KeyValuePair<int, BagEntry>(slot, target));
            }
            SendBagChange(changed, removed);
            return made ? 0 : 1;
        }

        /// <summary>
        /// Appraising an edge (ReqStrengthen op 2): the bag's plain piece EquipCompound, without gems, whose identifyReward
        /// begins with ConfigId, pays its identifyCostItem [id, count] and identifyCostCurrency. With identifySuccess[its
        /// Character] in 10000 it becomes an identifyReward [id, weight] drawn by weight, a new piece of that id; else the
        /// costs are lost. 0 or 1 (failed), or the error code.
        /// </summary>
        int Appraise(ReqStrengthen req)
        {
            Role r = m_role;
            BagEntry target = EquipOf(req.EquipCompound, 0, out int slot);
            if (target == null || !BagTables.Equips.TryGetValue(target.ConfigId, out var eq) || eq.equipType != 0 || target.Jewels.Count > 0
                || eq.identifyReward.Count == 0 || eq.identifyReward[0][0] != req.ConfigId) return ErrCannot;
            var cost = eq.identifyCostItem;
            if (cost.Count > 1 && r.ItemCount(cost[0]) < cost[1]) return ErrMaterials;
            if (!Pay(eq.identifyCostCurrency)) return ErrMoney;
            var changed = new List<KeyValuePair<int, BagEntry>>();
            var removed = new List<int>();
            if (cost.Count > 1) ChangeItem(r, cost[0], -cost[1], 0, changed, removed);
            bool made = target.Character < eq.identifySuccess.Count && Random.Shared.Next(10000) < eq.identifySuccess[target.Character];
            if (made)
            {
                target.ConfigId = PickByWeight(eq.identifyReward, w => w.Count > 1 ? w[1] : 1)[0];
                target.Character = BagTables.Equips.TryGetValue(target.ConfigId, out var got) ? got.characterType : 0;
                changed.Add(new KeyValuePair<int, BagEntry>(slot, target));
            }
            SendBagChange(changed, removed);
            return made ? 0 : 1;
        }

        /// <summary>The ConfigMythologyExp row that a piece fed to an artifact gives, or null.</summary>
        static ConfigMythologyExpVO MythExp(BagEntry e)
        {
            return BagTables.Equips.TryGetValue(e.ConfigId, out var eq) && !BagTables.MythEquips.ContainsKey(e.ConfigId)
                ? BagTables.MythExps.Values.FirstOrDefault(x => x.tab == eq.tab && x.quality == e.Character && x.level == eq.level) : null;
        }

        /// <summary>
        /// A ConfigMythologyThesaurus row's start value at an artifact's progress, as the client's getAttriInit: its attrGrow low,
        /// what the rank below added to its own, and attrExtraGrow by the rate (ConfigMythologyGrow growMapping) of the rank below's progress.
        /// </summary>
        static int MythInit(int id, List<int> progress)
        {
            if (!BagTables.MythAttrs.TryGetValue(id, out var t) || t.attrGrow.Count == 0) return 0;
            var below = BagTables.MythAttrs.Values.FirstOrDefault(p => p.type == t.type && p.index == t.index && p.rank == t.rank - 1 && p.attrGrow.Count > 0);
            float rate = t.rank >= 2 && progress.Count > t.rank - 2 && BagTables.MythGrows.TryGetValue(t.rank, out var g)
                ? g.growMapping.Where(m => m.Count > 2 && progress[t.rank - 2] >= m[0] && progress[t.rank - 2] <= m[1]).Select(m => m[2] / 100f).FirstOrDefault() : 0;
            return t.attrGrow[0][0] + (below == null ? 0 : MythInit(below.id, progress) - below.attrGrow[0][0]) + (int)(t.attrExtraGrow * rate / 100f);
        }

        /// <summary>The piece of equipment of this uid: worn (location 1) or in the bag.</summary>
        BagEntry EquipOf(int uid, int location, out int slot)
        {
            var place = location == 1 ? m_role.Worn : m_role.Bag;
            slot = SlotOf(place, -1, uid);
            return slot >= 0 && BagTables.IsEquip(place[slot].ConfigId) ? place[slot] : null;
        }

        /// <summary>Tells the client of one changed piece of equipment, worn or in the bag.</summary>
        void SendEquip(BagEntry e, int slot, int location)
        {
            var one = new List<KeyValuePair<int, BagEntry>> { new KeyValuePair<int, BagEntry>(slot, e) };
            if (location == 1) SendWorn(one);
            else SendBagChange(one, new List<int>());
        }

        /// <summary>0 when the bag slot exists and holds at least count (count &gt; 0), else the count error.</summary>
        int Check(int slot, int count)
        {
            return slot >= 0 && count > 0 && m_role.Bag.TryGetValue(slot, out BagEntry e) && e.Count >= count ? 0 : ErrCount;
        }

        List<int[]> UseGives(ConfigItemVO vo, ReqUseItem req, out int code)
        {
            code = 0;
            var gives = new List<int[]>();
            var gifts = BagTables.Gifts.Values.Where(g => int.TryParse(vo.argument, out int group) && g.itemLib == group).ToList();
            if (gifts.Count > 0)
            {
                var pick = gifts.FirstOrDefault(g => g.id == (req.Param?.SkillIndex ?? 0));
                if (pick == null) code = ErrCannot;
                else gives.Add(new[] { pick.rewardId, Math.Max(1, pick.petNum), pick.isBinding });
                return gives;
            }
            foreach (string part in (vo.argument ?? "").Split(';'))
            {
                string[] p = part.Split(',');
                if (p.Length == 2 && int.TryParse(p[0], out int id) && int.TryParse(p[1], out int n) && BagTables.Items.ContainsKey(id)) gives.Add(new[] { id, n, 0 });
            }
            return gives;
        }

        int Compose(int target, List<int> picks)
        {
            Role r = m_role;
            if (!BagTables.Compounds.TryGetValue(target, out var vo)) return ErrCannot;
            var need = new Dictionary<int, long>();
            for (int i = 0; i < vo.compound.Count; i++)
            {
                List<int> row = vo.compound[i];
                int j = i < picks.Count ? row.IndexOf(picks[i]) : -1;
                if (j < 0 || j % 2 != 0 || j + 1 >= row.Count) return ErrMaterials;
                need[picks[i]] = (need.TryGetValue(picks[i], out long n) ? n : 0) + row[j + 1];
            }
            if (need.Any(kv => r.ItemCount(kv.Key) < kv.Value)) return ErrMaterials;
            if (vo.money.Any(c => c.Count > 1 && AttrValue(c[0]) < c[1])) return ErrMoney;
            int made = vo.getLib.Count > 0 ? vo.getLib[0] : target, count = vo.getLib.Count > 1 ? vo.getLib[1] : 1;
            var changed = new List<KeyValuePair<int, BagEntry>>();
            var removed = new List<int>();
            foreach (var kv in need) ChangeItem(r, kv.Key, -kv.Value, 0, changed, removed);
            if (!ChangeItem(r, made, count, 0, changed, removed))
            {
                foreach (var kv in need) ChangeItem(r, kv.Key, kv.Value, 0, changed, removed);
                SendBagChange(changed, removed);
                return ErrNoRoom;
            }
            Pay(vo.money);
            SendBagChange(changed, removed);
            return 0;
        }
    }
}
