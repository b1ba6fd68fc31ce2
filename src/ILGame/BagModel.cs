/*
 * Keeps the client-side copy of the player's inventory: bag slots, two storehouses, worn
 * equipment, pet equipment, temporary found goods and flags derived from them. Server
 * acknowledgements enter through the Update* and Del* methods. These change paired dictionaries,
 * one keyed by item id and one by slot index, then recompute derived state: the countdown timer,
 * the empty-cell flag, red dots, partner flags and unworn-equipment candidates per slot. Bag item
 * counts per config id are cached in m_itemCounter and recounted lazily when m_itemUpdater marks
 * them dirty, so any code that changes bag contents must set that flag for the affected config
 * ids. Query methods filter these collections for UI screens, and setAttriBasicsDesc turns an item
 * into rich-text tooltip lines. The collections are created in Init, and Destroy empties them and
 * stops the countdown timer.
 */
using System.Collections.Generic;
using System.Text;
using BrinoVex;
using Zero;
using ProtoVO;

namespace ILGame
{
    /// <summary>
    /// One shared instance is reached through HotSingleton, the same way this class reaches
    /// PartnerModel, RedDotManager and the other managers through their Ins property.
    /// </summary>
    class BagModel : HotSingleton<BagModel>
    {
        /// <summary>
        /// Recomputed by updatePartnerItem after every bag update or deletion. It is true when at
        /// least one bag slot's config factionName contains the text ITEM_usePartnerAddExp.
        /// </summary>
        public bool HasPartnerExpItem { get; private set; }
        /// <summary>
        /// True when the summed Count of all bag stacks whose ConfigId equals
        /// ConfigAllControlVO.partner[0] is at least partner[1]. For example, stacks of 3 and 4
        /// against a requirement of 5 give 7, so the flag is true.
        /// </summary>
        public bool HasAndEnoughPartnerRebornItem { get; private set; }

        /// <summary>
        /// 背包中是否有空位置
        /// </summary>
        public bool HasEmptyCell { get; private set; }

        /// <summary>
        /// Number of unlocked bag slots, and the upper bound of the index range that
        /// updateEmptyCell scans. The default of 15 holds until UpdateBagCounter copies Capacity
        /// from the server.
        /// </summary>
        public int bagCurCellCount = 15;
        /// <summary>
        /// Copied from MaxCapacity in UpdateBagCounter. Nothing in this class reads it.
        /// </summary>
        public int bagMaxCellCount = 60;
        /// <summary>
        /// AddCount from the last bag capacity acknowledgement, stored for readers outside this
        /// class.
        /// </summary>
        public int bagAddNum = 0;

        /// <summary>
        /// Unlocked storehouse slots, copied from Capacity in UpdateStoreHouseCounter.
        /// </summary>
        public int storeHouseCellCount = 15;
        /// <summary>
        /// Capacity rounded up to the next multiple of 20 and capped at storeHouseMaxCellCount.
        /// UpdateStoreHouseCounter recomputes it, and the default 40 is used only until the first
        /// acknowledgement arrives.
        /// </summary>
        public int storeHouseLimitMax = 40;
        public int storeHouseMaxCellCount = 40;
        public int storeHouseAddNum = 0;

        /// <summary>
        /// World storehouse counterparts of the storehouse fields above.
        /// UpdateWorldStoreHouseCounter sets them with the same rounding rule.
        /// </summary>
        public int storeHouseWorldCellCount = 15;
        public int storeHouseWorldLimitMax = 40;
        public int storeHouseWorldMaxCellCount = 40;
        public int storeHouseWorldAddNum = 0;

        /// <summary>
        /// Bag items keyed by slot index. A newly added item is stored in both this map and
        /// m_bagIdList as the same object. An existing item is updated in both maps from the same
        /// proto.
        /// </summary>
        private Dictionary<int, BagItem> m_bagPosList;
        /// <summary>
        /// Bag items keyed by server item id. Counting, id lookups and most filtering queries walk
        /// this map rather than the slot map.
        /// </summary>
        private Dictionary<int, BagItem> m_bagIdList;
        /// <summary>
        /// Storehouse items keyed by slot index. These are paired with m_storeHouseIdList, the same
        /// way the bag maps are paired.
        /// </summary>
        private Dictionary<int, BagItem> m_storeHousePosList;
        /// <summary>
        /// World storehouse items keyed by slot index, paired with m_storeHouseWorldIdList.
        /// </summary>
        private Dictionary<int, BagItem> m_storeHouseWorldPosList;
        private Dictionary<int, BagItem> m_storeHouseIdList;
        private Dictionary<int, BagItem> m_storeHouseWorldIdList;

        /// <summary>
        /// Worn equipment keyed by item id. UpdateUsed creates a separate BagItem for
        /// m_equipPosList, so the two maps hold different objects for the same equipment.
        /// </summary>
        private Dictionary<int, BagItem> m_equipList;
        /// <summary>
        /// Worn equipment keyed by slot index, which is read as an EquipPos value by HasPutOnEquip
        /// and GetEquipByPos.
        /// </summary>
        private Dictionary<int, BagItem> m_equipPosList;
        /// <summary>
        /// Rebuilt from scratch by UpdateEquipSkills whenever worn equipment changes. The getters
        /// return this list itself, not a copy.
        /// </summary>
        private List<EquipSkillItem> m_equipSkills;
        /// <summary>
        /// Pet equipment keyed by item id. This map has no slot map paired with it.
        /// </summary>
        private Dictionary<int, EquipItem> m_petEquipList;
        /// <summary>
        /// The bag items that passed isEquipItem when first added. UpdateEquipDic and the smithing
        /// lists read from it.
        /// </summary>
        private Dictionary<int, BagItem> m_bagIdEquipList;

        /// <summary>
        /// Found-item ids grouped by ClientFoundItemType. UpdateFoundData rebuilds this map
        /// together with totalFoundItemDic and totalFoundItemList, and RemoveFoundItem trims all
        /// three.
        /// </summary>
        private Dictionary<ClientFoundItemType, List<int>> foundItemTypes = new Dictionary<ClientFoundItemType, List<int>>();
        /// <summary>
        /// Found items keyed by id. UpdateFoundData reuses an object from this map when the same id
        /// arrives again.
        /// </summary>
        private Dictionary<int, ClientFoundItem> totalFoundItemDic = new Dictionary<int, ClientFoundItem>();
        /// <summary>
        /// Found-item ids in the order the server sent them.
        /// </summary>
        private List<int> totalFoundItemList = new List<int>();
        /// <summary>
        /// Cached bag count per config id, filled by GetBagItemCount.
        /// </summary>
        private Dictionary<int, int> m_itemCounter;
        /// <summary>
        /// Dirty flags per config id. A missing key means the config id has never appeared in a bag
        /// update or deletion, and GetBagItemCount then returns 0 without scanning. A value of true
        /// forces a recount on the next query.
        /// </summary>
        private Dictionary<int, bool> m_itemUpdater;
        /// <summary>
        /// Items collected by callers through AddWillUseBagItems. They stay in the list until
        /// ClearWillUseBagItems or Destroy runs.
        /// </summary>
        private List<BagItem> m_bagIdWillUseList;
        /// <summary>
        /// Items with a positive Time across the bag and both storehouses. Each timer tick
        /// decrements their Time.
        /// </summary>
        private List<BagItem> m_limitTimeItems;

        /// <summary>
        /// Scratch map that GetBagItemListBySpecialConfigId clears on each call. The merged BagItem
        /// objects it creates are handed to callers.
        /// </summary>
        private Dictionary<int, BagItem> dicSpecial = new Dictionary<int, BagItem>();
        /// <summary>
        /// Selected count per uid, kept by the SetComposeSelectItem and DelComposeSelectId pair.
        /// GetBagItemListBySpecialConfigId subtracts it for ItemCompound.
        /// </summary>
        private Dictionary<int, int> m_composeSelectIdList = new Dictionary<int, int>();
        /// <summary>
        /// Number of bag items whose ItemRedDot is set. UpdateBag and DelBagItem adjust it item by
        /// item instead of recounting. Red dot 102 is shown while it is above zero.
        /// </summary>
        private int nowShowRedDotNum = 0;
        /// <summary>
        /// Non-null only while the countdown timer is running. clearTimer stops the timer and sets
        /// this back to null.
        /// </summary>
        private FixedTimer m_itemTimer;

        /// <summary>
        /// 装备锻造列表
        /// </summary>
        private Dictionary<EquipPos, List<BagItem>> equipSmithingItemList;
        /// <summary>
        /// Ids of unworn bag equipment, grouped by EquipConfig.placeApparel. UpdateEquipDic
        /// rebuilds it, and CheckPosEquipNum reads it.
        /// </summary>
        private Dictionary<int, List<int>> equipDic = new Dictionary<int, List<int>>();
 
        /// <summary>
        /// Creates every item collection. Any update or query made before this runs would find
        /// these fields null.
        /// </summary>
        protected override void Init()
        {
            m_bagPosList = new Dictionary<int, BagItem>();
            m_bagIdList = new Dictionary<int, BagItem>();
            m_equipList = new Dictionary<int, BagItem>();
            m_bagIdEquipList = new Dictionary<int, BagItem>();
            m_storeHousePosList = new Dictionary<int, BagItem>();
            m_storeHouseWorldPosList = new Dictionary<int, BagItem>();
            m_storeHouseIdList = new Dictionary<int, BagItem>();
            m_storeHouseWorldIdList = new Dictionary<int, BagItem>();
            m_itemCounter = new Dictionary<int, int>();
            m_itemUpdater = new Dictionary<int, bool>();
            m_equipPosList = new Dictionary<int, BagItem>();
            m_equipSkills = new List<EquipSkillItem>();
            m_petEquipList = new Dictionary<int, EquipItem>();
            m_bagIdWillUseList = new List<BagItem>();
            m_limitTimeItems = new List<BagItem>();
            nowShowRedDotNum = 0;
        }

        /// <summary>
        /// Rebuilds the countdown list from the current Time values after any bag or storehouse
        /// update. It starts the repeating timer only if none is running and stops it when no timed
        /// items remain.
        /// </summary>
        void updateItemTimer()
        {
            m_limitTimeItems.Clear();
            // Types 1, 2 and 3 select the bag, the storehouse and the world storehouse in
            // getLimitItems.
            m_limitTimeItems.AddRange(getLimitItems(1));
            m_limitTimeItems.AddRange(getLimitItems(2));
            m_limitTimeItems.AddRange(getLimitItems(3));
            if (m_limitTimeItems.Count>0)
            {
                if ( m_itemTimer == null )
                {
                    // An already running timer is kept rather than replaced. A second timer would
                    // make timeDownCallBack run twice per period, so each Time would drop by two.
                    m_itemTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, timeDownCallBack);
                } 
            }
            else
            {
                clearTimer();
            }
        }

        /// <summary>
        /// Each tick lowers every tracked Time by one. An item that reaches 0 is marked expired,
        /// its config id is marked dirty, the server is asked to remove it, and it leaves the list.
        /// For example, Time 2 becomes 1 on the first tick and 0 on the second, so the removal
        /// request goes out on the second tick.
        /// </summary>
        void timeDownCallBack( FixedTimer timer )
        {
            // The loop runs backwards so that RemoveAt does not shift an unvisited element into
            // the slot just checked.
            for(int i=m_limitTimeItems.Count-1;i>=0;i--)
            {
                BagItem data = m_limitTimeItems[i];
                data.Time--;
                if (data.Time == 0)
                {
                    // Setting -1 stops the item from being caught again at 0 and from being picked
                    // up by getLimitItems. GetBagItemCount skips items with Time below zero, so
                    // the expired stack stops counting before the server deletes it.
                    data.Time = -1;
                    m_itemUpdater[data.ConfigId] = true;
                    HotSingleton<ProxyMgr>.Ins.bagProxy.ReqRemoveExpiredItem(data.Id);
                    m_limitTimeItems.RemoveAt(i);
                }
            }
            // The timer is stopped as soon as nothing is left to count down. The next update that
            // brings timed items starts a new one.
            if(m_limitTimeItems.Count==0)
            {
                clearTimer();
            }
        }

        /// <summary>
        /// Can be called repeatedly. When no timer exists it does nothing.
        /// </summary>
        void clearTimer()
        {
            if (m_itemTimer != null)
            {
                m_itemTimer.Stop();
                m_itemTimer = null;
            }
        }

        /// <summary>
        /// Type 1 reads bag slots, type 2 reads the storehouse, and any other value reads the world
        /// storehouse. Only items with Time greater than 0 are returned, so untimed items (0) and
        /// expired ones (-1) are left out.
        /// </summary>
        List<BagItem> getLimitItems(int type)
        {
            if ( type == 1 )
            {
                return GetBagItemList().FindAll(a => a.Time > 0);
            }
            else if ( type == 2 )
            {
                List<BagItem> data = new List<BagItem>(m_storeHousePosList.Values);
                return data.FindAll(a=>a.Time>0);
            }
            else
            {
                List<BagItem> data = new List<BagItem>(m_storeHouseWorldPosList.Values);
                return data.FindAll(a => a.Time > 0);
            }
        }

