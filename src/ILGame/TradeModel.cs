/*
 * Holds the client-side state of a two-player trade: each side's coin amount, confirmation flag,
 * and the items and pets placed on the trade panel. TradeInfo is rebuilt from a server PBTradeInfo
 * by Init, which empties its three collections and refills them through AddPet and AddItem.
 * tradeItemList drives the panel, while the two dictionaries keep the full data per unique id.
 * TradeModel, a hot singleton, owns one TradeInfo per side plus a cache instance. SetTradeInfos
 * needs Init to have created these; it refreshes both sides, rebuilds the tradeable bag list, then
 * either opens the trade window or notifies it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// One side of a trade; the same instance is reused and overwritten by each Init call.
    /// </summary>
    public class TradeInfo
    {
        private int playerId;                   //  交易玩家id
        private string playerName;              //  交易玩家名称
        private int coin;                       //  玩家交易灵石数量
        private bool confirm;                   //  玩家交易确认状态

        private bool mySelf;                    //  是否为本人的交易信息
        private List<CommonConfigItemData> tradeItemList = new List<CommonConfigItemData>();    //  玩家交易商品信息部分

        private Dictionary<int, PetData> petDataList = new Dictionary<int, PetData>();          //  交易宠物信息的map，存储交易面板上每个商品对应的交易信息
        private Dictionary<int, BagItem> bagItemList = new Dictionary<int, BagItem>();           //  玩家交易物品信息的map，存储交易面板上每个商品对应的交易信息

        public Dictionary<int, BagItem> BagItemList
        {
            get { return bagItemList; }
        }

        public Dictionary<int, PetData> PetDataList
        {
            get { return petDataList; }
        }

        //生成交易玩家的信息
        public void Init(PBTradeInfo pbTradeInfo, bool myself = true)
        {
            playerId = pbTradeInfo.PlayerId;
            playerName = pbTradeInfo.Name;
            
            confirm = pbTradeInfo.Confirm;
            mySelf = myself;

            // Reset first so a message with no stone-coin entry leaves 0; if several entries carry
            // the CoinType key, the last one wins.
            coin = 0;
            //默认coin == 1，则是灵石列表中的数据
            for (int i = 0; i < pbTradeInfo.Coins.Count; i++)
            {
                if (pbTradeInfo.Coins[i].AttrKey == CoinType)
                    coin = pbTradeInfo.Coins[i].AttrValue;
            }

            // All three collections are emptied before refilling, so each call replaces the
            // previous snapshot rather than merging with it.
            tradeItemList.Clear();
            petDataList.Clear();
            bagItemList.Clear();

            Log.Zero2("---同步交易中的宠物列表，{0}---数量=={1}", new object[] { myself ? "我方" : "对方", pbTradeInfo.Pets.Count });
            for (int i = 0; i < pbTradeInfo.Pets.Count; i++)
            {
                // A PetData is created even when PetInfo is missing; AddPet keeps it in
                // petDataList only if its Id is non-zero, but the panel entry is added either way.
                PetData petData = new PetData();
                if (pbTradeInfo.Pets[i].PetInfo != null)
                {
                    petData.setPetData(pbTradeInfo.Pets[i].PetInfo);
                }

                AddPet(pbTradeInfo.Pets[i].Id, pbTradeInfo.Pets[i].ConfigId, pbTradeInfo.Pets[i].Count, false, petData);
                Log.Zero2("PetId = {0},PetConfigId = {1},count = {2}", new object[] { pbTradeInfo.Pets[i].Id, pbTradeInfo.Pets[i].ConfigId, pbTradeInfo.Pets[i].Count });
            }

            Log.Zero2("items count = " + pbTradeInfo.Items.Count.ToString());
            for (int i = 0; i < pbTradeInfo.Items.Count; i++)
            {
                BagItem item = new BagItem();
                // Type 0 fills the BagItem as a plain item and type 1 as equipment; any other
                // type, or a missing payload, still adds an unfilled BagItem.
                if (pbTradeInfo.Items[i].Type == 0 && pbTradeInfo.Items[i].ItemInfo != null)
                {
                    item.UpdateItem(pbTradeInfo.Items[i].ItemInfo);
                }

                if (pbTradeInfo.Items[i].Type == 1 && pbTradeInfo.Items[i].EqupInfo != null)
                {
                    item.UpdateEquip(pbTradeInfo.Items[i].EqupInfo);
                }

                AddItem(pbTradeInfo.Items[i].Id, pbTradeInfo.Items[i].ConfigId, pbTradeInfo.Items[i].Count, item);
                Log.Zero2("ItemId = {0},ItemConfigId = {1},count = {2}", new object[] { pbTradeInfo.Items[i].Id, pbTradeInfo.Items[i].ConfigId, pbTradeInfo.Items[i].Count });
            }
            Log.Zero2("---同步交易中信息结束，{0}---", new object[] { myself ? "我方" : "对方" });
        }

        //初始化基本参数
        public void Init(int id, string name, bool myself = true)
        {
            playerId = id;
            playerName = name;

            coin = 0;
            mySelf = myself;

            tradeItemList.Clear();
            petDataList.Clear();
            bagItemList.Clear();
        }

        //添加交易物品，参数含义：物品唯一id，物品配置id，物品数量，需要保存的物品数据
        public void AddItem(int id, int configId, int num, BagItem data = null)
        {
            // Items pass the config id as the first Creation argument and pets (in AddPet) pass it
            // as the second; UpdateItemData and ClearAll tell the two kinds apart through ItemId
            // and PetEnemyBaseId.
            CommonConfigItemData ccid = new CommonConfigItemData();
            ccid.Creation(configId, 0, num, 0, 0);
            // bagItemList is keyed by unique id and overwritten on a repeated id, whereas
            // tradeItemList appends, so a duplicate id gives two panel entries but one stored
            // BagItem; a null data is stored as null.
            ccid.Id = id;

            //添加交易物品信息
            bagItemList[id] = data;
            //添加交易物品列表
            tradeItemList.Add(ccid);
        }

        //添加交易的精灵信息，参数含义：精灵唯一id，精灵配置id，数量，是否为插入(保护列表，显示列表相应添加)，需要保存的精灵数据
        public void AddPet(int id, int configId, int num, bool isInsert = false, PetData data = null)
        {
            CommonConfigItemData ccid = new CommonConfigItemData();
            ccid.Creation(0, configId, num, 0, 0);

            ccid.Id = id;

            // Pet data with Id 0, or no data at all, is not stored, so returnPetData later gives
            // null for that id.
            if (data != null && data.Id != 0)
            {
                petDataList[id] = data;
            }


            //保护列表  显示出来的时候需要放到前面 返回到数据列表的时候需要放到后面
            if (isInsert)
            {
                // Index 0 puts the entry ahead of all earlier ones, so repeated inserts list the
                // newest first.
                tradeItemList.Insert(0, ccid);
            }
            else
            {
                tradeItemList.Add(ccid);
            }

        }

        //返回宠物精灵的数据信息
        public PetData returnPetData(int id)
        {
            // Null for an id that was never added or whose pet data was skipped in AddPet.
            if (petDataList.ContainsKey(id))
            {
                return petDataList[id];
            }
            return null;
        }

        //返回玩家道具信息
        public BagItem returnItemData(int id)
        {
            if (bagItemList.ContainsKey(id))
            {
                return bagItemList[id];
            }
            return null;
        }

        //更新物品信息
        public void UpdateItemData(int configId, int num, TradeType type = TradeType.ITEM)
        {
            // Every matching entry is updated, not only the first. With type PET, an entry whose
            // PetEnemyBaseId differs falls through to the ItemId test, so an item whose ItemId
            // equals configId is changed as well; with any other type only ItemId is compared.
            for (int i = 0; i < tradeItemList.Count; i++)
            {
                CommonConfigItemData temp = tradeItemList[i];
                if (type == TradeType.PET && temp.PetEnemyBaseId == configId)
                {
                    temp.Count = num;
                }
                else if (temp.ItemId == configId)
                {
                    temp.Count = num;
                }
            }
        }

        //清空交易物品或者精灵，参数：交易类型
        public void ClearAll(TradeType type)
        {
            // Only tradeItemList is pruned; bagItemList and petDataList keep their entries, so
            // returnItemData and returnPetData still find removed ids. Every type other than ITEM
            // is treated as pets.
            if (type == TradeType.ITEM)
            {
                tradeItemList.RemoveAll(aa => aa.ItemId != 0);
            }
            else
            {
                tradeItemList.RemoveAll(aa => aa.PetEnemyBaseId != 0);
            }
        }

        public int PlayerId
        {
            get { return playerId; }
        }

        public string PlayerName
        {
            get { return playerName; }
        }

        public int Coin
        {
            get { return coin; }
            set { coin = value; }
        }

        public int CoinType
        {
            // Read from config on each access; Init matches coin entries against this key.
            get { return ConfigDefinitionVO.stone_coin; }
        }

        public bool Confirm
        {
            get { return confirm; }
            set { confirm = value; }
        }

        public bool IsMyself
        {
            get { return mySelf; }
        }

        public List<CommonConfigItemData> TradeItemList
        {
            get { return tradeItemList; }
        }
    }

    /// <summary>
    /// Singleton holding both sides of the current trade and the list of bag items offered for
    /// trading.
    /// </summary>
    class TradeModel : HotSingleton<TradeModel>
    {
        private TradeInfo myTradeInfo;                                          //  存储玩家的交易数据
        private TradeInfo otherTradeInfo;                                       //  存储对方的交易数据
        private TradeInfo cacheTradeInfo;                                       //  缓存数据  主要用于交易项资源的复用  缓存的主要是一些图片的信息 不存交易的数量的信息这些动态数据

        private List<BagItem> bagItems = null;      //  可交易背包物品列表
        private List<PetData> petItems = null;      //  可交易精灵列表

        public TradeInfo MyTradeInfo
        {
            get { return myTradeInfo; }
        }

        public TradeInfo OtherTradeInfo
        {
            get { return otherTradeInfo; }
        }

        public TradeInfo CacheTradeInfo
        {
            get { return cacheTradeInfo; }
        }

        protected override void Init()
        {
            // bagItems holds the list returned here; SetTradeInfos later clears and refills this
            // same list object.
            bagItems = HotSingleton<BagModel>.Ins.GetBagItemList();

            // The two side objects are created once and reused across trades, whereas
            // cacheTradeInfo is replaced on every Init with a fresh instance seeded with the local
            // role's id and name.
            if (myTradeInfo == null)
            {
                myTradeInfo = new TradeInfo();
            }
            if (otherTradeInfo == null)
            {
                otherTradeInfo = new TradeInfo();
            }

            cacheTradeInfo = new TradeInfo();
            cacheTradeInfo.Init(HotSingleton<PlayerModel>.Ins.PlayerData.RoleId, HotSingleton<PlayerModel>.Ins.PlayerData.RoleName);

        }

        public override void Destroy()
        {
            // After this, SetTradeInfos needs Init to run again before use, and IsConfirm returns
            // false.
            myTradeInfo = null;
            otherTradeInfo = null;
            cacheTradeInfo = null;
        }

        //返回用于交易的道具
        public List<BagItem> GetTradeBagItemList()
        {
            return bagItems;
        }

        //返回用于交易的宠物
        public List<PetData> GetTradePetDataList()
        {
            return petItems;
        }

        public void SetTradeInfos(AckTradeInfo data)
        {
            //交易双方交易信息初始化
            myTradeInfo.Init(data.MyInfo);
            // Both sides are refreshed first because the loops below read the new
            // myTradeInfo.BagItemList.
            otherTradeInfo.Init(data.TargetInfo, false);

            //用于交易的道具列表生成
            bagItems.Clear();
            // Items already offered come first: the live bag entry with the same id is preferred,
            // and the trade snapshot is used only when the bag no longer has that id.
            foreach (BagItem item in myTradeInfo.BagItemList.Values)
            {
                BagItem temp = HotSingleton<BagModel>.Ins.GetBagItemById(item.Id);
                if (temp != null)
                {
                    bagItems.Add(temp);
                }
                else
                {
                    bagItems.Add(item);
                }
            }

            // Then every bag item not already offered is appended, so an offered id is not listed
            // twice.
            List<BagItem> list = HotSingleton<BagModel>.Ins.GetBagItemList();
            for (int i = 0; i < list.Count; i++)
            {
                BagItem temp = list[i];
                if (myTradeInfo.returnItemData(temp.Id) == null)
                {
                    bagItems.Add(temp);
                }
            }

            //打开交易界面
            if (!Singleton<WindowManager>.Instance.IsOpenWindow<TradeWindow>())
            {
                // The first update opens the window and returns without the event; later updates,
                // with the window already open, raise TRADE_INFO_UPDATE instead.
                Singleton<WindowManager>.Instance.Open<TradeWindow>();
                return;
            }

            EventID.TRADE_INFO_UPDATE.gameEventNotifyAll();
        }

        //交易请求处理
        public void TradeLauncher(AckTradeLauncher data)
        {
            // Shows a confirm dialog with the launcher's name and a localized string; accepting
            // sends ReqTradeAgree for data.Launcher, and declining sends nothing.
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(900004, () =>
            {                                   //交易发起者：XXX请求和你交易,其他只能拒绝
                HotSingleton<ProxyMgr>.Ins.tradeProxy.ReqTradeAgree(data.Launcher);    //  同意交易
            }, () =>
            {                                   
                //cancel  do nothing  拒绝交易//
            }, data.LauncherName , FGUIUtils.FormatStringByLangID(73055));
        }

        //交易确认状态判断
        public bool IsConfirm()
        {
            // False before Init has created both sides and after Destroy; otherwise true only when
            // both sides have confirmed.
            if (myTradeInfo == null || otherTradeInfo == null)
                return false;

            return myTradeInfo.Confirm == true && otherTradeInfo.Confirm == true;
        }
    }
}
