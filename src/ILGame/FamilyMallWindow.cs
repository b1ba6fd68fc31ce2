/*
 * Shows a family shop list and lets the player pick an entry, choose a quantity and request a
 * purchase. Shop entries arrive as an AckFamilyShopItemList, either as the first Show argument or
 * through the Family_FamilyShopItemList_Update event. UpdateView copies them into
 * familyShopItemList, sizes the list and simulates a click on the first row. That click loads the
 * entry's config into nowSelectItemData and its stock into stockNum, resets the quantity to 1, and
 * refreshes the total price and the owned-currency count. The plus and minus buttons keep num
 * within 1 and the stock, and the buy button sends the selected config id and num to the family
 * proxy.
 */
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_Family;
using BrinoVex;

namespace ILGame
{
    public class FamilyMallWindow : UIBaseViewMode
    {
        private UI_FamilyMallWindow window;
        /// <summary>
        /// Config of the selected entry. It stays null until a row is clicked, and while it is null
        /// the price, owned-count and purchase paths do nothing.
        /// </summary>
        private ConfigFamilyShopVO nowSelectItemData;
        /// <summary>
        /// Quantity to buy. Each selection resets it to 1, the minus button keeps it at least 1,
        /// and the plus button keeps it no higher than stockNum unless stockNum is -1.
        /// </summary>
        private int num;
        private List<PBFamilyShopItem> familyShopItemList;
        /// <summary>
        /// Stock of the selected entry, copied from the server item; -1 is treated as having no
        /// cap.
        /// </summary>
        private int stockNum;

        public override string name
        {
            get { return "FamilyMallWindow"; }
        }

        public override string Package
        {
            get { return "UI_Family"; }
        }


        public override List<string> DependPackageList
        {
            get
            {
                List<string> dependPackageList = new List<string>();
                dependPackageList.Add("UI_Public");
                return dependPackageList;
            }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.Normal; }
        }

        public override void Init()
        {
            window = this.getUiWindow<UI_FamilyMallWindow>();
            familyShopItemList = new List<PBFamilyShopItem>();
            window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
            window.m_mallList.itemRenderer = mallListRenderer;
            window.m_studyButton.onClick.Add(studyButtonClick);
            window.m_descriptionButton.onClick.Add(descriptionButtonClick);
            window.m_addMinusButton.onClick.Add(addMinusButtonClick);
            window.m_subMinusButton.onClick.Add(subMinusButtonClick);
            // Holding either button repeats the same click handler, so the quantity keeps stepping
            // and the total is recalculated on each step.
            LongPressAdd(window.m_addMinusButton, false, 0.03f, 0.1f, addMinusButtonClick);
            LongPressAdd(window.m_subMinusButton, false, 0.03f, 0.1f, subMinusButtonClick);
        }

        #region Logic



        /// <summary>
        /// Rows at or beyond the list count are left as they are. Each filled row keeps its
        /// PBFamilyShopItem in data for the click handler, shows the icon of the currency given by
        /// config.type, and shows the per-unit cost.
        /// </summary>
        private void mallListRenderer(int index, GObject obj)
        {
            UI_familyMallItem item = obj as UI_familyMallItem;
            if (index < familyShopItemList.Count)
            {
                PBFamilyShopItem shopItem = familyShopItemList[index];

                var config = ConfigFamilyShopMgr.Ins.getVO(shopItem.ConfigId);
                item.m_name.text = FGUIUtils.GetItemName(config.itemId);
                item.m_itemIcon.icon = FGUIUtils.GetCoinUrl(config.type);
                item.m_mallPrice.text = config.cost.ToString();

                CommonConfigItemData itemData = new CommonConfigItemData().Creation(itemId: config.itemId, bind: config.isBind);

                setItemData(item.m_mallItem, itemData);
                item.data = shopItem;
                item.onClick.Add(mallListRenderClick);
            }
        }

        #region Event



        private void addMinusButtonClick(EventContext obj)
        {
            // Example: with stockNum 5 and num 5, num becomes 6 and is clamped back to 5; with
            // stockNum -1 num keeps growing.
            num++;
            // 总库存不等于-1时，即有库存限制
            if (stockNum != -1)
            {
                // 增加的数量大于总库存时，数量等于总库存
                if (num > stockNum)
                {
                    num = stockNum;
                }
            }

            window.m_num.text = num.ToString();
            updatePriceAll();
        }

        private void subMinusButtonClick(EventContext obj)
        {
            // Example: num 1 becomes 0 and is reset to 1, so the quantity never drops below one.
            num--;
            if (num <= 1)
            {
                num = 1;
            }

            window.m_num.text = num.ToString();
            updatePriceAll();
        }