        /// <summary>
        /// Applies a bag acknowledgement. With AllRefresh set, the bag maps are emptied first;
        /// otherwise the protos are merged into the existing entries. Plain props and equipment are
        /// handled in separate loops. Derived flags, red dots and events are refreshed afterwards.
        /// </summary>
        public void UpdateBag(ProtoVO.AckUpdateBag data)
        {
            if (data.AllRefresh)
            {
                // Before the maps are cleared, every previously held config id is marked dirty.
                // Otherwise GetBagItemCount would keep returning cached counts for items the
                // refresh removed.
                foreach (var item in m_bagIdList.Values)
                {
                    m_itemUpdater[item.ConfigId] = true;
                }
                m_bagIdList.Clear();
                m_bagPosList.Clear();
                m_bagIdEquipList.Clear();
                // The red-dot tally restarts at zero because every item will be re-added and
                // counted in the loop below.
                nowShowRedDotNum = 0;
            }
            for (int i = 0; i < data.Props.Count; i++)
            {
                int index = data.Props[i].Index;
                int id = data.Props[i].Id;
                int configId = data.Props[i].ConfigId;
                m_itemUpdater[configId] = true;
                // For an existing id, the old red-dot contribution is removed before the update
                // and the new one is added after it. This keeps the tally exact: an item going
                // from red to not red changes it by -1 and then 0.
                if (m_bagIdList.ContainsKey(id))
                {
                    nowShowRedDotNum = m_bagIdList[id].ItemRedDot ? nowShowRedDotNum - 1 : nowShowRedDotNum;
                    m_bagIdList[id].UpdateItem(data.Props[i]);
                    // The slot index must already be a key in m_bagPosList. Reading a missing key
                    // through the indexer throws KeyNotFoundException.
                    m_bagPosList[index].UpdateItem(data.Props[i]);
                }
                else
                {
                    // A new item gets one BagItem object, stored under both its id and its slot.
                    BagItem newData = new BagItem();
                    newData.UpdateItem(data.Props[i]);
                    m_bagIdList[id] = newData;
                    m_bagPosList[index] = newData;
                }
                nowShowRedDotNum = m_bagIdList[id].ItemRedDot ? nowShowRedDotNum + 1 : nowShowRedDotNum;
            }

            // Bag equipment passes 0 as the second UpdateEquip argument, as the storehouse paths
            // do. Worn equipment in UpdateUsed passes 1.
            for (int i = 0; i < data.Equips.Count; i++)
            {
                int index = data.Equips[i].Index;
                int id = data.Equips[i].Id;
                int configId = data.Equips[i].ConfigId;
                m_itemUpdater[configId] = true;
                if (m_bagIdList.ContainsKey(id))
                {
                    m_bagIdList[id].UpdateEquip(data.Equips[i], 0);
                    m_bagPosList[index].UpdateEquip(data.Equips[i], 0);
                    // An id joins m_bagIdEquipList only when it is first created and passes
                    // isEquipItem. Later updates refresh its entry but never add a missing one.
                    if (m_bagIdEquipList.ContainsKey(id))
                    {
                        m_bagIdEquipList[id].UpdateEquip(data.Equips[i], 0);
                    }
                }
                else
                {
                    BagItem newData = new BagItem();
                    newData.UpdateEquip(data.Equips[i], 0);
                    m_bagIdList[id] = newData;
                    m_bagPosList[index] = newData;
                    if (newData.isEquipItem())
                    {
                        m_bagIdEquipList[id] = newData;
                    }
                }
            }
            // The derived state is recomputed only after all protos are applied, so each pass sees
            // the final bag contents.
            updateItemTimer();
            updateEmptyCell();
            updateBagItemRedDot();
            updatePartnerItem();
            // Equipment candidates and the equip red dot are rebuilt only when the acknowledgement
            // carried equipment.
            if (data.Equips.Count > 0)
            {
                UpdateEquipDic();
                refreshEquipRed();
            }
            //更新道具change
            EventID.Guide_Bag_Item_Change.gameEventNotifyAll();

            // Partner red dots are refreshed last, after updatePartnerItem has set the flags they
            // may depend on.
            HotSingleton<PartnerModel>.Ins.UpdatePArtnerAllRed();
        }

        /// <summary>
        /// Recomputes both partner flags in one pass over bag slots. PartnerList_Red_Update is
        /// raised only if either flag changed, so repeated identical updates cause no event.
        /// </summary>
        void updatePartnerItem()
        {
            bool expLastState = HasPartnerExpItem;
            bool rebornLastState = HasAndEnoughPartnerRebornItem;

            HasPartnerExpItem = false;
            int haveRebornNum = 0;
            foreach (var item in m_bagPosList.Values)
            {
                // The Contains check is skipped once a match is found, but the loop keeps running
                // because the reborn count must cover every stack.
                if (!HasPartnerExpItem && item.Config.factionName.Contains("ITEM_usePartnerAddExp"))
                {
                    HasPartnerExpItem = true;
                }
                if (item.ConfigId == ConfigAllControlVO.partner[0])
                {
                    haveRebornNum += item.Count;
                }
            }

            // partner[0] is the counted config id and partner[1] the required total.
            HasAndEnoughPartnerRebornItem = haveRebornNum >= ConfigAllControlVO.partner[1];

            if (expLastState != HasPartnerExpItem || rebornLastState != HasAndEnoughPartnerRebornItem)
            {
                EventID.PartnerList_Red_Update.gameEventNotifyAll();
            }
        }

