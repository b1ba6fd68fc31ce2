/*
 * Runs the goods page of the mystery merchant window. Item rows come from
 * MysteryMerchantModel.Ins.DefaultShopDataList, and the chosen good, its quantity and its price
 * live in MysteryMerchantModel.Ins.ShopBuyData, so the view mostly forwards input there and
 * redraws. Show keeps the current shop notice and asks the model for fresh data; the shop update
 * event then fills the list, selects the first row once and restarts the parent window's
 * countdown. Notice updates close the window when the merchant's map changes or the shop closes.
 */
using ProtoVO;
using UI_MysteryMerchant;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
    public class MysteryMerchantShopView : UIViewBase
    {
        private UI_MysteryMerchantShopView _view;
        private MysteryMerchantWindow _window;

        /// <summary>
        /// Set after the first automatic selection, so later shop updates do not click the first
        /// row again.
        /// </summary>
        private bool _currentIsSelectItem = false;
        
        private UI_MysteryMerchantShopItem _currentSelectItem;

        public override void Init(FairyGUI.GComponent ui, UIWindowBase window)
        {
            base.Init(ui, window);

            _view = getUiWindow<UI_MysteryMerchantShopView>();
            // Parent window, used to fill item cells and to run the countdown.
            _window = getWindow<MysteryMerchantWindow>();

            _view.m_shopItemDes.onClickLink.Add(FGUIUtils.ClickLink);
            _view.m_buyBtn.onClick.Add(_BuyBtnClick);
            _view.m_tipsBtn.onClick.Add(_OnTipsClick);

            _view.m_counter.m_addBtn.onClick.Add(_OnClickAddItem);
            // A click and a long press both step the quantity through ShopBuyData.
            FGUIUtils.LongPressAdd(_view.m_counter.m_addBtn, false, 0.5f, 0.02f, _OnClickAddItem);
            _view.m_counter.m_delBtn.onClick.Add(_OnClickDelItem);
            FGUIUtils.LongPressAdd(_view.m_counter.m_delBtn, false, 0.5f, 0.02f, _OnClickDelItem);
            _view.m_counter.m_count.onChanged.Add(_OnChangedItem);

            _view.m_shopItemList.itemRenderer = _OnItemRenderer;
            _view.m_shopItemList.onClickItem.Add(_OnClickItem);
            // Virtual rows are reused, so _OnItemRenderer sets each row's data and status page
            // anew every time.
            _view.m_shopItemList.SetVirtual();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            
            // Kept so _RefreshShopNotice can compare its MapId with later notices.
            _currentShopNotice = MysteryMerchantModel.Ins.AckMysteriousShopNotice;
            // With no notice the window is closed; the data request below still runs.
            if (_currentShopNotice == null) Singleton<WindowManager>.Instance.Close<MysteryMerchantWindow>(); 
            
            // The list is filled in _RefreshShopData on the shop update event, not here.
            MysteryMerchantModel.Ins.RequestMostUpDateData();
        }

        public override void AddListener()
        {
            EventDispatcher.AddEventListener(EventID.MERCHANT_DEFAULT_SHOP_UPDATE, _RefreshShopData);
            EventDispatcher.AddEventListener(EventID.MERCHANT_SHOP_NOTICE_UPDATE, _RefreshShopNotice);
            EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, _RefreshCurrencyInfo);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(EventID.MERCHANT_DEFAULT_SHOP_UPDATE, _RefreshShopData);
            EventDispatcher.RemoveEventListener(EventID.MERCHANT_SHOP_NOTICE_UPDATE, _RefreshShopNotice);
            EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, _RefreshCurrencyInfo);
        }
        

        private void _OnClickItem(EventContext context)
        {
            var shopItem = context.data as UI_MysteryMerchantShopItem;

            // Row data holds its index into DefaultShopDataList, set in _OnItemRenderer.
            var data = MysteryMerchantModel.Ins.DefaultShopDataList[(int)shopItem.data];
            
            // This must come before ShopModel is read below.
            MysteryMerchantModel.Ins.ShopBuyData.SetSelectShop(data);
            
            int type = MysteryMerchantModel.Ins.ShopBuyData.ShopModel.CurrencyType;
            
            FGUIUtils.ShowItemIcon(_view.m_costIcon, FGUIUtils.GetItemIconId(type), IconType.PropItem);
            FGUIUtils.ShowItemIcon(_view.m_hasCostIcon, FGUIUtils.GetItemIconId(type), IconType.PropItem);

            _view.m_shopItemName.text = FGUIUtils.GetItemName(MysteryMerchantModel.Ins.ShopBuyData.ShopModel.ItemID, false);
            _view.m_shopItemDes.text = FGUIUtils.GetItemDes(MysteryMerchantModel.Ins.ShopBuyData.ShopModel.ItemID);

            // Buy stays disabled while ShopBuyData reports that the good cannot be bought.
            _view.m_buyBtn.enabled = !MysteryMerchantModel.Ins.ShopBuyData.IsNotAvailablePurchase();

            // Each new pick starts at quantity 1.
            MysteryMerchantModel.Ins.ShopBuyData.InputPurchaseQuantity(1);

            _currentSelectItem = shopItem;

            _RefreshCurrencyInfo();
        }

        private void _OnItemRenderer(int index, GObject go)
        {
            var gObject = go as UI_MysteryMerchantShopItem;
            var shopData = MysteryMerchantModel.Ins.DefaultShopDataList[index];
            
            var itemData = new CommonConfigItemData().Creation(shopData.ItemID);
            
            _window.setItemData(gObject.m_item, itemData);
            
            gObject.m_name.text = FGUIUtils.GetItemName(shopData.ItemID, false);

            FGUIUtils.ShowItemIcon(gObject.m_moneyIcon, FGUIUtils.GetItemIconId(shopData.CurrencyType), IconType.PropItem);
            gObject.m_price.text = shopData.CurrencyQuantity.ToString();
            // The index is stored for _OnClickItem.
            gObject.data = index;

            // MaxBuyCount 0 shows no limit; otherwise status page 1 shows bought and maximum
            // counts, e.g. 2 and 5.
            if (shopData.MaxBuyCount != 0)
            {
                gObject.m_itemStatus.SetSelectedIndex(1);
                gObject.m_buyCountText
                    .SetVar("count", shopData.BoughtCount.ToString())
                    .SetVar("allcount", shopData.MaxBuyCount.ToString())
                    .FlushVars();
            }
            else
            {
                gObject.m_itemStatus.SetSelectedIndex(0);
            }
        }

        private void _RefreshCurrencyInfo()
        {
            // Nothing to show until a good is picked.
            if (!MysteryMerchantModel.Ins.ShopBuyData.IsSelectShop) return;
            
            int type = MysteryMerchantModel.Ins.ShopBuyData.ShopModel.CurrencyType;
            
            // The held amount is of the picked good's own currency, not one fixed coin.
            long hasCount = BagModel.Ins.GetBagItemCount(type);

            _view.m_price.text = string.Format("{0}", MysteryMerchantModel.Ins.ShopBuyData.Price);//购买价
            _view.m_count.text = string.Format("{0}", hasCount);//拥有价
            
            _view.m_counter.m_count.text = string.Format("{0}", MysteryMerchantModel.Ins.ShopBuyData.QuantityPurchased);
        }

        private void _OnClickAddItem(EventContext context)
        {
            // true raises and false lowers the quantity inside ShopBuyData.
            MysteryMerchantModel.Ins.ShopBuyData.SetPurchaseQuantity(true);
            
            _RefreshCurrencyInfo();
        }

        private void _OnClickDelItem(EventContext context)
        {
            MysteryMerchantModel.Ins.ShopBuyData.SetPurchaseQuantity(false);
            
            _RefreshCurrencyInfo();
        }

        private void _OnChangedItem(EventContext context)
        {
            // An empty, non-numeric or overflowing field is sent as 1. Clamping is left to
            // InputPurchaseQuantity.
            var count = int.TryParse(_view.m_counter.m_count.text, out int parsed) ? parsed : 1;

            MysteryMerchantModel.Ins.ShopBuyData.InputPurchaseQuantity(count);

            _RefreshCurrencyInfo();
        }
        

        private void _RefreshShopData()
        {
            _view.m_shopItemList.numItems = MysteryMerchantModel.Ins.DefaultShopDataList.Count;
            
            if (!_currentIsSelectItem && MysteryMerchantModel.Ins.DefaultShopDataList.Count > 0)
            {
                _view.m_shopItemList.ScrollToView(0);
                // Clicking row 0 runs _OnClickItem, so the detail panel is filled without user
                // input.
                _view.m_shopItemList.GetChildAt(0).onClick.Call();

                _currentIsSelectItem = true;
            }

            // Restarts the window countdown from the model's ResetTime on every update.
            _window.UpdateCountdown(MysteryMerchantModel.Ins.ResetTime);
        }
        
        
        private AckMysteriousShopNotice _currentShopNotice;
        private void _RefreshShopNotice()
        {
            // Closes when a notice names a different map from the one kept in Show, or says the
            // shop is not open.
            if (_currentShopNotice.MapId != MysteryMerchantModel.Ins.AckMysteriousShopNotice.MapId ||
                !MysteryMerchantModel.Ins.AckMysteriousShopNotice.Open)
            {
                Singleton<WindowManager>.Instance.Close<MysteryMerchantWindow>();
            }
        }

        private void _BuyBtnClick()
        {
            // Uses 18 as the first argument; the item id and quantity come from ShopBuyData.
            ProxyMgr.Ins.storeProxy.ReqBuyShopItem(18, MysteryMerchantModel.Ins.ShopBuyData.ItemID, MysteryMerchantModel.Ins.ShopBuyData.QuantityPurchased);
        }

        private void _OnTipsClick()
        {
            TipsMgr.Ins.OpenPopup(75);
        }
    }
}