        /// <summary>
        /// 列表选中商品
        /// </summary>
        /// <param name="obj"></param>
        private void mallListRenderClick(EventContext obj)
        {
            // sender.data is the PBFamilyShopItem stored on the row by mallListRenderer.
            PBFamilyShopItem data = obj.sender.data as PBFamilyShopItem;
            nowSelectItemData = ConfigFamilyShopMgr.Ins.getVO(data.ConfigId);
            stockNum = data.Stock;

            if (data != null)
            {
                updateShowDec(data);
            }

            // Runs after the selection is stored, so the owned amount is read for the new entry's
            // currency type.
            updateBagCostNum();
        }


        /// <summary>
        /// A purchase needs a selected entry; the request carries the shop config id, not the item
        /// id, together with the quantity.
        /// </summary>
        private void studyButtonClick()
        {
            if (nowSelectItemData != null)
            {
                if (num >= 1)
                {
                    ProxyMgr.Ins.familyProxy.ReqBuyFamilyShopItem(nowSelectItemData.id, num);
                }
            }
        }


        private void descriptionButtonClick()
        {
        }

        #endregion

        #endregion

        #region method

        //展示兑换商品信息
        private void updateShowDec(PBFamilyShopItem data)
        {
            if (data != null)
            {
                // Name and description are looked up by the item id resolved from the shop config,
                // not by the config id itself.
                int ItemId = ConfigFamilyShopMgr.Ins.getConfigFamilyShopItemId(data.ConfigId);
                window.m_itemName.text = FGUIUtils.GetItemName(ItemId);
                window.m_itemDec.text = FGUIUtils.GetItemDes(ItemId);
                // Every new selection starts again at quantity 1, and the total price is
                // recalculated to match.
                num = 1;
                window.m_num.text = num.ToString();
                updatePriceAll();
            }
            else
            {
                window.m_itemName.text = "";
                window.m_itemDec.text = "";
            }
        }

        private void updatePriceAll()
        {
            if (nowSelectItemData != null)
            {
                // Total is unit cost times quantity; for example, cost 20 and num 3 show "60".
                window.m_priceAll.text = string.Format("{0}", nowSelectItemData.cost * num);
            }
        }


        private void updateBagCostNum()
        {
            if (nowSelectItemData != null)
            {
                // Also runs on ROLE_UPDATE_ROLEINFO, so the owned amount follows role info updates
                // while the window is open.
                window.m_possessText.text = BagModel.Ins.GetBagItemCount(nowSelectItemData.type).ToString();
            }
        }

        #endregion

        #region Update Method

        /// <summary>
        /// Replaces the whole list with the ack's items; any other object type is ignored.
        /// </summary>
        public void UpdateView(object obj)
        {
            if (obj != null)
            {
                if (obj is AckFamilyShopItemList)
                {
                    AckFamilyShopItemList shopItemList = obj as AckFamilyShopItemList;
                    familyShopItemList.Clear();
                    for (int i = 0; i < shopItemList.ShopItemList.Count; i++)
                    {
                        familyShopItemList.Add(shopItemList.ShopItemList[i]);
                    }

                    window.m_mallList.numItems = familyShopItemList.Count;

                    if (familyShopItemList.Count > 0)
                    {
                        // Calling onClick on the first child runs mallListRenderClick, so the
                        // detail pane, quantity and price are filled without user input.
                        window.m_mallList.GetChildAt(0).onClick.Call();
                    }
                }
            }
        }

        #endregion

        public override void AddListener()
        {
            // Each listener is removed in RemoveListener with the same delegate, so both methods
            // must stay in step.
            EventDispatcher.AddEventListener<AckFamilyShopItemList>(EventID.Family_FamilyShopItemList_Update,
                UpdateView);
            EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, updateBagCostNum);
            base.AddListener();
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<AckFamilyShopItemList>(EventID.Family_FamilyShopItemList_Update,
                UpdateView);
            EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, updateBagCostNum);
            base.RemoveListener();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // Accepts an initial item list as the first argument, which skips waiting for the
            // update event.
            if (data != null && data.Length > 0)
            {
                if (data[0] is AckFamilyShopItemList)
                {
                    UpdateView(data[0]);
                }
            }
        }

        private void closeButtonClick()
        {
            // Closing goes through WindowManager rather than base.Close, so the manager's own
            // close handling runs.
            Singleton<WindowManager>.Instance.Close<FamilyMallWindow>();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
