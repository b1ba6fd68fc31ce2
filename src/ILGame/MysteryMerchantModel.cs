/*
 * Holds the mystery merchant's shop state and the player's pending purchase choice. UpdateShopData
 * rebuilds the list of ShopModel goods from a server reply, reading each good's item, price and
 * buy limit from its merchant config row, and then points the current selection at the fresh
 * ShopModel with the same item id. MysteryMerchantBuyData tracks that selection and keeps the
 * chosen quantity in range: from 1 up to 999 when the good has no limit, or up to the remaining
 * buys when it has one. The mysterious-shop notice is stored along with the value it replaced, and
 * IsTipsNavigation matches a map position against it.
 */
using System.Collections.Generic;
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    public class MysteryMerchantModel : HotSingleton<MysteryMerchantModel>
    {
        /// <summary>
        /// UpdateData handles only DefaultShop; a different value would leave a ShopModel's fields
        /// at their defaults.
        /// </summary>
        public enum MysteryMerchantShopType
        {
            DefaultShop,                                                                // 默认商店
        }

        /// <summary>
        /// 记录购买时所需数据
        /// </summary>
        public class MysteryMerchantBuyData
        {
            /// <summary>
            /// Set only by SetSelectShop and cleared by ClearSelectShop; both quantity setters
            /// return 0 while it is false.
            /// </summary>
            private bool    _isSelectShop;                                              // 当前商店是否被选择
            /// <summary>
            /// ConfigID and ItemID mirror the selected ShopModel; UpdateShopData finds the
            /// refreshed good by ItemID.
            /// </summary>
            public int      ConfigID;                                                   // 当前选择的商品配置ID
            public int      ItemID;                                                     // 当前选择的道具ID
            private int     _quantityPurchased;                                         // 当前选择的道具数量
            private ShopModel _shopModel;                                               // 选择的道具数据

            /// <summary>
            /// 当前商店是否被选择
            /// </summary>
            /// <value></value>
            public bool IsSelectShop
            {
                get { return _isSelectShop; }
            }
            /// <summary>
            /// 购买数量
            /// </summary>
            /// <value></value>
            public int QuantityPurchased
            {
                get { return _quantityPurchased; }
            }

            /// <summary>
            /// 选择的道具数据
            /// </summary>
            /// <value></value>
            public ShopModel ShopModel
            {
                get { return _shopModel; }
            }

            /// <summary>
            /// 价格
            /// </summary>
            /// <value></value>
            public int Price
            {
                // Total cost of the chosen quantity, e.g. 3 units at a CurrencyQuantity of 50 cost
                // 150; it reads _shopModel, so a good must be selected.
                get { return _quantityPurchased * _shopModel.CurrencyQuantity; }
            }

            public void SetSelectShop(ShopModel shopModel)
            {
                _shopModel = shopModel;
                ConfigID = _shopModel.ID;
                ItemID = shopModel.ItemID;
                // A new selection starts at quantity 0, so the first SetPurchaseQuantity call
                // yields 1 whichever direction is asked.
                _quantityPurchased = 0;
                _isSelectShop = true;
            }

            public void UpdateSelectShop(ShopModel shopModel)
            {
                // Swaps in refreshed data for the same good while keeping the selection flag and
                // the chosen quantity.
                _shopModel = shopModel;
                ConfigID = _shopModel.ID;
                ItemID = shopModel.ItemID;
            }

            public void ClearSelectShop()
            {
                _shopModel = null;
                ConfigID = 0;
                _quantityPurchased = 0;
                _isSelectShop = false;
            }

            /// <summary>
            /// 是否不限购
            /// </summary>
            /// <returns></returns>
            public bool IsPurchaseLimit() { return _shopModel.MaxBuyCount == 0; }

            /// <summary>
            /// 不可购买
            /// </summary>
            /// <returns></returns>
            public bool IsNotAvailablePurchase()
            {
                // True only when the good has a cap and no buys remain, e.g. MaxBuyCount 5 with 5
                // bought gives BuyCount 0 and so true.
                if (IsPurchaseLimit())
                    return false;
                else if (_shopModel.BuyCount > 0)
                    return false;
                return true;
            }

            /// <summary>
            /// 设置购买数量
            /// </summary>
            /// <param name="isAnIncrease"></param>
            /// <returns></returns>
            public int SetPurchaseQuantity(bool isAnIncrease)
            {
                // Both guards return 0 without changing _quantityPurchased.
                if (!_isSelectShop)
                    return 0;
                if (IsNotAvailablePurchase())
                    return 0;

                if (isAnIncrease)
                    _quantityPurchased++;
                else
                    _quantityPurchased--;

                // The stepped value is raised to at least 1 first, so decreasing from 1, or from
                // the initial 0, gives 1.
                _quantityPurchased = _quantityPurchased < 1 ? 1 : _quantityPurchased;

                int quantity = _quantityPurchased;

                // Cap is 999 with no limit, otherwise the remaining BuyCount. E.g. MaxBuyCount 5
                // with 3 bought gives BuyCount 2; increasing from 2 makes 3, which is cut back to
                // 2.
                if (IsPurchaseLimit())
                {
                    quantity = quantity > 999 ? 999 : quantity;
                    quantity = quantity < 1 ? 1 : quantity;
                }
                else if (_shopModel.BuyCount > 0)
                {
                    quantity = quantity > _shopModel.BuyCount ? _shopModel.BuyCount : quantity;
                }
                else
                {
                    quantity = 0;
                }
                
                // The clamped value is stored, so the next step starts from the quantity the
                // caller was given.
                _quantityPurchased = quantity;

                return _quantityPurchased;
            }

            /// <summary>
            /// 设置输入后购买数量
            /// </summary>
            /// <param name="quantity"></param>
            /// <returns></returns>
            public int InputPurchaseQuantity(int quantity)
            {
                if (!_isSelectShop)
                    return 0;
                if (IsNotAvailablePurchase())
                    return 0;
                
                // A typed value below 1 becomes 1 and then the same caps apply, e.g. 1500 on an
                // unlimited good is stored as 999.
                quantity = quantity < 1 ? 1 : quantity;

                if (IsPurchaseLimit())
                {
                    quantity = quantity > 999 ? 999 : quantity;
                    quantity = quantity < 1 ? 1 : quantity;
                }
                else if (_shopModel.BuyCount > 0)
                {
                    quantity = quantity > _shopModel.BuyCount ? _shopModel.BuyCount : quantity;
                }
                else
                {
                    quantity = 0;
                }
                _quantityPurchased = quantity;

                return _quantityPurchased;
            }
        }

        /// <summary>
        /// 商店数据
        /// </summary>
        public class ShopModel
        {
            /// <summary>
            /// These fields come from one commodity row of the merchant config plus the server's
            /// bought count, and change only through UpdateData.
            /// </summary>
            private int _id;                                                            // ID
            private int _itemID;                                                        // 道具ID
            private int _quantity;                                                      // 数量
            private int _weight;                                                        // 权重
            private int _currencyType;                                                  // 货币类型
            private int _currencyQuantity;                                              // 货币数量
            private int _maxBuyCount = 0;                                               // 最大购买数量
            private int _boughtCount = 0;                                               // 购买过的数量
            public int ID
            {
                get { return _id; }
            }

            public int ItemID
            {
                get { return _itemID; }
            }

            public int Quantity
            {
                get { return _quantity; }
            }

            public int Weight
            {
                get { return _weight; }
            }

            public int CurrencyType
            {
                get { return _currencyType; }
            }

            public int CurrencyQuantity
            {
                get { return _currencyQuantity; }
            }

            /// <summary>
            /// Remaining buys: max minus bought, floored at 0, and 0 when the good has no max. E.g.
            /// max 5 with 2 bought gives 3; max 5 with 7 bought gives 0. "No limit" and "sold out"
            /// both read 0 here and are told apart through MaxBuyCount.
            /// </summary>
            public int BuyCount
            {
                get
                {
                    if (_maxBuyCount > 0)
                    {
                        int quantity = _maxBuyCount - _boughtCount;
                        if (quantity <= 0)
                            return 0;
                        return quantity;
                    }
                        
                    return 0;
                }
            }

            public int MaxBuyCount
            {
                get { return _maxBuyCount; }
            }
            public int BoughtCount
            {
                get { return _boughtCount; }
            }

            /// <summary>
            /// Build only for goods whose item appears in their merchant row, as UpdateShopData
            /// checks first, because the found index is used directly into commodity.
            /// </summary>
            public ShopModel(PBShopItem data, MysteryMerchantShopType type)
            {
                UpdateData(data, type);
            }

            public void UpdateData(PBShopItem data, MysteryMerchantShopType type)
            {
                switch (type)
                {
                    case MysteryMerchantShopType.DefaultShop:
                    {
                        PBShopItem shopItem = data;
                        // The config row is found by the server's ConfigId, and the good's
                        // position within it by PropId.
                        ConfigMerchantListVO configData = HotSingleton<ConfigMerchantListMgr>.Ins.getVO(shopItem.ConfigId);
                        int index = configData.GetItemIndex(shopItem.PropId);
                        // Column 5 of the commodity row is the max buy count. The server's bought
                        // count is passed on as is, so _boughtCount holds the number bought.
                        int quantity = shopItem.BoughtCount;
                        _DefaultShopDataParsing(configData, index, quantity);
                    }
                        break;
                }
            }

            private void _DefaultShopDataParsing(ConfigMerchantListVO data, int itemIndex, int boughtCount)
            {
                // Columns 0 to 4 map in order to item id, quantity, weight, currency id and
                // currency quantity, ahead of the max buy count.
                _SetData(data.id, data.commodity[itemIndex][0], data.commodity[itemIndex][1], data.commodity[itemIndex][2], data.commodity[itemIndex][3], data.commodity[itemIndex][4], data.commodity[itemIndex][5], boughtCount);
            }

            private void _SetData(int id, int itemID, int quantity, int weight, int currencyID, int currencyQuantity, int maxBuyCount = 0, int boughtCount = 0)
            {
                _id = id;
                _itemID = itemID;
                _quantity = quantity;
                _weight = weight;
                _currencyType = currencyID;
                _currencyQuantity = currencyQuantity;
                _maxBuyCount = maxBuyCount;
                _boughtCount = boughtCount;
            }   
        }

        /// <summary>
        /// Copied from each shop reply as sent; nothing here converts it.
        /// </summary>
        private long                                        _resetTime;                 // 到期重置时间
        private MysteryMerchantBuyData                      _shopData = new MysteryMerchantBuyData();   // 购买所需数据
        /// <summary>
        /// Rebuilt in server order on every UpdateShopData; DefaultShopDataList exposes this same
        /// list object.
        /// </summary>
        private List<ShopModel>                             _defaultShopDataList = new List<ShopModel>();                   // 默认商店。只限购有时间显示
        /// <summary>
        /// Receives the previous _ackMysteriousShopNotice each time a new notice is stored.
        /// </summary>
        private AckMysteriousShopNotice                     _pastRecordsNotice;         // 箱子奇遇 历史记录
        private AckMysteriousShopNotice                     _ackMysteriousShopNotice;   // 箱子奇遇当前数据
        public  MysteryMerchantBuyData                      ShopBuyData { get { return _shopData; } }
        public  long                                        ResetTime { get { return _resetTime; } }
        public  List<ShopModel>                             DefaultShopDataList { get { return _defaultShopDataList; } }
        public  AckMysteriousShopNotice                     AckMysteriousShopNotice { get { return _ackMysteriousShopNotice; } }

        /// <summary>
        /// Init and Destroy are empty; the field initializers supply the starting state.
        /// </summary>
        protected override void Init()
        {

        }

        public override void Destroy()
        {

        }

        /// <summary>
        /// 更新商店数据
        /// </summary>
        /// <param name="ackShop"></param>
        public void UpdateShopData(AckShopItemList ackShop)
        {
            _resetTime = ackShop.ResetTime;

            // The list is cleared first, so goods missing from this reply are dropped.
            _defaultShopDataList.Clear();
            for (int i = 0; i < ackShop.ShopItemList.Count; i++)
            {
                // A good that its merchant row doesn't list (GetItemIndex -1) is left out.
                if (HotSingleton<ConfigMerchantListMgr>.Ins.getVO(ackShop.ShopItemList[i].ConfigId).GetItemIndex(ackShop.ShopItemList[i].PropId) < 0)
                    continue;
                ShopModel shopModel = new ShopModel(ackShop.ShopItemList[i], MysteryMerchantShopType.DefaultShop);
                _defaultShopDataList.Add(shopModel);

                // The selection follows the fresh ShopModel with the same ItemID so its BuyCount
                // and price reflect this reply; if the selected good is absent from the reply, the
                // selection keeps its old ShopModel.
                if (_shopData.IsSelectShop == true && shopModel.ItemID == _shopData.ItemID)
                    _shopData.UpdateSelectShop(shopModel);
            }
            
            // Fired once per reply, after the whole list has been rebuilt.
            EventID.MERCHANT_DEFAULT_SHOP_UPDATE.gameEventNotifyAll();
        }

        public void RequestMostUpDateData()
        {
            HotSingleton<ProxyMgr>.Ins.storeProxy.ReqShopItemList((int)PetShopType.NoviceShopType);
        }

        /// <summary>
        /// 更新箱子奇遇信息
        /// </summary>
        public void UpdateAckMysteriousShopNotice(AckMysteriousShopNotice info)
        {
            // Before the new notice replaces the current one, the current one moves into
            // _pastRecordsNotice, unless _pastRecordsNotice is already the same object as the
            // incoming one (a reference comparison). On the first call both fields are null, so
            // the past record stays null.
            if (_pastRecordsNotice == null || (object)_pastRecordsNotice != (object)info)
                _pastRecordsNotice = _ackMysteriousShopNotice;

            _ackMysteriousShopNotice = info;
            // Fired on every call, even when the incoming notice is the same object as before.
            EventID.MERCHANT_SHOP_NOTICE_UPDATE.gameEventNotifyAll();
        }

        public bool IsTipsNavigation(int mapID, int x, int y)
        {
            // Requires an exact match of map id and both coordinates; before any notice has
            // arrived it returns false.
            if (_ackMysteriousShopNotice != null && mapID == _ackMysteriousShopNotice.MapId && x == _ackMysteriousShopNotice.X && y == _ackMysteriousShopNotice.Y)
                return true;
            return false;
        }
    }
}