        /// <summary>
        /// Sets HasEmptyCell to true if any unlocked slot from bagCurCellCount-1 down to 0 is
        /// missing or holds a ConfigId of 0 or less. For example, with 15 unlocked slots and only 0
        /// to 13 filled, the first check at index 14 finds the gap and returns. Entries at or above
        /// bagCurCellCount are never looked at.
        /// </summary>
        void updateEmptyCell()
        {
            HasEmptyCell = false;
            for (int i = bagCurCellCount - 1; i >= 0; i--)
            {
                if (!m_bagPosList.ContainsKey(i) || m_bagPosList[i].ConfigId <= 0)
                {
                    HasEmptyCell = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Same merge as UpdateBag, applied to the storehouse maps. It keeps no red-dot tally and
        /// no dirty flags and raises no events. Only the countdown list is refreshed.
        /// </summary>
        public void UpdateStoreHouse(ProtoVO.AckUpdateStoreHouse data)
        {
            if (data.AllRefresh)
            {
                m_storeHouseIdList.Clear();
                m_storeHousePosList.Clear();
            }
            for (int i = 0; i < data.Props.Count; i++)
            {
                int index = data.Props[i].Index;
                int id = data.Props[i].Id;
                // As in the bag, an existing id assumes its slot index is already present in
                // m_storeHousePosList.
                if (m_storeHouseIdList.ContainsKey(id))
                {
                    m_storeHouseIdList[id].UpdateItem(data.Props[i]);
                    m_storeHousePosList[index].UpdateItem(data.Props[i]);
                }
                else
                {
                    BagItem newData = new BagItem();
                    newData.UpdateItem(data.Props[i]);
                    m_storeHouseIdList[id] = newData;
                    m_storeHousePosList[index] = newData;
                }
            }
            for (int i = 0; i < data.Equips.Count; i++)
            {
                int index = data.Equips[i].Index;
                int id = data.Equips[i].Id;
                if (m_storeHouseIdList.ContainsKey(id))
                {
                    m_storeHouseIdList[id].UpdateEquip(data.Equips[i], 0);
                    m_storeHousePosList[index].UpdateEquip(data.Equips[i], 0);
                }
                else
                {
                    BagItem newData = new BagItem();
                    newData.UpdateEquip(data.Equips[i], 0);
                    m_storeHouseIdList[id] = newData;
                    m_storeHousePosList[index] = newData;
                }
            }
            updateItemTimer();
        }
        
        /// <summary>
        /// World storehouse version of UpdateStoreHouse, using its own pair of maps.
        /// </summary>
        public void UpdateWorldStoreHouse(ProtoVO.AckUpdateWorldStoreHouse data)
        {
            if (data.AllRefresh)
            {
                m_storeHouseWorldIdList.Clear();
                m_storeHouseWorldPosList.Clear();
            }
            for (int i = 0; i < data.Props.Count; i++)
            {
                int index = data.Props[i].Index;
                int id = data.Props[i].Id;
                if (m_storeHouseWorldIdList.ContainsKey(id))
                {
                    m_storeHouseWorldIdList[id].UpdateItem(data.Props[i]);
                    m_storeHouseWorldPosList[index].UpdateItem(data.Props[i]);
                }
                else
                {
                    BagItem newData = new BagItem();
                    newData.UpdateItem(data.Props[i]);
                    m_storeHouseWorldIdList[id] = newData;
                    m_storeHouseWorldPosList[index] = newData;
                }
            }
            for (int i = 0; i < data.Equips.Count; i++)
            {
                int index = data.Equips[i].Index;
                int id = data.Equips[i].Id;
                if (m_storeHouseWorldIdList.ContainsKey(id))
                {
                    m_storeHouseWorldIdList[id].UpdateEquip(data.Equips[i], 0);
                    m_storeHouseWorldPosList[index].UpdateEquip(data.Equips[i], 0);
                }
                else
                {
                    BagItem newData = new BagItem();
                    newData.UpdateEquip(data.Equips[i], 0);
                    m_storeHouseWorldIdList[id] = newData;
                    m_storeHouseWorldPosList[index] = newData;
                }
            }
            updateItemTimer();
        }

        /// <summary>
        /// Groups the ids of bag equipment by placeApparel. Items with IsEquip equal to 1 are
        /// skipped, so only unworn equipment is listed. The map is rebuilt from scratch, so ids
        /// deleted since the last call disappear.
        /// </summary>
        public void UpdateEquipDic()
        {
            equipDic.Clear();
            foreach (var item in m_bagIdEquipList.Values)
            {
                if (item.isEquipItem())
                {
                    if (item.IsEquip == 1)
                    {
                        continue;
                    }
                    int placeApp = item.EquipConfig.placeApparel;
                    List<int> itemList;
                    if (!equipDic.TryGetValue(placeApp, out itemList))
                    {
                        itemList = new List<int>();
                        equipDic.Add(placeApp, itemList);
                    }
                    itemList.Add(item.Id);
                }
            }
        }

        /// <summary>
        /// Red dot 5001 turns on when some EquipPos slot has nothing worn and equipDic holds at
        /// least one candidate for it. It turns off otherwise. equipDic must be rebuilt first, or
        /// stale candidates decide the result.
        /// </summary>
        void refreshEquipRed()
        {
            bool hasRed = false;
            // Enum.GetValues returns every declared EquipPos value, so the check covers every slot
            // defined in EquipPos.
            System.Array array = System.Enum.GetValues(typeof(EquipPos));
            foreach (EquipPos item in array)
            {
                //装备栏位
                if (GetEquipByPos(item) == null && CheckPosEquipNum(item))
                {
                    // The first slot found is enough to light the dot, so the scan stops there.
                    hasRed = true;
                    break;
                }
            }
            HotSingleton<RedDotManager>.Ins.SetRedDotValue(5001, hasRed);
        }

        /// <summary>
        /// Copies the new bag capacity and re-runs updateEmptyCell, because added slots may be
        /// empty. For example, growing from 15 to 20 slots with all 15 filled leaves slots 15 to 19
        /// absent, so HasEmptyCell becomes true.
        /// </summary>
        public void UpdateBagCounter(ProtoVO.AckAddBagCapacity data)
        {
            bagAddNum = data.AddCount;
            bagCurCellCount = data.Capacity;
            bagMaxCellCount = data.MaxCapacity;
            updateEmptyCell();
        }

        /// <summary>
        /// storeHouseLimitMax is Capacity divided by 20 (integer division), plus one, times 20,
        /// then capped at MaxCapacity. For example, Capacity 35 gives 40. Capacity 40 gives 60, or
        /// 50 if MaxCapacity is 50. An exact multiple such as 20 still moves up to the next step,
        /// 40.
        /// </summary>
        public void UpdateStoreHouseCounter(ProtoVO.AckAddStoreHouseCapacity data)
        {
            storeHouseAddNum = data.AddCount;
            storeHouseCellCount = data.Capacity;
            int t = data.Capacity / 20 + 1;
            storeHouseLimitMax = 20 * t;
            storeHouseMaxCellCount = data.MaxCapacity;
            storeHouseLimitMax = storeHouseLimitMax > storeHouseMaxCellCount ? storeHouseMaxCellCount : storeHouseLimitMax;
        }
        
        /// <summary>
        /// Same rounding as UpdateStoreHouseCounter, applied to the world storehouse fields.
        /// </summary>
        public void UpdateWorldStoreHouseCounter(ProtoVO.AckAddWorldStoreHouseCapacity data)
        {
            storeHouseWorldAddNum = data.AddCount;
            storeHouseWorldCellCount = data.Capacity;
            int t = data.Capacity / 20 + 1;
            storeHouseWorldLimitMax = 20 * t;
            storeHouseWorldMaxCellCount = data.MaxCapacity;
            storeHouseWorldLimitMax = storeHouseWorldLimitMax > storeHouseWorldMaxCellCount ? storeHouseWorldMaxCellCount : storeHouseWorldLimitMax;
        }

        /// <summary>
        /// Removes the listed ids from all three bag maps, keeping the red-dot tally and dirty
        /// flags in step. Ids not in the bag are ignored. Afterwards the empty-cell flag, red dots,
        /// partner flags and the guide event are refreshed.
        /// </summary>
        public void DelBagItem(ProtoVO.AckDelBagItem data)
        {
            bool refreshEquip = false;
            for (int i = 0; i < data.ItemIds.Count; i++)
            {
                int id = data.ItemIds[i];
                if (m_bagIdList.ContainsKey(id))
                {
                    int configId = m_bagIdList[id].ConfigId;
                    // The slot index is read from the item before it is removed, because it is the
                    // only way to find the matching slot entry.
                    int index = m_bagIdList[id].Index;
                    m_itemUpdater[configId] = true;
                    nowShowRedDotNum = m_bagIdList[id].ItemRedDot ? nowShowRedDotNum - 1 : nowShowRedDotNum;
                    m_bagIdList.Remove(id);
                    if (m_bagPosList.ContainsKey(index))
                    {
                        // refreshEquip is set whenever the slot entry exists, not only for
                        // equipment. Any deletion that finds a slot therefore rebuilds equipDic
                        // and the equip red dot.
                        refreshEquip = true;
                        m_bagPosList.Remove(index);
                    }
                    if (m_bagIdEquipList.ContainsKey(id))
                    {
                        refreshEquip = true;
                        m_bagIdEquipList.Remove(id);
                    }
                }
            }
            if (refreshEquip)
            {
                UpdateEquipDic();
                refreshEquipRed();
            }
            updateEmptyCell();
            updateBagItemRedDot();
            updatePartnerItem();
            HotSingleton<PartnerModel>.Ins.UpdatePArtnerAllRed();
            //更新道具change
            EventID.Guide_Bag_Item_Change.gameEventNotifyAll();
        }

        /// <summary>
        /// Red dot 102 shows while at least one bag item has ItemRedDot set.
        /// </summary>
        void updateBagItemRedDot()
        {
            HotSingleton<RedDotManager>.Ins.SetRedDotValue(102,nowShowRedDotNum>0);
        }

        /// <summary>
        /// Removes the listed ids and their slot entries from the storehouse maps. Unknown ids are
        /// skipped.
        /// </summary>
        public void DelStoreHouseItem(ProtoVO.AckDelStoreHouseItem data)
        {
            for (int i = 0; i < data.ItemIds.Count; i++)
            {
                int id = data.ItemIds[i];
                if (m_storeHouseIdList.ContainsKey(id))
                {
                    int configId = m_storeHouseIdList[id].ConfigId;
                    int index = m_storeHouseIdList[id].Index;
                    m_storeHouseIdList.Remove(id);
                    if (m_storeHousePosList.ContainsKey(index))
                    {
                        m_storeHousePosList.Remove(index);
                    }
                }
            }
            updateEmptyCell();
        }
        
        /// <summary>
        /// Removes the listed ids and their slot entries from the world storehouse maps. This path
        /// refreshes nothing afterwards.
        /// </summary>
        public void DelWorldStoreHouseItem(ProtoVO.AckDelWorldStoreHouseItem data)
        {
            for (int i = 0; i < data.ItemIds.Count; i++)
            {
                int id = data.ItemIds[i];
                if (m_storeHouseWorldIdList.ContainsKey(id))
                {
                    int configId = m_storeHouseWorldIdList[id].ConfigId;
                    int index = m_storeHouseWorldIdList[id].Index;
                    m_storeHouseWorldIdList.Remove(id);
                    if (m_storeHouseWorldPosList.ContainsKey(index))
                    {
                        m_storeHouseWorldPosList.Remove(index);
                    }
                }
            }
        }

        /// <summary>
        /// Merges worn-equipment protos into the id map and the slot map, creating a separate
        /// BagItem for each map when an entry is new. It then rebuilds equipment skills,
        /// re-evaluates the equip red dot and raises Guide_Equip.
        /// </summary>
        public void UpdateUsed(ProtoVO.AckUpdateUsed data)
        {
            for (int i = 0; i < data.Equips.Count; i++)
            {
                int id = data.Equips[i].Id;
                int index = data.Equips[i].Index;
                if (m_equipList.ContainsKey(id))
                {
                    m_equipList[id].UpdateEquip(data.Equips[i], 1);
                }
                else
                {
                    BagItem newData = new BagItem();
                    newData.UpdateEquip(data.Equips[i], 1);
                    m_equipList[id] = newData;
                }
                // The slot entry is keyed by the proto's Index and updated separately from the id
                // entry.
                if (m_equipPosList.ContainsKey(index))
                {
                    m_equipPosList[index].UpdateEquip(data.Equips[i], 1);
                }
                else
                {
                    BagItem newData = new BagItem();
                    newData.UpdateEquip(data.Equips[i], 1);
                    m_equipPosList[index] = newData;
                }
            }
            UpdateEquipSkills();
            refreshEquipRed();        
            //更新穿戴change
            EventID.Guide_Equip.gameEventNotifyAll();
        }

        /// <summary>
        /// Merges pet equipment by id into EquipItem objects. No derived state or event depends on
        /// it here.
        /// </summary>
        public void UpdateUsedPetEquip(ProtoVO.AckUpdatePetEquip data)
        {
            for (int i = 0; i < data.Equips.Count; i++)
            {
                int id = data.Equips[i].Id;
                int index = data.Equips[i].Index;
                if (m_petEquipList.ContainsKey(id))
                {
                    m_petEquipList[id].UpdateEquip(data.Equips[i], 0);
                }
                else
                {
                    EquipItem newData = new EquipItem();
                    newData.UpdateEquip(data.Equips[i], 0);
                    m_petEquipList[id] = newData;
                }
            }
        }

        /// <summary>
        /// Removes each listed worn item, using the Index stored on the item to find its slot
        /// entry. Ids not currently worn are ignored. Skills and the equip red dot are then
        /// recomputed.
        /// </summary>
        public void DelUsedItem(ProtoVO.AckDelUsedItem data)
        {
            for (int i = 0; i < data.ItemIds.Count; i++)
            {
                int id = data.ItemIds[i];
                BagItem findData = GetEquipByItemId(id);
                if (findData != null)
                {
                    if (m_equipPosList.ContainsKey(findData.Index))
                    {
                        m_equipPosList.Remove(findData.Index);
                    }
                    if (m_equipList.ContainsKey(findData.Id))
                    {
                        m_equipList.Remove(findData.Id);
                    }
                }
            }
            UpdateEquipSkills();
            refreshEquipRed();
        }

        /// <summary>
        /// Removes the listed ids from the pet equipment map. Ids not present are ignored.
        /// </summary>
        public void DelUsedPetEquipItem(ProtoVO.AckDelPetEquip data)
        {
            for (int i = 0; i < data.ItemIds.Count; i++)
            {
                int id = data.ItemIds[i];
                EquipItem findData = GetPetEquipByItemId(id);
                if (findData != null)
                {
                    if (m_petEquipList.ContainsKey(findData.Id))
                    {
                        m_petEquipList.Remove(findData.Id);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds m_equipSkills from worn equipment that has at least one Magic entry. Items with
        /// equipType 0 contribute only their first magic, and only when EquipConfig.effect is 1.
        /// Any other equipType contributes one skill per magic entry.
        /// </summary>
        void UpdateEquipSkills()
        {
            m_equipSkills.Clear();
            foreach (var item in m_equipList.Values)
            {
                if (item.Magic.Count > 0)
                {
                    //金刚圈
                    if (item.EquipConfig.equipType == 0)
                    {
                        if (item.EquipConfig.effect == 1)
                        {
                            EquipSkillItem newData = new EquipSkillItem();
                            newData.UpdateData(item,item.Magic[0].Magic,item.Config.type,item.Magic[0].MagicCostMp);
                            m_equipSkills.Add(newData);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < item.Magic.Count; i++)
                        {
                            EquipSkillItem newData = new EquipSkillItem();
                            newData.UpdateData(item, item.Magic[i].Magic, item.Config.type, item.Magic[i].MagicCostMp);
                            m_equipSkills.Add(newData);
                        }
                    }
                }
            }
            // Run after the rebuild so the blood-skill setting reflects the new skill list.
            checkSettingBlooldSkill();
        }

        /// <summary>
        /// Thin wrapper over FGUIUtils.ParseItemCategory, used by the counting and pet-equipment
        /// checks.
        /// </summary>
        int parseItemCategory(int configId)
        {
            return FGUIUtils.ParseItemCategory(configId);
        }

        /// <summary>
        /// When several skills qualify, the last one in list order supplies the Index. An Index of
        /// 0 is treated as not found, and the existing SettingModel value is then left untouched.
        /// </summary>
        void checkSettingBlooldSkill()
        {
            int findBloodSkillIndex = 0;
            for (int i = 0; i < m_equipSkills.Count; i++)
            {
                EquipSkillItem newData = m_equipSkills[i];
                if (newData.IsBooldMagicSkill())
                {
                    findBloodSkillIndex = newData.Index;
                }
            }
            if (findBloodSkillIndex > 0)
            {
                HotSingleton<SettingModel>.Ins.SetOtherSetting(SettingFightingType.SpiritAddBlood_Other, findBloodSkillIndex);
            }
        }

        /// <summary>
        /// Appends matching equipment to the shared equipSmithingItemList, grouped by
        /// EquipConfig.tab cast to EquipPos, and returns that same dictionary. It does not clear
        /// the dictionary, so the caller must clear it first. Every case requires the requested
        /// equipType. EquipEdgeIdentify also requires a non-empty identifyReward list.
        /// </summary>
        Dictionary<EquipPos, List<BagItem>> setEquipSmithingItemList(Dictionary<int, BagItem> bagItem, EquipCultivateBagList type, int equipType = 0)
        {
            foreach (var item in bagItem)
            {
                // Only items in the equipment category are considered. Anything else in the map is
                // skipped.
                if (item.Value.Category == ConfigCategoryVO.equip)
                {
                    switch (type)
                    {
                        case EquipCultivateBagList.EquipEnhance:
                        case EquipCultivateBagList.EquipMaterialReheat:
                            {
                                if (item.Value.EquipConfig.equipType == equipType)
                                {
                                    EquipPos tab = (EquipPos)item.Value.EquipConfig.tab;
                                    if (!equipSmithingItemList.ContainsKey(tab))
                                    {
                                        equipSmithingItemList[tab] = new List<BagItem>();
                                    }
                                    equipSmithingItemList[tab].Add(item.Value);
                                }
                                break;
                            }
                        case EquipCultivateBagList.EquipEdgeIdentify:
                            {
                                if (item.Value.EquipConfig.equipType == equipType && item.Value.EquipConfig.identifyReward.Count > 0)
                                {
                                    EquipPos tab = (EquipPos)item.Value.EquipConfig.tab;
                                    if (!equipSmithingItemList.ContainsKey(tab))
                                    {
                                        equipSmithingItemList[tab] = new List<BagItem>();
                                    }
                                    equipSmithingItemList[tab].Add(item.Value);
                                }
                                break;
                            }
                        case EquipCultivateBagList.EquipAntiquesSurrender:
                        case EquipCultivateBagList.EquipRelicRefining:
                        case EquipCultivateBagList.EquipRelicAbsorb:
                        case EquipCultivateBagList.EquipArtifact:
                        case EquipCultivateBagList.EquipRelicReduction:
                        case EquipCultivateBagList.EquipRanRefine:
                            {
                                if (item.Value.EquipConfig.equipType == equipType)
                                {
                                    EquipPos tab = (EquipPos)item.Value.EquipConfig.tab;
                                    if (!equipSmithingItemList.ContainsKey(tab))
                                    {
                                        equipSmithingItemList[tab] = new List<BagItem>();
                                    }
                                    equipSmithingItemList[tab].Add(item.Value);
                                }
                                break;
                            }

                        default:
                            {
                                if (item.Value.EquipConfig.equipType == equipType)
                                {
                                    EquipPos tab = (EquipPos)item.Value.EquipConfig.tab;
                                    if (!equipSmithingItemList.ContainsKey(tab))
                                    {
                                        equipSmithingItemList[tab] = new List<BagItem>();
                                    }
                                    equipSmithingItemList[tab].Add(item.Value);
                                }
                                break;
                            }

                    }
                }
            }
            return equipSmithingItemList;
        }

        /// <summary>
        /// Replaces the found-item state with the server list, keeping the server's order. A
        /// ClientFoundItem seen before is updated in place rather than recreated. Ids absent from
        /// the new list are dropped. A repeated id within one call makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public void UpdateFoundData(IList<PBTemporaryGood> items)
        {
            Dictionary<int, ClientFoundItem> lastTotalItem = totalFoundItemDic;
            // The old dictionary is detached first so it can be searched for reusable objects
            // while the new one is filled.
            totalFoundItemDic = new Dictionary<int, ClientFoundItem>(lastTotalItem.Count);
            totalFoundItemList.Clear();
            foundItemTypes.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                PBTemporaryGood pbItem = items[i];
                ClientFoundItem found;
                if (!lastTotalItem.TryGetValue(pbItem.Id, out found))
                {
                    found = new ClientFoundItem(pbItem);
                }
                else
                {
                    found.Update(pbItem);
                }
                totalFoundItemDic.Add(pbItem.Id, found);
                List<int> itemList;
                if (!foundItemTypes.TryGetValue(found.ItemType, out itemList))
                {
                    itemList = new List<int>();
                    foundItemTypes.Add(found.ItemType, itemList);
                }
                itemList.Add(found.Id);
                totalFoundItemList.Add(found.Id);
            }
            // Only the detached old dictionary is emptied. The new one is a separate object and is
            // not affected.
            lastTotalItem.Clear();
        }

        /// <summary>
        /// Removes one found item from the dictionary, its type group and the ordered list. An
        /// unknown id is a no-op.
        /// </summary>
        public void RemoveFoundItem(int itemId)
        {
            ClientFoundItem found;
            if (totalFoundItemDic.TryGetValue(itemId, out found))
            {
                totalFoundItemDic.Remove(itemId);
                foundItemTypes[found.ItemType].Remove(itemId);
                totalFoundItemList.Remove(itemId);
            }
        }

        /// <summary>
        /// Returns the internal list, so the next UpdateFoundData or RemoveFoundItem changes what
        /// the caller holds.
        /// </summary>
        public List<int> GetTotalFoundItem()
        {
            return totalFoundItemList;
        }

        /// <summary>
        /// A type with no items gets a fresh empty list that is not stored, so adding to it changes
        /// nothing here.
        /// </summary>
        public List<int> GetFoundItemsByType(ClientFoundItemType type)
        {
            List<int> itemList;
            if (foundItemTypes.TryGetValue(type, out itemList))
            {
                return itemList;
            }
            return new List<int>();
        }

        /// <summary>
        /// Returns null for an unknown id.
        /// </summary>
        public ClientFoundItem GetFoundItemById(int id)
        {
            ClientFoundItem itemData;
            if (totalFoundItemDic.TryGetValue(id, out itemData))
            {
                return itemData;
            }
            return null;
        }

        /// <summary>
        /// Both jewelry slots map to the shared JewelryPosition key, because unworn jewelry is
        /// grouped under that placeApparel value in equipDic.
        /// </summary>
        public bool CheckPosEquipNum(EquipPos pos)
        {
            if (pos == EquipPos.DownJewelry || pos == EquipPos.UpJewelry)
            {
                return CheckPosEquipNum((int)EquipPos.JewelryPosition);
            }
            else
            {
                return CheckPosEquipNum((int)pos);
            }
        }

        /// <summary>
        /// True only when equipDic has a non-empty id list for this placeApparel key.
        /// </summary>
        public bool CheckPosEquipNum(int pos)
        {
            List<int> itemList;
            return equipDic.TryGetValue(pos, out itemList) && itemList.Count > 0;
        }

        /// <summary>
        /// An item fits if any bag slot is empty. Otherwise it fits if the held total is positive
        /// and not a multiple of the config's overlap, which means some stack is partly filled.
        /// With overlap 99, a total of 150 leaves 51 and returns true, while 198 leaves 0 and
        /// returns false. The test looks at the total, not at each stack.
        /// </summary>
        public bool CheckCouldAddBag(int itemId)
        {
            if (HasEmptyCell)
            {
                return true;
            }
            ConfigItemVO vo = HotSingleton<ConfigItemMgr>.Ins.getVO(itemId);
            long num = GetBagItemCount(itemId);
            if (num > 0 && num % vo.overlap > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates the shared dictionary on first use and clears it on every call. It then fills it
        /// from worn equipment first and bag equipment second. Each call returns the same object,
        /// so a later call overwrites the result of an earlier one.
        /// </summary>
        public Dictionary<EquipPos, List<BagItem>> GetEquipSmithingItemList(EquipCultivateBagList type, int equipType = 0)
        {
            if (equipSmithingItemList == null)
            {
                equipSmithingItemList = new Dictionary<EquipPos, List<BagItem>>();
            }
            equipSmithingItemList.Clear();
            setEquipSmithingItemList(m_equipList, type, equipType);
            setEquipSmithingItemList(m_bagIdEquipList, type, equipType);
            return equipSmithingItemList;
        }

        /// <summary>
        /// Returns the internal map, not a copy.
        /// </summary>
        public Dictionary<int, BagItem> getBagIdEquipList()
        {
            return m_bagIdEquipList;
        }

        /// <summary>
        /// Returns the slot index of the first matching stack in dictionary enumeration order. No
        /// match gives 0, which cannot be told apart from an item sitting in slot 0.
        /// </summary>
        public int GetBagItemPos( int configId )
        {
            List<BagItem> data = GetBagItemList();
            for( int i=0;i<data.Count;i++)
            {
                if (data[i].ConfigId == configId)
                {
                    return data[i].Index;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the live slot map, so changes made through it affect this model.
        /// </summary>
        public Dictionary<int, BagItem> GetBagItemDic()
        {
            return m_bagPosList;
        }

        /// <summary>
        /// Each call builds a new list. The BagItem objects in it are the same objects the model
        /// holds.
        /// </summary>
        public List<BagItem> GetBagItemList()
        {
            return new List<BagItem>(m_bagPosList.Values);
        }

        /// <summary>
        /// Each worn item is inserted at index 0, so worn items come first and appear in the
        /// reverse of their enumeration order.
        /// </summary>
        public List<BagItem> GetChatShareItemList()
        {
            List<BagItem> result = GetBagItemList();
            foreach (var item in m_equipList.Values)
            {
                result.Insert(0, item);
            }
            return result;
        }

        /// <summary>
        /// 获取绑定道具
        /// </summary>
        /// <returns></returns>
        public List<BagItem> GetBindItems()
        {
            // Collects non-equipment bag items whose Bind is 1 or 4 and whose config id
            // ConfigUnbindItemMgr accepts through IsUnbing.
            List<BagItem> results = new List<BagItem>();
            foreach (var item in m_bagPosList.Values)
            {
                if (item.isEquipItem() || item.isPetEquip())
                {
                    continue;
                }
                if (item.Bind == 1 || item.Bind == 4)
                {
                    if (HotSingleton<ConfigUnbindItemMgr>.Ins.IsUnbing(item.ConfigId))
                    {
                        results.Add(item);
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// For each config id, stacks of plain items are merged into one entry by
        /// GetBagItemListBySpecialConfigId, with the selection adjusted when the ItemCompound mode
        /// is given. A null targetList returns an empty list.
        /// </summary>
        public List<BagItem> GetBagItems(List<int> targetList, ComposeSelectType composeSelectType = ComposeSelectType.Nil)
        {
           List<BagItem> list = new List<BagItem>();
           if (targetList != null)
           {
                for( int i=0;i<targetList.Count;i++)
                {
                    int configId = targetList[i];
                    List<BagItem> listData = GetBagItemListBySpecialConfigId(configId, composeSelectType);
                    if (listData.Count > 0)
                   {
                       list.AddRange(listData);
                   }
                }
           }
           return list;
        }

        /// <summary>
        /// Like GetBagItems, but each stack stays a separate entry, and worn equipment with the
        /// same config id is included.
        /// </summary>
        public List<BagItem> GetBagItemsDiff(List<int> targetList, ComposeSelectType composeSelectType = ComposeSelectType.Nil)
        {
            List<BagItem> list = new List<BagItem>();
            if (targetList != null)
            {
                for (int i = 0; i < targetList.Count; i++)
                {
                    int configId = targetList[i];
                    List<BagItem> listData = GetBagItemListByConfigId(configId);
                    if (listData.Count > 0)
                    {
                        list.AddRange(listData);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// index is passed through as screenType, so a value of 1 keeps only stacks whose Bind is
        /// not 0. targetList has no null check here.
        /// </summary>
        public List<BagItem> GetBagItemList(List<int> targetList, int index = -1)
        {
            List<BagItem> list = new List<BagItem>();
            for (int i = 0; i < targetList.Count; i++)
            {
                int configId = targetList[i];
                List<BagItem> listData = GetBagItemListByConfigId(configId, index);
                if (listData.Count > 0)
                {
                    list.AddRange(listData);
                }
            }
            return list;
        }

        /// <summary>
        /// 获取当前可强化装备列表
        /// </summary>
        /// <returns></returns>
        public List<BagItem> GetMayStrengthenList()
        {
            // Keeps bag items whose config id ConfigEquipmentStrengthenMgr reports through
            // getEquipKey.
            List<BagItem> list = new List<BagItem>();
            var enumerator = m_bagIdList.Keys.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (HotSingleton<ConfigEquipmentStrengthenMgr>.Ins.getEquipKey(m_bagIdList[enumerator.Current].ConfigId))
                {
                    list.Add(m_bagIdList[enumerator.Current]);
                }
            }
            return list;
        }

        public Dictionary<int, BagItem> GetStoreHouseItemList()
        {
            return m_storeHousePosList;
        }
        
        public Dictionary<int, BagItem> GetStoreHouseWorldItemList()
        {
            return m_storeHouseWorldPosList;
        }

        /// <summary>
        /// True when the config id parses to the pet-equipment category.
        /// </summary>
        public bool IsPetEuqip(int configId)
        {
            return parseItemCategory(configId) == ConfigCategoryVO.petEquip;
        }

        /// <summary>
        /// Returns null when the id is not in the bag.
        /// </summary>
        public BagItem GetBagItemById(int id)
        {
            if (!m_bagIdList.ContainsKey(id))
            {
                return null;
            }
            return m_bagIdList[id];
        }

        /// <summary>
        /// 获取背包中或已穿戴的装备
        /// </summary>
        /// <returns></returns>
        public BagItem GetBagEquipItemById(int id)
        {
            // The bag is searched first and worn equipment second. Null means neither holds the
            // id.
            if (m_bagIdList.ContainsKey(id))
            {
                return m_bagIdList[id];
            }
            BagItem bagItem_Used = GetEquipByItemId(id);
            if (bagItem_Used != null)
            {
                return bagItem_Used;
            }
            return null;
        }

        public bool HasBagItem(int id)
        {
            if (!m_bagIdList.ContainsKey(id))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when the id is not in the storehouse.
        /// </summary>
        public BagItem GetStoreHouseItemById(int id)
        {
            if (!m_storeHouseIdList.ContainsKey(id))
            {
                return null;
            }
            return m_storeHouseIdList[id];
        }
        
        public BagItem GetStoreHouseWorldItemById(int id)
        {
            if (!m_storeHouseWorldIdList.ContainsKey(id))
            {
                return null;
            }
            return m_storeHouseWorldIdList[id];
        }

        /// <summary>
        /// Looks only at worn equipment and returns null when the id is not worn.
        /// </summary>
        public BagItem GetEquipByItemId(int id)
        {
            if (!m_equipList.ContainsKey(id))
            {
                return null;
            }
            return m_equipList[id];
        }

        /// <summary>
        /// Two fixed config ids read stone and shell coins from the player data. Other ids in the
        /// coin category read player attributes. A missing player object gives 0 in all three
        /// cases. Every other id is counted from the bag and cached.
        /// </summary>
        public long GetBagItemCount(int configId)
        {
            if (configId == ConfigDefinitionVO.stone_coin)
            {
                return HotSingleton<PlayerModel>.Ins.PlayerData?.StoneCoin ?? 0;
            }
            else if (configId == ConfigDefinitionVO.shell)
            {
                return HotSingleton<PlayerModel>.Ins.PlayerData?.ShellCoin ?? 0;
            }
            else if (parseItemCategory(configId) == ConfigCategoryVO.coin )
            {
                return HotSingleton<PlayerModel>.Ins.GetAttributes()?.GetValue(configId) ?? 0;
            }
            else
            {
                //道具是否变化
                if (!m_itemUpdater.ContainsKey(configId))
                {
                    // A config id never seen in a bag update or deletion counts as zero, without
                    // scanning the bag.
                    return 0;
                }
                //更新道具数量
                if (m_itemUpdater[configId])
                {
                    // A dirty id is recounted by summing Count over every bag stack with this
                    // config id. Stacks with Time below zero are skipped because they have
                    // expired. The flag is then cleared so later queries use the cache.
                    m_itemCounter[configId] = 0;
                    var gameEnumerator = m_bagIdList.Keys.GetEnumerator();
                    while (gameEnumerator.MoveNext())
                    {
                        int key = gameEnumerator.Current;
                        if (m_bagIdList[key].ConfigId == configId)
                        {
                            if (m_bagIdList[key].Time < 0)
                            {
                                continue;
                            }
                            m_itemCounter[configId] += m_bagIdList[key].Count;
                        }
                    }
                    m_itemUpdater[configId] = false;
                }
                return m_itemCounter[configId];
            }
        }

        /// <summary>
        /// Expects a list of the form config id, then required amount. Fewer than two entries gives
        /// false, and any extra entries are ignored.
        /// </summary>
        public bool CheckCostEnough(List<int> cost)
        {
            if (cost.Count == 0 || cost.Count < 2)
            {
                return false;
            }
            return CheckCostEnough(cost[0], cost[1]);
        }

        /// <summary>
        /// Counts bag stacks, not units. A stack counts when UpgradeMaterials[0] equals level and
        /// UpgradeMaterials[1] has reached mythologyEquipRankUpNum. Stacks with fewer than two
        /// UpgradeMaterials entries never count.
        /// </summary>
        public int GetArtifactAbsorbItemCount(int configId, int level)
        {
            var gameEnumerator = m_bagIdList.Keys.GetEnumerator();
            int num = 0;
            while (gameEnumerator.MoveNext())
            {
                int key = gameEnumerator.Current;
                if (m_bagIdList[key].ConfigId == configId)
                {
                    BagItem data = m_bagIdList[key];
                    if (data.UpgradeMaterials.Count > 1 && data.UpgradeMaterials[0] == level 
                        && data.UpgradeMaterials[1] >= ConfigAllControlVO.mythologyEquipRankUpNum)
                    {
                        num++;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Uses the same counting rules as GetBagItemCount, so coins and expired stacks behave as
        /// described there.
        /// </summary>
        public bool CheckCostEnough(int costId, int need)
        {
            return GetBagItemCount(costId) >= need;
        }

        public List<BagItem> GetBagItemListByConfigId(int configId, int screenType = -1, bool includeEquip = true)
        {
            // Collects bag stacks with this config id. A screenType of 1 keeps only stacks whose
            // Bind is not 0.
            List<BagItem> list = new List<BagItem>();
            var gameEnumerator = m_bagIdList.Keys.GetEnumerator();
            while (gameEnumerator.MoveNext())
            {
                int key = gameEnumerator.Current;
                if (m_bagIdList[key].ConfigId == configId)
                {
                    if (screenType == 1)
                    {
                        if (m_bagIdList[key].Bind != 0)
                        {
                            list.Add(m_bagIdList[key]);
                        }
                    }
                    else
                    {
                        list.Add(m_bagIdList[key]);
                    }
                }
            }

            // Config ids whose last decimal digit equals ConfigCategoryVO.equip also pull in worn
            // equipment with the same id, unless includeEquip is false.
            if (configId % 10 == ConfigCategoryVO.equip && includeEquip)
            {
                gameEnumerator = m_equipList.Keys.GetEnumerator();
                while (gameEnumerator.MoveNext())
                {
                    int key = gameEnumerator.Current;
                    if (m_equipList[key].ConfigId == configId)
                    {
                        list.Add(m_equipList[key]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 填充道具，按照绑定排序
        /// </summary>
        public Dictionary<int, List<BagItem>> GetFillReheatItem(List<int> itemIds, bool isBind)
        {
            // Builds one list of bag stacks per requested config id. Repeated ids share one list,
            // and ids with no stacks get an empty list. Each list is then ordered by Bind
            // priority, highest score first.
            Dictionary<int, List<BagItem>> itemDatas = new Dictionary<int, List<BagItem>>();
            for (int i = 0; i < itemIds.Count; i++)
            {
                if (!itemDatas.ContainsKey(itemIds[i]))
                {
                    itemDatas.Add(itemIds[i], new List<BagItem>());
                }
            }
            foreach (var item in m_bagIdList.Values)
            {
                List<BagItem> itemList;
                // Stacks with a ConfigId of 0 or less, and config ids not requested, are skipped.
                if (item.ConfigId <= 0 || !itemDatas.TryGetValue(item.ConfigId, out itemList))
                {
                    continue;
                }
                itemList.Add(item);
            }

            if (isBind)
            {
                foreach (var item in itemDatas.Values)
                {
                    // With isBind, Bind 1 comes first, then 4, then 3, then 0. Any other value
                    // scores 0 and goes last. For Bind values 0, 1 and 3 the scores are 1, 1000
                    // and 10, so the result is 1, 3, 0. List.Sort is not stable, so stacks with
                    // equal scores can come out in any order.
                    item.Sort((x, y) => {
                        int xPri = (x.Bind == 1 ? 1000 : 0) + (x.Bind == 4 ? 100 : 0) + (x.Bind == 3 ? 10 : 0) + (x.Bind == 0 ? 1 : 0);
                        int yPri = (y.Bind == 1 ? 1000 : 0) + (y.Bind == 4 ? 100 : 0) + (y.Bind == 3 ? 10 : 0) + (y.Bind == 0 ? 1 : 0);
                        return yPri - xPri;
                    });
                }
            }
            else
            {
                //绑定->非绑定  交易禁止->交易允许
                foreach (var item in itemDatas.Values)
                {
                    // Without isBind the order is 4, then 3, then 0, then 1, with any other value
                    // last.
                    item.Sort((x, y) => {
                        int xPri = (x.Bind == 4 ? 1000 : 0) + (x.Bind == 3 ? 100 : 0) + (x.Bind == 0 ? 10 : 0) + (x.Bind == 1 ? 1 : 0);
                        int yPri = (y.Bind == 4 ? 1000 : 0) + (y.Bind == 3 ? 100 : 0) + (y.Bind == 0 ? 10 : 0) + (y.Bind == 1 ? 1 : 0);
                        return yPri - xPri;
                    });
                }
            }
            return itemDatas;
        }

        /// <summary>
        /// True as soon as a worn item has this config id.
        /// </summary>
        public bool IsEquipByConfigId(int configId)
        {
            var gameEnumerator = m_equipList.Keys.GetEnumerator();
            while (gameEnumerator.MoveNext())
            {
                int key = gameEnumerator.Current;
                if (m_equipList[key].ConfigId == configId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 拿宝石 1-5 ,6 不配置位置的宝石
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<BagItem> GetBagGemList(int type)
        {
            // Keeps bag items whose ItemType is 38 and whose JewelConfig.place equals type.
            List<BagItem> list = new List<BagItem>();
            var gameEnumerator = m_bagIdList.Keys.GetEnumerator();
            while (gameEnumerator.MoveNext())
            {
                int key = gameEnumerator.Current;
                if (m_bagIdList[key].ItemType == 38 && m_bagIdList[key].JewelConfig.place == type)
                {
                    list.Add(m_bagIdList[key]);
                }
            }
            return list;
        }

        /// <summary>
        /// Keeps bag items whose ItemType is in type. Equipment must also match equipType and,
        /// unless level is -1, the EquipConfig level. Non-equipment items of a listed type are
        /// added without those checks.
        /// </summary>
        public List<BagItem> GetBagItemTypeList(List<int> type, int level = -1, int equipType = 0)
        {
            List<BagItem> list = new List<BagItem>();
            var gameEnumerator = m_bagIdList.Keys.GetEnumerator();
            while (gameEnumerator.MoveNext())
            {
                int key = gameEnumerator.Current;
                BagItem bagItem = m_bagIdList[key];
                if (type.Contains(bagItem.ItemType))
                {
                    if (bagItem.Category == ConfigCategoryVO.equip)
                    {
                        if (bagItem.EquipConfig.equipType == equipType)
                        {
                            if (level != -1)
                            {
                                if (bagItem.EquipConfig.level == level)
                                {
                                    list.Add(bagItem);
                                }
                            }
                            else
                            {
                                list.Add(bagItem);
                            }
                        }
                    }
                    else
                    {
                        list.Add(bagItem);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Selects bag equipment for one of three screens depending on forType: 0, 1, or any other
        /// value. The result is sorted by Character, then EquipConfig.level, then Id, all
        /// ascending.
        /// </summary>
        public List<BagItem> GetBagItemPlaceApparelList(int placeAppare, int forType = 0, int equipLevel = -1)
        {
            List<BagItem> itemList = new List<BagItem>();

            //1神器0，特殊种类（EquipPos）
            if (forType == 0)
            {
                // forType 0 looks only at the bag. Any item that passes the slot filter must also
                // have a ConfigMythologyExpMgr entry for its tab, Character and level.
                foreach (var item in m_bagIdList.Values)
                {
                    if (item.Category == ConfigCategoryVO.equip)
                    {
                        // For the three special EquipPos values, an item matches on
                        // EquipConfig.tab instead of placeApparel.
                        bool special = placeAppare == (int)EquipPos.AntiquesSurrender
                                    || placeAppare == (int)EquipPos.RanOre
                                    || placeAppare == (int)EquipPos.WeaponDebris;
                        // For the two jewelry slot values, the slot filter is skipped entirely, so
                        // any equipment passes on to the config check.
                        bool jewelry = placeAppare == (int)EquipPos.DownJewelry
                                    || placeAppare == (int)EquipPos.UpJewelry;
                        if (special && item.EquipConfig.tab != placeAppare)
                        {
                            continue;
                        }
                        if (!special && !jewelry && item.EquipConfig.placeApparel != placeAppare)
                        {
                            continue;
                        }
                        if (HotSingleton<ConfigMythologyExpMgr>.Ins.getVOByRankAndLevel(item.EquipConfig.tab, item.Character, item.EquipConfig.level) == null)
                        {
                            continue;
                        }
                        itemList.Add(item);
                    }
                }
            }
            else if (forType == 1)
            {
                // forType 1 looks at both bag and worn equipment. An item must have this
                // placeApparel, equipType 1 or 2, and an entry list whose second value is above
                // zero.
                foreach (var item in m_bagIdList.Values)
                {
                    if (item.Category == ConfigCategoryVO.equip)
                    {
                        ConfigEquipVO equipVO = item.EquipConfig;
                        if (equipVO.placeApparel != placeAppare)
                        {
                            continue;
                        }
                        if (equipVO.equipType != 1 && equipVO.equipType != 2)
                        {
                            continue;
                        }
                        if (equipVO.entry.Count <= 1 || equipVO.entry[1] <= 0)
                        {
                            continue;
                        }

                        itemList.Add(item);
                    }
                }
                foreach (var item in m_equipList.Values)
                {
                    if (item.Category == ConfigCategoryVO.equip)
                    {
                        ConfigEquipVO equipVO = item.EquipConfig;
                        if (equipVO.placeApparel != placeAppare)
                        {
                            continue;
                        }
                        if (equipVO.equipType != 1 && equipVO.equipType != 2)
                        {
                            continue;
                        }
                        if (equipVO.entry.Count <= 1 || equipVO.entry[1] <= 0)
                        {
                            continue;
                        }

                        itemList.Add(item);
                    }
                }
            }
            else
            {
                // Any other forType looks only at the bag. An item must have equipType 2 and a tab
                // equal to placeAppare, must match equipLevel when that is not -1, and must have a
                // config for the next level of its equipmentType.
                foreach (var item in m_bagIdList.Values)
                {
                    if (item.Category == ConfigCategoryVO.equip)
                    {
                        //神物真身升阶专用
                        if (item.EquipConfig.equipType == 2
                            && item.EquipConfig.tab == placeAppare)
                        {
                            if (equipLevel != -1)
                            {
                                if (item.EquipConfig.level != equipLevel)
                                {
                                    continue;
                                }
                            }
                            if (HotSingleton<ConfigEquipMgr>.Ins.getEquipVOByLevelAndType(item.EquipConfig.equipmentType,
                                item.EquipConfig.level + 1) == null)
                            {

                                continue;
                            }
                            itemList.Add(item);
                        }
                    }
                }
            }

            // The comparisons subtract int fields, which is correct as long as the differences
            // stay within int range.
            itemList.Sort((x, y) =>
            {
                if (x.Character != y.Character)
                {
                    return x.Character - y.Character;
                }
                if (x.EquipConfig.level != y.EquipConfig.level)
                {
                    return x.EquipConfig.level - y.EquipConfig.level;
                }
                return x.Id - y.Id;               
            });
            return itemList;
        }

        /// <summary>
        /// Plain items with this config id are merged into one new BagItem whose Count is the
        /// total. Any other category is listed stack by stack, and worn equipment is added for
        /// equipment config ids. The merged entry is returned only when nothing else matched.
        /// </summary>
        public List<BagItem> GetBagItemListBySpecialConfigId(int configId,ComposeSelectType composeSelectType = ComposeSelectType.Nil)
        {
            dicSpecial.Clear();
            List<BagItem> list = new List<BagItem>();
            var gameEnumerator = m_bagIdList.Keys.GetEnumerator();
            while (gameEnumerator.MoveNext())
            {
                int key = gameEnumerator.Current;
                if (m_bagIdList[key].ConfigId == configId)
                {
                    if (m_bagIdList[key].Category == ConfigCategoryVO.item)
                    {
                        // At most one merged entry can exist per call, because every matching
                        // stack has the same configId key.
                        if (dicSpecial.ContainsKey(configId))
                        {
                            dicSpecial[configId].UpdateCount((dicSpecial[configId].Count) + m_bagIdList[key].Count);
                            // The merged Bind becomes the highest value seen, except that a stack
                            // with Bind 3 never raises it. For example, merging Bind 1 with 4
                            // gives 4, and a later stack with Bind 3 leaves it at 4.
                            dicSpecial[configId].UpdateBindState((dicSpecial[configId].Bind < m_bagIdList[key].Bind && m_bagIdList[key].Bind != 3) ? m_bagIdList[key].Bind : dicSpecial[configId].Bind);
                        }
                        else
                        {
                            BagItem newData = new BagItem();
                            newData.UpdateSelectItem(m_bagIdList[key]);
                            dicSpecial[configId] = newData;
                        }
                    }
                    else
                    {
                        list.Add(m_bagIdList[key]);
                    }
                }
            }

            if (configId % 10 == ConfigCategoryVO.equip)
            {
                gameEnumerator = m_equipList.Keys.GetEnumerator();
                while (gameEnumerator.MoveNext())
                {
                    int key = gameEnumerator.Current;
                    if (m_equipList[key].ConfigId == configId)
                    {
                        list.Add(m_equipList[key]);
                    }
                }
            }

            // The merged entry is used only when no equipment or other non-item stack was found.
            if (list.Count <= 0)
            {
                foreach (var item in dicSpecial)
                {
                    if (composeSelectType == ComposeSelectType.ItemCompound)
                    {
                        // For ItemCompound, the count already selected under the merged entry's Id
                        // is subtracted. For example, stacks of 30 and 20 merge to 50, and 15
                        // selected leaves 35. An entry left with 0 or less is dropped.
                        int select = GetComposeSelectCount(item.Value.Id);
                        item.Value.UpdateCount(item.Value.Count - select);
                    }

                    if (item.Value.Count > 0)
                    {
                        list.Add(item.Value);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// True when an entry exists for the slot index, whatever it holds.
        /// </summary>
        public bool HasPutOnEquip(EquipPos pos)
        {
            return m_equipPosList.ContainsKey((int)pos);
        }

        /// <summary>
        /// Returns null for an empty slot. Otherwise the slot's entry is cast to EquipItem.
        /// </summary>
        public EquipItem GetEquipByPos(EquipPos pos)
        {
            if (!m_equipPosList.ContainsKey((int)pos))
            {
                return null;
            }
            return (EquipItem)m_equipPosList[(int)pos];
        }

        /// <summary>
        /// 获取可装备的列表
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, BagItem> GetPetMayEquipList(int petType,int petEquipType,int type1)
        {
            // Keyed by item id. It keeps bag pet equipment that ConfigPetEquipMgr.judgeIsEquip
            // accepts for the given pet type, pet equipment type and type1.
            Dictionary<int, BagItem> resultDic = new Dictionary<int, BagItem>();
            var enumerator = m_bagIdList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;
                if (current.Value.Category != ConfigCategoryVO.petEquip )
                {
                    continue;
                }
                if (HotSingleton<ConfigPetEquipMgr>.Ins.judgeIsEquip(petType, current.Value.ConfigId, petEquipType, type1))
                {
                    resultDic[current.Value.Id] = current.Value;
                }
            }
            return resultDic;
        }

        public List<BagItem> GetPetEquipList()
        {
            // Every bag item in the pet-equipment category, in dictionary enumeration order.
            List<BagItem> resultDic = new List<BagItem>();
            var enumerator = m_bagIdList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;
                if (current.Value.Category != ConfigCategoryVO.petEquip)
                {
                    continue;
                }
                resultDic.Add(current.Value);
            }
            return resultDic;
        }

        /// <summary>
        /// Returns the internal list, which UpdateEquipSkills clears and refills in place.
        /// </summary>
        public List<EquipSkillItem> GetEquipSkillItems()
        {
            return m_equipSkills;
        }

        public int GetEquipSkillIndexByGroup(int group)
        {
            // Returns the position in the skill list of the first skill whose ConfigMagic.elves
            // equals group, or -1 when none does.
            return GetEquipSkillItems().FindIndex(x => x.ConfigMagic.elves == group);
        }

        public EquipSkillItem GetEquipSkillItemByIndex(int index)
        {
            // Matches on EquipSkillItem.Index, not on the position in the list. Returns null when
            // no skill matches.
            if (m_equipSkills != null && m_equipSkills.Count > 0)
            {
                for (int i = 0; i < m_equipSkills.Count; i++)
                {
                    if (m_equipSkills[i].Index == index)
                    {
                        return m_equipSkills[i];
                    }
                }
            }
            return null;
        }

        public EquipSkillItem GetEquipSkillItemByMagicId(int magicId)
        {
            // Returns the first skill whose MagicConfigId matches, or null.
            if (m_equipSkills != null && m_equipSkills.Count > 0)
            {
                for (int i = 0; i < m_equipSkills.Count; i++)
                {
                    if (m_equipSkills[i].MagicConfigId == magicId)
                    {
                        return m_equipSkills[i];
                    }
                }
            }
            return null;
        }

        public List<EquipSkillItem> GetBloodSkillItems()
        {
            // Skills whose ConfigMagic.temp is 1, 5 or 11.
            return m_equipSkills.FindAll(a=>a.ConfigMagic.temp == 1 || a.ConfigMagic.temp == 5 || a.ConfigMagic.temp == 11);
        }
        public List<EquipSkillItem> GetBattleOutSkillItems()
        {
            // Skills whose temp is 1 or 5 and whose target config has scene 0. A target id with no
            // config also counts as scene 0.
            return m_equipSkills.FindAll(a => {
                var targetConfig = HotSingleton<ConfigTargetMgr>.Ins.getVO(a.ConfigMagic.target);
                return (targetConfig?.scene ?? 0) == 0 && (a.ConfigMagic.temp == 1 || a.ConfigMagic.temp == 5);
            });
        }
        /// <summary>
        /// True when any worn-equipment skill uses this magic config id.
        /// </summary>
        public bool HasEquipSkill(int magicId)
        {
            for (int i = 0; i < m_equipSkills.Count; i++)
            {
                if (m_equipSkills[i].MagicConfigId == magicId)
                {
                    return true;
                }
            }
            return false;
        }

        public EquipItem GetPetEquipByItemId(int id)
        {
            // Returns null when the id is not in the pet equipment map.
            if (!m_petEquipList.ContainsKey(id))
            {
                return null;
            }
            return m_petEquipList[id];
        }

        public int GetItemBindState( int configId )
        {
            var enumerator = m_bagIdList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;
                if (configId != current.Value.ConfigId)
                {
                    continue;
                }
            }
            return 0;
        }

        public void AddWillUseBagItems(BagItem item)
        {
            // Items are only appended here. Nothing in this class reads this list except its
            // getter.
            m_bagIdWillUseList.Add(item);
        }

        public List<BagItem> GetWillUseBagItems()
        {
            // Returns the live list, not a copy.
            return m_bagIdWillUseList;
        }

        public void ClearWillUseBagItems()
        {
            m_bagIdWillUseList.Clear();
        }

        public void SetComposeSelectItem(int uid, int count)
        {
            // Adds to any count already selected. For example, selecting 3 and then 2 for the same
            // uid stores 5.
            if (!m_composeSelectIdList.ContainsKey(uid))
            {
                m_composeSelectIdList[uid] = count;
            }
            else
            {
                m_composeSelectIdList[uid] += count;
            }
        }

        public int GetComposeSelectCount(int uid)
        {
            // A uid with nothing selected gives 0.
            if (m_composeSelectIdList.ContainsKey(uid))
            {
                return m_composeSelectIdList[uid];
            }
            return 0;
        }

        public void DelComposeSelectId(int uid, int count)
        {
            // Subtracts from the selection and drops the uid once the result is 0 or less. For
            // example, 5 minus 3 leaves 2, and a further 2 removes the uid.
            if (m_composeSelectIdList.ContainsKey(uid))
            {
                m_composeSelectIdList[uid] -= count;
                if (m_composeSelectIdList[uid] <= 0)
                {
                    m_composeSelectIdList.Remove(uid);
                }
            }
        }

        /// <summary>
        /// Empties every compose selection at once.
        /// </summary>
        public void ClearComposeSelectList()
        {
            m_composeSelectIdList.Clear();
        }

        /// <summary>
        /// 装备属性描述
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string setAttriBasicsDesc(ProtoVO.EquipItemInfo data)
        {
            // Wraps an equipment proto in a temporary BagItem, passing 0 as the bag path does, so
            // the shared description builder can be used.
            BagItem bagItemUserd = new BagItem();
            bagItemUserd.UpdateEquip(data, 0);
            return setAttriBasicsDesc(bagItemUserd);
        }

        /// <summary>
        /// Scratch map reused by setAttriBasicsDesc. It maps an attribute id to a two-element list
        /// holding the lowest minimum and the highest maximum from the config rows.
        /// </summary>
        Dictionary<int, List<int>> temporaryAttriDataDic;
        /// <summary>
        /// Builds rich-text tooltip lines. When basicsData is null, a sample item is created from
        /// configId (as equipment if its last digit is the equipment category), and with neither
        /// the result is empty. The lines are type, use level, remaining time, skill-book and
        /// artifact details, then a category-specific attribute section.
        /// </summary>
        public string setAttriBasicsDesc(Item basicsData, int configId = 0, string colorStr = "#FFF9D9")
        {
            StringBuilder basicsDesc = new StringBuilder();
            Item tempBasicsData = null;
            if (basicsData != null)
            {
                tempBasicsData = basicsData;
            }
            else
            {
                if (configId != 0)
                {
                    if (configId % 10 == ConfigCategoryVO.equip)
                    {
                        tempBasicsData = FGUIUtils.CreateEquipItemData(configId, 1);
                    }
                    else
                    {
                        tempBasicsData = FGUIUtils.CreateItemData(configId, 1);
                    }
                }
            }
            if (tempBasicsData != null)
            {
                string typeStr = string.Format("[color={0}]{1}   {2}[/color]\n", colorStr, FGUIUtils.GetStringByLangID(20110), tempBasicsData.ItemTypeStr);
                string useLevelDetailStr = string.Format("[color={0}]{1}   {2}[/color]\n", colorStr, FGUIUtils.GetStringByLangID(20111), tempBasicsData.UseLevelStr);
                string equipLevelStr = FGUIUtils.GetStringByLangID(20113);
                string attriStrAdd = string.Format("[color={0}]{1}[/color]   ", colorStr, FGUIUtils.GetStringByLangID(20116));
                string attriStrSub = string.Format("[color={0}]{1}[/color]          ", colorStr, FGUIUtils.GetStringByLangID(20117));
                string AttriBasicsDesc = FGUIUtils.GetStringByLangID(20118) + "\n";
                string WearReqTitle = FGUIUtils.GetStringByLangID(20119) + "\n";
                // Items built from a config id show a question mark where rolled attributes would
                // go. Real items show the grey text for lang id 80186.
                string noAttriStr = basicsData == null ? "?" : string.Format("[color=#858585]{0}[/color]", FGUIUtils.FormatStringByLangID(80186));

                basicsDesc.Append(typeStr);
                basicsDesc.Append(useLevelDetailStr);
                // Only items with time left show the red countdown line, formatted by
                // Utils.TimeHourMinuteSec.
                if (tempBasicsData.Time > 0)
                {//限制使用时间
                    string timeStr = string.Format("[color=#ac1200]{0}   {1}[/color]\n", FGUIUtils.FormatStringByLangID(156000), Utils.TimeHourMinuteSec(tempBasicsData.Time, false));
                    basicsDesc.Append(timeStr);
                }

                // Quality, level and experience lines appear only for ItemType 45 when
                // SkillBookItem is present.
                if (tempBasicsData.ItemType == 45 && tempBasicsData.SkillBookItem != null)
                {   //佩宠技能书
                    string qualityStr = string.Format("[color={0}]{1}   {2}[/color]\n", colorStr, FGUIUtils.GetStringByLangID(156001), FGUIUtils.getPetTalentSkillQuality(tempBasicsData.SkillBookItem.Quality));
                    string levelStr = string.Format("[color={0}]{1}   {2}[/color]\n", colorStr, FGUIUtils.GetStringByLangID(156002), tempBasicsData.SkillBookItem.Level);
                    string expStr = string.Format("[color={0}]{1}   {2}[/color]\n", colorStr, FGUIUtils.GetStringByLangID(156003), tempBasicsData.SkillBookItem.Exp);
                    basicsDesc.Append(qualityStr);
                    basicsDesc.Append(levelStr);
                    basicsDesc.Append(expStr);
                }


                // For ItemType 48, the rank line shows UpgradeMaterials[1] over
                // mythologyEquipRankUpNum, for example 3/5. The absorb line uses text 72982 once
                // that target is reached, 72981 before it, and 72980 when fewer than two materials
                // are recorded.
                if (tempBasicsData.ItemType == 48)//神器
                {
                    string rankStr = string.Format("[color={0}]{1}   {2}[/color]\n", "#FFCC00", FGUIUtils.GetStringByLangID(72978), string.Format("{0}/{1}",
                        tempBasicsData.UpgradeMaterials.Count > 1 ? tempBasicsData.UpgradeMaterials[1] : 0,
                        ConfigAllControlVO.mythologyEquipRankUpNum));
                    string absorbStr = "";
                    if (tempBasicsData.UpgradeMaterials.Count > 1)
                    {
                        if (tempBasicsData.UpgradeMaterials[1] >= ConfigAllControlVO.mythologyEquipRankUpNum)
                        {
                            absorbStr = string.Format("[color={0}]{1}   {2}[/color]\n", "#FFCC00", FGUIUtils.GetStringByLangID(72979),
                                FGUIUtils.FormatStringByLangID(72982, tempBasicsData.UpgradeMaterials[0],
                                HotSingleton<ConfigMythologyEquipMgr>.Ins.getTabDesc(tempBasicsData.Config.mythologyTab),
                                tempBasicsData.UpgradeMaterials[0] + 1));
                        }
                        else
                        {
                            absorbStr = string.Format("[color={0}]{1}   {2}[/color]\n", "#FFCC00", FGUIUtils.GetStringByLangID(72979),
                                FGUIUtils.FormatStringByLangID(72981, tempBasicsData.UpgradeMaterials[0],
                                HotSingleton<ConfigMythologyEquipMgr>.Ins.getTabDesc(tempBasicsData.Config.mythologyTab),
                                tempBasicsData.UpgradeMaterials[0] + 1));
                        }
                    }
                    else
                    {
                        absorbStr = string.Format("[color={0}]{1}   {2}[/color]\n", "#FFCC00", FGUIUtils.GetStringByLangID(72979), FGUIUtils.FormatStringByLangID(72980));
                    }
                    basicsDesc.Append(rankStr);
                    basicsDesc.Append(absorbStr);
                }

                // Starts the magic section with lang id 891001. Equipment text later appends links
                // and extra attributes to it.
                string attriDesc = FGUIUtils.GetStringByLangID(891001, true);
                // Pet equipment gets no attribute section at all.
                if (tempBasicsData.Category != ConfigCategoryVO.petEquip)
                {
                    if (tempBasicsData.Category == ConfigCategoryVO.equip)
                    {
                        EquipItem tempEquipItem = tempBasicsData as EquipItem;

                        // A missing equipment config is logged and the whole description becomes
                        // an empty string, discarding the lines already built.
                        if (tempBasicsData.EquipConfig == null)
                        {
                            Log.ZeroError("装备表找不到当前装备,id="+tempEquipItem.ConfigId);
                            return "";
                        }

                        // A level of 0 or less shows the lang 20000 text instead of a number.
                        if (tempBasicsData.EquipConfig.level > 0)
                        {
                            basicsDesc.Append(string.Format("[color={0}]{1}   {2}[/color]\n", colorStr, equipLevelStr, tempBasicsData.EquipConfig.level));
                        }
                        else
                        {
                            basicsDesc.Append(string.Format("[color={0}]{1}   [/color]{2}\n", colorStr, equipLevelStr, FGUIUtils.FormatStringByLangID(20000)));
                        }
                        
                        // CampAttr is a flat list of attribute id and value pairs, so Count/2
                        // pairs are shown and an odd trailing value is ignored. For example, 10,
                        // 5, 11, -3 produces ＋5 and －3 after the two attribute names.
                        if (tempEquipItem.CampAttr != null && tempEquipItem.CampAttr.Count > 0)
                        {   //精灵装备类型    
                            for (int i = 0; i < tempEquipItem.CampAttr.Count / 2; i++)
                            {
                                attriStrAdd += FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(tempEquipItem.CampAttr[i * 2]).chinese) + showAddOrSub(tempEquipItem.CampAttr[i * 2 + 1], true, tempEquipItem);
                            }
                            basicsDesc.Append(attriStrAdd);
                        }
                        else
                        {
                            basicsDesc.Append(string.Format("{0}[color=#858585]{1}[/color]\n", attriStrAdd, noAttriStr));
                        }

                        // Normal equipment returns from inside this branch, so the entry section
                        // further down is never added for it.
                        if (tempEquipItem.EquipConfig.equipType == (int)EquipType.Normal)
                        {//属性装备
                            #region 属性装备
                            // Rolled attributes are listed first, followed by any resistances that
                            // are not zero.
                            if (tempEquipItem.Attr.Count > 0)
                            {
                                foreach (var attr in tempEquipItem.Attr)
                                {
                                    AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                    + showAddOrSub(attr.Value, true, tempEquipItem);
                                }

                                if (tempEquipItem.ResistanceAttrs.Count > 0)
                                {
                                    foreach (var attr in tempEquipItem.ResistanceAttrs)
                                    {
                                        if(attr.Value == 0)
                                        {
                                            continue;
                                        }
                                        AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                        + showAddOrSub(attr.Value, true, tempEquipItem);
                                    }
                                }

                                basicsDesc.Append(string.Format("[color=#A8E1FF]{0}[/color]", AttriBasicsDesc));
                            }
                            else
                            {
                                // With no rolled attributes, ranges are taken from bracelet rows
                                // (for bracelets[0][0] at this level) or from the foundation rows.
                                // Each row is attribute id, minimum and maximum, and repeated ids
                                // widen the range. For example, rows 7, 10, 20 and 7, 5, 15 merge
                                // to 5 to 20, shown as ＋5~20.
                                if (temporaryAttriDataDic == null)
                                {
                                    temporaryAttriDataDic = new Dictionary<int, List<int>>();
                                }
                                temporaryAttriDataDic.Clear(); List<List<int>> basicList = null;
                                if (tempEquipItem.EquipConfig.bracelets.Count>0)
                                {
                                    basicList = HotSingleton<ConfigBraceletsMgr>.Ins.getBraceletsVOList(tempEquipItem.EquipConfig.bracelets[0][0],tempEquipItem.EquipConfig.level);
                                }
                                else
                                {
                                    basicList = tempEquipItem.EquipConfig.foundation;
                                }

                                if (basicList != null)
                                {
                                    for (int i = 0; i < basicList.Count; i++)
                                    {
                                        List<int> basicData = basicList[i];
                                        if (!temporaryAttriDataDic.ContainsKey(basicData[0]))
                                        {
                                            temporaryAttriDataDic[basicData[0]] = new List<int>() { basicData[1], basicData[2] };
                                        }
                                        else
                                        {
                                            if(basicData[1] < temporaryAttriDataDic[basicData[0]][0])
                                            {
                                                temporaryAttriDataDic[basicData[0]][0] = basicData[1];
                                            }
                                            if(basicData[2] > temporaryAttriDataDic[basicData[0]][1])
                                            {
                                                temporaryAttriDataDic[basicData[0]][1] = basicData[2];
                                            }
                                        }
                                    }
                                }

                                foreach (var attr in temporaryAttriDataDic)
                                {
                                    List<int> newValue = attr.Value;
                                    // Equal bounds are shown as a single value instead of a range.
                                    if (newValue[0] == newValue[1])
                                    {
                                        AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                        + showAddOrSub(newValue[0], true, null);
                                    }
                                    else
                                    {
                                        AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                        + showSectionAttri(newValue[0], newValue[1]);
                                    }
                                }
                                basicsDesc.Append(string.Format("[color=#A8E1FF]{0}[/color]", AttriBasicsDesc));
                            }


                            // Magic links and extra attributes are shown only for real items.
                            // Items built from a config id get the grey placeholder instead.
                            if (basicsData != null)
                            {
                                //法术
                                attriDesc += "\n";
                                if (tempEquipItem.Magic.Count > 0)
                                {
                                    for (int i = 0; i < tempEquipItem.Magic.Count; i++)
                                    {
                                        ConfigMagicVO mvo = HotSingleton<ConfigMagicMgr>.Ins.getVO(tempEquipItem.Magic[i].Magic);
                                        if (mvo != null)
                                        {
                                            // Each link carries the magic id and its MP cost in a
                                            // url tag, so the UI can open the skill.
                                            attriDesc += string.Format("[color=#27d0db][url=4@{0}@{1}][{2}][/url][/color]"
                                                + "\n", mvo.ID, tempEquipItem.Magic[i].MagicCostMp, FGUIUtils.GetStringByLangID(mvo.name));
                                        }
                                    }
                                }
                                // 放置额外属性
                                string temp1 = "";
                                string temp2 = "";
                                // Attributes whose definition type is 1 are formatted through
                                // their description text into temp2. The others become padded name
                                // and value lines in temp1. indexNum counts down so that the last
                                // attribute can leave off its newline, and temp1 is shown before
                                // temp2.
                                if (tempEquipItem.AbilityAttrs.Count > 0)
                                {
                                    int indexNum = tempEquipItem.AbilityAttrs.Count;
                                    foreach (var attr in tempEquipItem.AbilityAttrs)
                                    {
                                        indexNum--;
                                        if (HotSingleton<ConfingAttrTranslationMgr>.Ins.getAttriDefinition(attr.Key) == 1)
                                        {
                                            if (indexNum <= 0)
                                            {
                                                temp2 += FGUIUtils.FormatStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).attriDes, Utils.FloatFormat(Utils.ConvertIntToFloat(attr.Value)));
                                            }
                                            else
                                            {
                                                temp2 += FGUIUtils.FormatStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).attriDes, Utils.FloatFormat(Utils.ConvertIntToFloat(attr.Value))) + "\n";
                                            }
                                        }
                                        else
                                        {
                                            //防止法术效果列表为空
                                            if(indexNum <= 0 && string.IsNullOrEmpty(temp2))
                                            {
                                                // The newline is left off only when this is the last
                                                // attribute and temp2 is still empty, so the block
                                                // never ends with a blank line.
                                                temp1 += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                                + showAddOrSubFloat(attr.Value, false);
                                            }
                                            else
                                            {
                                                temp1 += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                                + showAddOrSubFloat(attr.Value);
                                            }
                                        }
                                    }
                                }
                                attriDesc += temp1;
                                attriDesc += temp2;
                                basicsDesc.Append(string.Format("[color=#A8E1FF]{0}[/color]", attriDesc));
                            }
                            else
                            {
                                basicsDesc.Append(string.Format("{0}   [color=#858585]{1}[/color]", attriDesc, noAttriStr));
                            }

                            return basicsDesc.ToString();
                            #endregion
                        }
                        else
                        {
                            // Non-Normal equipment shows its first magic as a title link. effect 1
                            // gives a cyan link; any other effect gives a grey link that also
                            // carries the config id, followed by the lang 10047 text.
                            if (tempEquipItem.Magic.Count > 0)
                            {   //法术装备类型  title
                                ConfigMagicVO magicVO = HotSingleton<ConfigMagicMgr>.Ins.getVO(tempEquipItem.Magic[0].Magic);
                                if (magicVO != null)
                                {
                                    if (tempBasicsData.EquipConfig.effect == 1)
                                    {
                                        basicsDesc.Append(string.Format("{0}[color=#27d0db][url=4@{1}@{2}][{3}][/url][/color]"
                                            + "\n", attriStrSub, magicVO.ID, tempEquipItem.Magic[0].MagicCostMp, FGUIUtils.GetStringByLangID(magicVO.name)));
                                    }
                                    else
                                    {
                                        basicsDesc.Append(string.Format("{0}[color=#858585][url=4@{1}@{2}@{3}][{4}][/url]-{5}[/color]"
                                            + "\n", attriStrSub, magicVO.ID, tempEquipItem.ConfigId, tempEquipItem.Magic[0].MagicCostMp, FGUIUtils.GetStringByLangID(magicVO.name), FGUIUtils.GetStringByLangID(10047)));
                                    }
                                }
                            }
                            else
                            {
                                // Without rolled magic, genieType 3 looks up a magic by the genie
                                // group and level pair. Other equipment with a non-zero genie
                                // value gets the placeholder text.
                                if (tempBasicsData.EquipConfig.genieType == 3 && 
                                    tempBasicsData.EquipConfig.genie.Count > 1)
                                {
                                    ConfigMagicVO magicVO = HotSingleton<ConfigMagicMgr>.Ins.GetCfgByGroupAndLevel(
                                        tempBasicsData.EquipConfig.genie[0], tempBasicsData.EquipConfig.genie[1]);
                                    if (magicVO != null)
                                    {
                                        if (tempBasicsData.EquipConfig.effect == 1)
                                        {
                                            basicsDesc.Append(string.Format("{0}[color=#27d0db][url=4@{1}][{2}][/url][/color]"
                                            + "\n", attriStrSub, magicVO.ID, FGUIUtils.GetStringByLangID(magicVO.name)));
                                        }
                                        else
                                        {
                                            basicsDesc.Append(string.Format("{0}[color=#858585][url=4@{1}@{2}][{3}][/url]-{4}[/color]"
                                            + "\n", attriStrSub, magicVO.ID, tempEquipItem.ConfigId, FGUIUtils.GetStringByLangID(magicVO.name), FGUIUtils.GetStringByLangID(10047)));
                                        }
                                    }
                                }
                                else if (tempBasicsData.EquipConfig.genie.Count > 0 &&
                                    tempBasicsData.EquipConfig.genie[0] != 0)
                                {
                                    basicsDesc.Append(string.Format("{0}[color=#858585]{1}[/color]\n", attriStrSub, noAttriStr));
                                }
                            }

                            //神物装备专属属性
                            if (tempEquipItem.EquipConfig.equipType  == (int)EquipType.Mythology)
                            {
                                // Mythology equipment lists its rolled fixed, random and non-zero
                                // resistance attributes. Attribute names are resolved through the
                                // thesaurus attribute type.
                                if (tempEquipItem.MythologyFixedAttrs.Count > 0 || tempEquipItem.MythologyRandomAttrs.Count > 0)
                                {
                                    if (tempEquipItem.MythologyFixedAttrs.Count > 0)
                                    {//固定属性
                                        foreach (var attr in tempEquipItem.MythologyFixedAttrs)
                                        {
                                            AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(
                                                HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getAttriType(attr.Key)).chinese), 16)
                                            + showAddOrSubFloat(attr.Value);
                                        }
                                    }

                                    if (tempEquipItem.MythologyRandomAttrs.Count > 0)
                                    {//随机属性
                                        foreach (var attr in tempEquipItem.MythologyRandomAttrs)
                                        {
                                            AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(
                                                HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getAttriType(attr.Key)).chinese), 16)
                                            + showAddOrSubFloat(attr.Value);
                                        }
                                    }

                                    if (tempEquipItem.ResistanceAttrs.Count > 0)
                                    {//抗性
                                        foreach (var attr in tempEquipItem.ResistanceAttrs)
                                        {
                                            if (attr.Value == 0)
                                            {
                                                continue;
                                            }
                                            AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                            + showAddOrSub(attr.Value, true, tempEquipItem);
                                        }
                                    }
                                    basicsDesc.Append(string.Format("[color=#A8E1FF]{0}[/color]", AttriBasicsDesc));
                                }
                                else
                                {
                                    // With nothing rolled, a preview is built instead. Each fixed
                                    // attribute's thesaurus id is the attribute times 100 plus the
                                    // config rank, for example 12 at rank 3 gives 1203, and its
                                    // first growth value is shown.
                                    List<int> fixedAttr = tempEquipItem.MythologyEquipConfig.fixedAttr;
                                    for (int i = 0; i < fixedAttr.Count; i++)
                                    {
                                        int attriThesaurusId = fixedAttr[i] * 100 + tempEquipItem.MythologyEquipConfig.rank;
                                        ConfigMythologyThesaurusVO tempThesaurusConfig = HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getVO(attriThesaurusId);
                                        if (tempThesaurusConfig != null)
                                        {
                                            AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(tempThesaurusConfig.index).chinese), 16)
                                            + showAddOrSubFloat(tempThesaurusConfig.attrGrow[0][0]);
                                        }
                                    }

                                    // One lang 72947 placeholder line is added for each random
                                    // attribute the config allows.
                                    for (int i = 0; i < tempEquipItem.MythologyEquipConfig.randomAttrNum; i++)
                                    {
                                        AttriBasicsDesc += FGUIUtils.GetStringByLangID(72947) + "\n";
                                    }

                                    basicsDesc.Append(string.Format("[color=#A8E1FF]{0}[/color]", AttriBasicsDesc));
                                }
                            }
                            else
                            {
                                //除神物外的其余装备类型
                                if (tempEquipItem.Attr.Count > 0)
                                {
                                    // Other equipment types use the same rolled-attribute and
                                    // config-range logic as Normal equipment.
                                    foreach (var attr in tempEquipItem.Attr)
                                    {
                                        AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                        + showAddOrSub(attr.Value, true, tempEquipItem);
                                    }

                                    if (tempEquipItem.ResistanceAttrs.Count > 0)
                                    {
                                        foreach (var attr in tempEquipItem.ResistanceAttrs)
                                        {
                                            if (attr.Value == 0)
                                            {
                                                continue;
                                            }
                                            AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                            + showAddOrSub(attr.Value, true, tempEquipItem);
                                        }
                                    }
                                    basicsDesc.Append(string.Format("[color=#A8E1FF]{0}[/color]", AttriBasicsDesc));
                                }
                                else
                                {
                                    if (temporaryAttriDataDic == null)
                                    {
                                        temporaryAttriDataDic = new Dictionary<int, List<int>>();
                                    }
                                    temporaryAttriDataDic.Clear(); List<List<int>> basicList = null;
                                    if (tempEquipItem.EquipConfig.bracelets.Count > 0)
                                    {
                                        basicList = HotSingleton<ConfigBraceletsMgr>.Ins.getBraceletsVOList(tempEquipItem.EquipConfig.bracelets[0][0], tempEquipItem.EquipConfig.level);
                                    }
                                    else
                                    {
                                        basicList = tempEquipItem.EquipConfig.foundation;
                                    }

                                    if (basicList != null)
                                    {
                                        for (int i = 0; i < basicList.Count; i++)
                                        {
                                            List<int> basicData = basicList[i];
                                            if (!temporaryAttriDataDic.ContainsKey(basicData[0]))
                                            {
                                                temporaryAttriDataDic[basicData[0]] = new List<int>() { basicData[1], basicData[2] };
                                            }
                                            else
                                            {
                                                if (basicData[1] < temporaryAttriDataDic[basicData[0]][0])
                                                {
                                                    temporaryAttriDataDic[basicData[0]][0] = basicData[1];
                                                }
                                                if (basicData[2] > temporaryAttriDataDic[basicData[0]][1])
                                                {
                                                    temporaryAttriDataDic[basicData[0]][1] = basicData[2];
                                                }
                                            }
                                        }
                                    }

                                    foreach (var attr in temporaryAttriDataDic)
                                    {
                                        List<int> newValue = attr.Value;
                                        if (newValue[0] == newValue[1])
                                        {
                                            AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                            + showAddOrSub(newValue[0], true, null);
                                        }
                                        else
                                        {
                                            AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                            + showSectionAttri(newValue[0], newValue[1]);
                                        }
                                    }

                                    basicsDesc.Append(string.Format("[color=#A8E1FF]{0}[/color]", AttriBasicsDesc));
                                }
                            }


                            //词条描述
                            if (tempEquipItem.EquipConfig.entry != null && tempEquipItem.EquipConfig.entry.Count > 0)
                            {
                                string tempStr = "\n";
                                for (int i = 0; i < tempEquipItem.EquipConfig.entry[0]; i++)
                                {
                                    if (i == tempEquipItem.EquipConfig.entry[0] - 1)
                                    {
                                        tempStr = "";
                                    }
                                    if (i < tempEquipItem.EquipEntry.Count)
                                    {
                                        EquipEntryData entryData = tempEquipItem.EquipEntry[i];
                                        ConfigThesaurusVO config = HotSingleton<ConfigThesaurusMgr>.Ins.getVO(entryData.ConfigId);
                                        if (config != null)
                                        {
                                            if (config.type == 1)
                                            {//属性词条
                                                if (entryData.Attr.Count > 1)
                                                {
                                                    WearReqTitle += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(entryData.Attr[0]).chinese), 16)
                                                    + string.Format("[color=#01ef28]{0}[/color]", showAddOrSubFloat(entryData.Attr[1], !(i == tempEquipItem.EquipConfig.entry[0] - 1)));
                                                }
                                            }
                                            else
                                            {//技能词条
                                                // Skill entries are described by
                                                // ConfigEntrySkillsMgr from the entry's two Attr
                                                // values.
                                                WearReqTitle += (HotSingleton<ConfigEntrySkillsMgr>.Ins.getDescriptionId1(entryData.Attr[0], entryData.Attr[1])) + tempStr;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (i < tempEquipItem.EquipConfig.entry[1])
                                        {
                                            WearReqTitle += FGUIUtils.FormatStringByLangID(20144) + tempStr;
                                        }
                                        else
                                        {
                                            WearReqTitle += FGUIUtils.FormatStringByLangID(20120, HotSingleton<ConfigEquipMgr>.Ins.getRefineUnLockLevel(tempEquipItem.ConfigId, i + 1)) + tempStr;
                                        }
                                    }
                                }
                                basicsDesc.Append(string.Format("[color=#cfffe0]{0}[/color]", WearReqTitle));
                            }
                        }

                    }
                    else
                    {
                        // Non-equipment items list their non-zero ItemAttrs. Gems with an argument
                        // string instead show one attribute, parsed as attribute id then value.
                        if (tempBasicsData.ItemAttrs.Count > 0)
                        {

                            foreach (var attr in tempBasicsData.ItemAttrs)
                            {
                                if (attr.Value != 0)
                                {
                                    string colorValue = showAddOrSub(attr.Value, true, tempBasicsData);
                                    AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attr.Key).chinese), 16)
                                    + colorValue;
                                }
                            }
                            basicsDesc.Append(string.Format("[color=#A8E1FF]{0}[/color]", AttriBasicsDesc));
                        }

                        //宝石
                        else if(tempBasicsData.Category == ConfigCategoryVO.specificJewel && !string.IsNullOrEmpty(tempBasicsData.Config.argument))
                        {
                            List<int> gemAttri = HotSingleton<ConfigJewelMgr>.Ins.getGemAttriList(tempBasicsData.Config.argument);
                            if(gemAttri != null && gemAttri.Count > 0)
                            {
                                string colorValue = showAddOrSub(gemAttri[1], true, tempBasicsData);
                                AttriBasicsDesc += Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(gemAttri[0]).chinese), 16)
                                    + colorValue;
                                basicsDesc.Append(string.Format("[color=#A8E1FF]{0}[/color]", AttriBasicsDesc));
                            }
                        }
                    }
                }
            }
            return basicsDesc.ToString();
        }

        /// <summary>
        /// 配置物品的显示
        /// </summary>
        /// <param name="num"></param>
        /// <param name="isLineFeed"></param>
        /// <returns></returns>
        public string showAddOrSub(int num, bool isLineFeed, Item item)
        {
            // ItemType 38 and 43 use the float format. Everything else is shown as a full-width
            // plus or minus sign and the integer, for example 5 gives ＋5 and -3 gives －3, with an
            // optional trailing newline.
            if (item != null)
            {
                if (item.ItemType == 38 || item.ItemType == 43)
                {
                    return showAddOrSubFloat(num, isLineFeed);
                }
            }

            if (isLineFeed)
            {
                return ((num >= 0) ? "＋" + num : "－" + System.Math.Abs(num)) + "\n";
            }
            else
            {
                return (num >= 0) ? "＋" + num : "－" + System.Math.Abs(num);
            }
        }

        /// <summary>
        /// 有界面逻辑数据的，诸如装备，宝石，符文
        /// </summary>
        /// <param name="num"></param>
        /// <param name="isLineFeed"></param>
        /// <returns></returns>
        public string showAddOrSubFloat(int num, bool isLineFeed = true)
        {
            // Converts the value with Utils.ConvertIntToFloat, then formats it with the same
            // full-width sign and optional newline rules.
            float value = Utils.ConvertIntToFloat(num);
            if (isLineFeed)
            {    
                return (num >= 0) ? "＋" + Utils.FloatFormat(value) + "\n" : "－" + Utils.FloatFormat(System.Math.Abs(value)) + "\n";
            }
            else
            {
                return (num >= 0) ? "＋" + Utils.FloatFormat(value) : "－" + Utils.FloatFormat(System.Math.Abs(value));     
            }
        }


        /// <summary>
        /// Only the lower bound gets a sign. The upper bound is printed as it is, so -2 and 8 give
        /// －2~8 followed by a newline.
        /// </summary>
        public string showSectionAttri(int attri1, int attri2)
        {
            return ((attri1 >= 0) ? "＋" + attri1 : "－" + System.Math.Abs(attri1)) + "~" + attri2 + "\n";
        }

        /// <summary>
        /// True when any of the four configured pool items is held. Otherwise it is true when the
        /// HP pool is below max HP plus the battle pet's maxHp attribute, or the MP pool is below
        /// max MP. For example, a pool of 900 against 800 own plus 200 pet HP gives true.
        /// </summary>
        public bool CheckHasHpAndMpPoolItem()
        {
            bool has = GetBagItemCount(ConfigAllControlVO.bloodPools[0, 1]) > 0 || GetBagItemCount(ConfigAllControlVO.bloodPools[0, 2]) > 0
                    || GetBagItemCount(ConfigAllControlVO.bloodPools[1, 1]) > 0 || GetBagItemCount(ConfigAllControlVO.bloodPools[1, 2]) > 0;
            if (has)
            {
                return has;
            }

            var playerAttri = HotSingleton<PlayerModel>.Ins.GetAttributes();
            var petData = HotSingleton<PetModel>.Ins.getBattlePet();
            int bonusHp = petData == null ? 0 : petData.GetAttrValue(ConfigDefinitionVO.maxHp);
            int hp = playerAttri.HpPool;
            int mp = playerAttri.MpPool;
            int maxHp = playerAttri.MaxHp + bonusHp;
            int maxMp = playerAttri.MaxMp;
            return hp < maxHp || mp < maxMp;
        }

        /// <summary>
        /// Empties the bag, equipment, counter and will-use collections. It stops the countdown
        /// timer so no tick acts on cleared lists, and resets the red-dot tally and both partner
        /// flags.
        /// </summary>
        public override void Destroy()
        {
            m_bagPosList.Clear();
            equipDic.Clear();
            m_bagIdList.Clear();
            m_equipList.Clear();
            m_equipPosList.Clear();
            m_storeHousePosList.Clear();
            m_storeHouseIdList.Clear();
            m_petEquipList.Clear();
            m_bagIdWillUseList.Clear();
            m_itemUpdater.Clear();
            m_itemCounter.Clear();
            m_bagIdWillUseList.Clear();
            clearTimer();
            m_limitTimeItems.Clear();
            m_bagIdEquipList.Clear();
            nowShowRedDotNum = 0;
            HasAndEnoughPartnerRebornItem = false;
            HasPartnerExpItem = false;
        }
    }
}
