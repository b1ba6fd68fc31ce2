/*
 * Drives the auction panel where the player lists pets for sale and reviews their own pet
 * listings. selectIndex picks the mode: 0 shows bag pets split into sellable and unsellable lists,
 * and 1 shows the player's pet stalls. UpdateView rebuilds whichever mode is active on entry, on
 * tab clicks and on the PetDataUpdate and Auction_GoodsList events, and keeps curAuctionItemInfo
 * pointing at one row. curPrice is the asking price: it is edited through the text field or the
 * +/- buttons and echoed by UpdateText. Selling runs OnPetSellClick's checks, then sell()'s fee
 * confirmation, then the on-shelf request.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UI_Auction;
using UI_Common;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class SellPetView : UIViewBase
    {
        /// <summary>
        /// Taken from the panel's parent, so the panel must already be placed inside the sell
        /// window when Init runs.
        /// </summary>
        private UI_AuctionSellWindow window;
        private UI_comSellPetPanel view;
        /// <summary>
        /// Supplies the long-press helper and the shared item-icon setter used by the renderers.
        /// </summary>
        private AuctionSellWindow logicWindow;
        private PetDetailCom petDetailCom;
        /// <summary>
        /// Last non-null pet passed to UpdatePetData; sell() takes the listed pet's Id from here
        /// rather than from curAuctionItemInfo.
        /// </summary>
        private PetData petData;

        /// <summary>
        /// Single current selection shared by both modes; the conditions list, price limits, coin
        /// icon, sell and take-back actions all read it.
        /// </summary>
        private AuctionItemInfo curAuctionItemInfo;

        /// <summary>
        /// 0 = bag pets, 1 = my listings; UpdateView copies it into m_ctl_state.
        /// </summary>
        int selectIndex = 0;
        List<AuctionItemInfo> petList;
        List<AuctionItemInfo> sellingList;
        List<AuctionItemInfo> sellingAllList;

        /// <summary>
        /// Countdown fields of rows whose RestTime is positive, collected by ItemRender and
        /// refreshed by OnTimer; UpdateView clears it before re-rendering.
        /// </summary>
        private List<GTextField> listTxtTimes;
        private List<AuctionItemInfo> list1;
        private List<AuctionItemInfo> list2;

        /// <summary>
        /// Passed to LongPressAdd for both price buttons along with the same click handlers.
        /// </summary>
        private float longPressInterval = 0.06f;

        /// <summary>
        /// Asking price; UpdatePetData resets it to the selected item's MinPrice.
        /// </summary>
        private long curPrice = 10;

        private int MaxPrice = 100;
        /// <summary>
        /// Must run before Show or any listener, because every other method dereferences view and
        /// logicWindow assigned here.
        /// </summary>
        public override void Init(GComponent ui, UIWindowBase logic)
        {
            base.Init(ui, logic);
            logicWindow = getWindow<AuctionSellWindow>();
            window = ui.parent as UI_AuctionSellWindow;
            view = ui as UI_comSellPetPanel;

            petDetailCom = new PetDetailCom();
            petDetailCom.Init(view.m_cnt_petDetail.m_cnt_petDetail, logicWindow);

            // Wiring needs view to be set, so it follows the casts above.
            InitPetPanel();
        }

        /// <summary>
        /// Registers every button and list callback once. The +/- buttons carry 1 and -1 as data,
        /// but their handlers use fixed steps and ignore it.
        /// </summary>
        private void InitPetPanel()
        {
            view.m_btn_add.onClick.Add(OnAddClick);
            view.m_btn_add.data = 1;
            view.m_btn_sub.onClick.Add(OnSubClick);
            view.m_btn_sub.data = -1;

            logicWindow.LongPressAdd(view.m_btn_add, false, longPressInterval, 1.0f, OnAddClick);
            logicWindow.LongPressAdd(view.m_btn_sub, false, longPressInterval, 1.0f, OnSubClick);

            view.m_btn_sell.onClick.Add(OnPetSellClick);
            view.m_btn_sellList.onClick.Add(OnPetSellListClick);
            view.m_btn_back.onClick.Add(OnGetBackClick);

            view.m_list_items.itemRenderer = ItemRender;
            // Both bag lists share one click handler, because each row stores its AuctionItemInfo
            // in data.
            view.m_list_items.onClickItem.Add(OnPetClick);
            view.m_list_pets.itemRenderer = PetRender;
            view.m_list_pets.onClickItem.Add(OnPetClick);

            view.m_list_conditions.itemRenderer = ConditionRender;

            // Typing updates curPrice immediately, and leaving the field rewrites it with the
            // normalized value.
            view.m_txt_price.onChanged.Add(OnPriceChanged);

            view.m_txt_price.onFocusOut.Add(OnPriceFoucsOut);

            view.m_list_petsInSellMy.itemRenderer = PetSellingRender;
            view.m_list_petsInSellMy.onClickItem.Add(OnPetSellingClick);
            // The all-listings list only renders and has no click handler, so browsing other
            // sellers never changes the selection.
            view.m_list_petsInSellAll.itemRenderer = PetSellingAllRender;

            view.m_btn_goodsList.onClick.Add(OnGoodsListClick);
            view.m_btn_goodsListMy.onClick.Add(OnGoodsListMyClick);

            view.m_btn_petQuality.onClick.Add(OnPetQualityClick);
        }

        public override void AddListener()
        {
            EventDispatcher.AddEventListener(EventID.PetDataUpdate, UpdateView);
            EventDispatcher.AddEventListener(EventID.Auction_GoodsList, UpdateView);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, UpdateView);
            EventDispatcher.RemoveEventListener(EventID.Auction_GoodsList, UpdateView);
        }

        /// <summary>
        /// A first argument that is an AuctionItemInfo with a Config opens the "my listings" mode
        /// with that listing preselected. Anything else opens the bag mode. UpdateView keeps the
        /// preselected item only if its Id is among the player's stalls and otherwise falls back to
        /// the first stall.
        /// </summary>
        public override void Show(params object[] data)
        {
            // Resets the selling and empty-state controllers, because UpdateView only ever sets
            // m_ctrl_none to 1.
            view.m_ctr_selling.selectedIndex = 0;
            view.m_ctrl_none.selectedIndex = 0;
            if (data.Length > 0)
            {
                if (data[0] is AuctionItemInfo)
                {
                    curAuctionItemInfo = data[0] as AuctionItemInfo;
                    if (curAuctionItemInfo != null && curAuctionItemInfo.Config != null)
                    {
                        selectIndex = 1;
                        UpdateView();
                        return;
                    }
                }
            }

            selectIndex = 0;
            petList = HotSingleton<AuctionModel>.Ins.PetCanSellList;
            list1 = petList.FindAll(x => x.canPetSellInAuction); //靠左区
            list2 = petList.FindAll(x => !x.canPetSellInAuction); //靠右区
            // Opens on the sellable list when it has entries and on the unsellable list otherwise,
            // so UpdateView's default pick lands on a non-empty list when possible.
            view.m_ctrl_petQuality.selectedIndex = list1.Count > 0 ? 0 : 1;
            UpdateView();
        }

        public override void Close()
        {
            
        }

        private void UpdatePetPanel()
        {
            view.m_txt_price.text = "";
            view.m_priceNum.text = "";
        }

        /// <summary>
        /// Renders one listing requirement for the selected pet; rows are created by
        /// UpdatePetInBag, one per ListingText entry. Each case fills the localized template with
        /// its config threshold and reads the matching flag; controller state 1 marks a met
        /// requirement. Indexes beyond 3 show the raw template as unmet. With no selection the row
        /// is left untouched.
        /// </summary>
        private void ConditionRender(int index, GObject obj)
        {
            var item = obj as UI_comPetCondition;
            if (curAuctionItemInfo != null)
            {
                string cond = global::FGUIUtils.GetStringByLangID(ConfigExchangeGlobalTableVO.ListingText[index], true);
                bool match = false;
                switch (index)
                {
                    case 0:
                        // Level bounds are formatted through language string 30037, the same
                        // pattern OnPetSellClick uses for the role-level range.
                        int minLevel = ConfigExchangeGlobalTableVO.PetLevel[0, 0];
                        int maxLevel = ConfigExchangeGlobalTableVO.PetLevel[0, 1];
                        string str = string.Format(global::FGUIUtils.GetStringByLangID(30037, true), minLevel, maxLevel);
                        cond = string.Format(cond, str);
                        match = curAuctionItemInfo.IsPetLevelEnough;
                        break;
                    case 1:
                        cond = string.Format(cond, ConfigExchangeGlobalTableVO.PetTalent[0]);
                        match = curAuctionItemInfo.IsPetGemEnough;
                        break;
                    case 2:
                        // Both quality thresholds are quality ids, turned into localized names
                        // through QualificationName.
                        cond = string.Format(cond, global::FGUIUtils.GetStringByLangID(ConfigAllControlVO.QualificationName[ConfigExchangeGlobalTableVO.PetQualifications[0]], true),
                                global::FGUIUtils.GetStringByLangID(ConfigAllControlVO.QualificationName[ConfigExchangeGlobalTableVO.PetQualifications[1]], true));
                        match = curAuctionItemInfo.IsPetQualityEnough;
                        break;
                    case 3:
                        cond = string.Format(cond, ConfigExchangeGlobalTableVO.PetSkills[0]);
                        match = curAuctionItemInfo.IsPetSkillNumEnough;
                        break;
                }
                item.m_txt_content.text = cond;
                item.m_ctrl_condition.selectedIndex = match ? 1 : 0;
            }
        }

        /// <summary>
        /// Renders a sellable bag pet from m_list_items.data. The icon is built with the pet flag
        /// off, and rows with a positive RestTime register their countdown for OnTimer. UpdateView
        /// creates and clears listTxtTimes before setting numItems, so that list exists when this
        /// runs.
        /// </summary>
        private void ItemRender(int index, GObject obj)
        {
            var list = view.m_list_items.data as List<AuctionItemInfo>;
            var curInfo = list[index];
            var item = obj as UI_CntSellItem;

            bool isPet = false;

            CommonConfigItemData commonConfigItemData = new CommonConfigItemData();
            commonConfigItemData.Creation(0, curInfo.EnemyBaseVO.id, 1, 0, 0,  false, isPet);
            logicWindow.setItemData(item.m_item, commonConfigItemData, null);

            item.data = curInfo;

            item.m_ctrl_type.selectedIndex = 1;

            item.m_time.visible = curInfo.RestTime > 0;
            // Stores the item on the text field so OnTimer can read RestTime directly from the
            // field.
            item.m_time.data = curInfo;
            if (curInfo.RestTime > 0)
            {
                listTxtTimes.Add(item.m_time);
            }
        }

        /// <summary>
        /// Renders an unsellable bag pet from m_list_pets.data; rows with no PetData are left blank
        /// and not clickable through data.
        /// </summary>
        private void PetRender(int index, GObject gObj)
        {
            var list = (view.m_list_pets.data as List<AuctionItemInfo>);
            var item = gObj as UI_PetItem;
            var curInfo = list[index].PetData;
            if (curInfo != null)
            {

                item.GetController("showTypeCon").selectedIndex = 0;
                item.m_petName.text = curInfo.Name;
                item.m_level.SetVar("transmigration", curInfo.Transmigration.ToString()).SetVar("level", curInfo.Level.ToString()).FlushVars();

                item.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
                item.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;

                // The enemy-base config quality value is used directly as the avatar's quality
                // controller index.
                int quality = BrinoVex.HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(curInfo.EnemyBaseId).petQuality;
                item.m_PetAvatar.GetController("qualityCon").selectedIndex = quality;
                item.m_PetAvatar.icon = global::FGUIUtils.GetLoaderUrl("UI_Public", BrinoVex.HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(curInfo.EnemyBaseId).icon_pethead);

                item.touchable = true;
                // OnPetClick reads the selection back from this data field.
                item.data = list[index];
                if (index == 0 && curAuctionItemInfo == null)
                {
                    // Rendering row 0 fires the click handler only while nothing is selected, so
                    // a pet the player picked stays selected when the list is rebuilt.
                    view.m_list_pets.onClickItem.Call(item);
                }
            }
        }

        /// <summary>
        /// Shared by both bag lists; the clicked row's data holds its AuctionItemInfo.
        /// </summary>
        private void OnPetClick(EventContext context)
        {
            var obj = context.data as GComponent;
            var info = obj.data as AuctionItemInfo;

            UpdatePetInBag(info);
        }

        /// <summary>
        /// Selects a bag pet. UpdatePetData runs first so that ConditionRender, triggered by
        /// setting numItems, formats against the new selection. Sellable pets switch
        /// m_ctrl_condition to 0 and skip the conditions rebuild; unsellable ones show 1 with one
        /// row per requirement.
        /// </summary>
        private void UpdatePetInBag(AuctionItemInfo info)
        {
            if (info != null)
            {
                UpdatePetData(info);

                view.m_ctrl_condition.selectedIndex = info.canPetSellInAuction ? 0 : 1;
                if (!info.canPetSellInAuction)
                {
                    view.m_list_conditions.numItems = ConfigExchangeGlobalTableVO.ListingText.Length;
                }
            }
        }

        /// <summary>
        /// Makes info the selection and resets the price to its MinPrice. The detail panel and
        /// petData change only when info has pet data, so otherwise they keep showing the previous
        /// pet.
        /// </summary>
        private void UpdatePetData(AuctionItemInfo info)
        {
            curAuctionItemInfo = info;
            var pet = curAuctionItemInfo.PetData;
            if (pet != null)
            {
                petData = pet;
                petDetailCom?.Update(pet);
            }

            curPrice = curAuctionItemInfo.MinPrice;
            UpdateText();
        }

        /// <summary>
        /// Renders the player's own listing from sellingList, which UpdateView fills before setting
        /// numItems.
        /// </summary>
        private void PetSellingRender(int index, GObject gObj)
        {
            var item = gObj as UI_SellingItem;
            SetUISellingItem(item, sellingList[index]);
            item.data = sellingList[index];
        }

        /// <summary>
        /// Selecting one of my listings resets curPrice to that listing's MinPrice, like a bag
        /// selection does.
        /// </summary>
        private void OnPetSellingClick(EventContext context)
        {
            var obj = context.data as GComponent;
            var info = obj.data as AuctionItemInfo;
            UpdatePetData(info);
        }

        /// <summary>
        /// Renders another seller's listing from sellingAllList, filled by OnPetSellListClick.
        /// </summary>
        private void PetSellingAllRender(int index, GObject gObj)
        {
            var item = gObj as UI_SellingItem;
            SetUISellingItem(item, sellingAllList[index]);
            item.data = sellingAllList[index];
        }

        /// <summary>
        /// Shared row layout for both listing lists: pet name, coin icon from CoinType, price, and
        /// an icon built with the flag set that ItemRender leaves off.
        /// </summary>
        private void SetUISellingItem(UI_SellingItem item, AuctionItemInfo info)
        {
            item.m_txt_name.text = info.PetData.Name;
            item.m_coin.url = global::FGUIUtils.GetCoinUrl(info.CoinType);
            item.m_price.text = info.Price.ToString();



            CommonConfigItemData commonConfigItemData = new CommonConfigItemData();
            commonConfigItemData.Creation(0, info.EnemyBaseVO.id, 1, 0, 0, true, false);
            logicWindow.setItemData(item.m_item, commonConfigItemData, null);
        }

        /// <summary>
        /// Asks the auction proxy to take the selected listing off the shelf by its Id; with no
        /// selection nothing is sent.
        /// </summary>
        private void OnGetBackClick(EventContext context)
        {
            if (curAuctionItemInfo != null)
            {
                HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOffshelf(curAuctionItemInfo.Id);
            }
        }

        /// <summary>
        /// Switches to the market view for the selected item's ConfigId; a null or empty result, or
        /// no selection, shows zero rows.
        /// </summary>
        private void OnPetSellListClick(EventContext context)
        {
            if (curAuctionItemInfo != null)
            {
                view.m_ctr_selling.selectedIndex = 1;
                sellingAllList = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfos(curAuctionItemInfo.ConfigId);
                if (sellingAllList != null && sellingAllList.Count > 0)
                {
                    view.m_list_petsInSellAll.data = sellingAllList;
                    view.m_list_petsInSellAll.numItems = sellingAllList.Count;
                }
                else
                {
                    view.m_list_petsInSellAll.numItems = 0;
                }
            }
            else
            {
                view.m_list_petsInSellAll.numItems = 0;
            }
        }

        /// <summary>
        /// Returns to bag mode keeping the selection, so UpdateView keeps it if that pet is still
        /// in the shown list.
        /// </summary>
        private void OnGoodsListClick(EventContext context)
        {
            view.m_ctr_selling.selectedIndex = 0;
            view.m_ctl_state.selectedIndex = 0;
            selectIndex = 0;
            UpdateView();
        }

        /// <summary>
        /// Clearing the selection makes UpdateView start my-listings mode on the first stall.
        /// </summary>
        private void OnGoodsListMyClick(EventContext context)
        {
            view.m_ctr_selling.selectedIndex = 0;
            view.m_ctl_state.selectedIndex = 1;
            selectIndex = 1;
            curAuctionItemInfo = null;
            UpdateView();
        }

        /// <summary>
        /// Toggles between the sellable (0) and unsellable (1) lists; UpdateView then picks that
        /// list's first entry unless the current pet is in it.
        /// </summary>
        private void OnPetQualityClick(EventContext context)
        {
            view.m_ctrl_petQuality.selectedIndex = view.m_ctrl_petQuality.selectedIndex != 0 ? 0 : 1;

            UpdateView();
        }

        /// <summary>
        /// Checks run in order and each failure stops with a tip: a selection exists, the role
        /// level allows auction selling, the pet is not locked, and the price lies within
        /// MinPrice..MaxPrice. Prices that require review first show a confirmation with the review
        /// time; confirming it calls sell.
        /// </summary>
        private void OnPetSellClick(EventContext context)
        {
            if (curAuctionItemInfo == null)
            {
                return;
            }

            if (!HotSingleton<AuctionModel>.Ins.IsCanSellInAuction())
            {
                // Formats the required role-level range from ExchangeRoleLevelRequirements into
                // the tip text.
                string str = string.Format(global::FGUIUtils.GetStringByLangID(30037, true), ConfigExchangeGlobalTableVO.ExchangeRoleLevelRequirements[0, 0], ConfigExchangeGlobalTableVO.ExchangeRoleLevelRequirements[0, 1]);
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(110643, str);
                return;
            }

            if (curAuctionItemInfo.PetData.RestTime > 0)
            {
                //锁仓中
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(110685);
                return;
            }

            if (curAuctionItemInfo != null)
            {
                if (curPrice < curAuctionItemInfo.MinPrice)
                {
                    // Out-of-range prices only show a notice with an empty callback; nothing is
                    // sent.
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180033, () => { }, null, curAuctionItemInfo.Name, curAuctionItemInfo.MinPrice);
                }
                else if (curPrice > curAuctionItemInfo.MaxPrice)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180034, () => { }, null, curAuctionItemInfo.Name, curAuctionItemInfo.MaxPrice);
                }
                else
                {
                    if (curAuctionItemInfo.IsReview((int)curPrice))
                    {
                        // ReviewNeetTime is divided by 60 and followed by a localized unit string.
                        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180010, sell, null, (curAuctionItemInfo.ReviewNeetTime / 60).ToString() + global::FGUIUtils.FormatStringByLangID(73115));
                    }
                    else
                    {
                        sell();
                    }
                }
            }
        }

        /// <summary>
        /// Computes the costs shown before listing and opens the final confirmation. Deposit and
        /// stall fee scale with the price divided by 100, are truncated to int and are capped by
        /// their Max tables. For example, price 250 with rate 40 gives 2.5 * 40 = 100 before the
        /// cap, and price 15 with rate 10 gives 1.5, truncated to 1.
        /// </summary>
        private void sell()
        {
            //相除
            float x = curPrice / 100.0f;
            //抵押金   Deposit;//抵押金                
            var itemVoDeposit = HotSingleton<ConfigItemMgr>.Ins.getVO(ConfigExchangeGlobalTableVO.Deposit[0, 0]);
            int itemNumDeposit = (int)(x * ConfigExchangeGlobalTableVO.Deposit[0, 1]);
            // Capped with >, while the stall fee below uses >=; both end at the configured
            // maximum.
            itemNumDeposit = itemNumDeposit > ConfigExchangeGlobalTableVO.DepositMax[0, 1] ? ConfigExchangeGlobalTableVO.DepositMax[0, 1] : itemNumDeposit;

            //优先税   Premium;//优先税
            var itemVoPremium = HotSingleton<ConfigItemMgr>.Ins.getVO(ConfigExchangeGlobalTableVO.Premium[0, 0]);
            // A fixed value from config, shown with a percent sign and not scaled by price.
            int itemNumPremium = ConfigExchangeGlobalTableVO.Premium[0, 1];

            var itemVoStallFee = HotSingleton<ConfigItemMgr>.Ins.getVO(ConfigExchangeGlobalTableVO.StallFee[0, 0]);
            int itemNumStallFee = (int)((curPrice / 100.0f) * ConfigExchangeGlobalTableVO.StallFee[0, 1]);
            itemNumStallFee = itemNumStallFee >= ConfigExchangeGlobalTableVO.StallFeeMax[0, 1] ? ConfigExchangeGlobalTableVO.StallFeeMax[0, 1] : itemNumStallFee;

            int day = 0;
            int quality = 0;
            // Each row of PetPurchasePeriod is [meltQuality, minutes]; the first row matching the
            // pet's MeltQuality wins, and no match leaves 0.
            for (int i = 0; i < ConfigExchangeGlobalTableVO.PetPurchasePeriod.GetLength(0); i++)
            {
                if (ConfigExchangeGlobalTableVO.PetPurchasePeriod[i, 0] == curAuctionItemInfo.PetData.MeltQuality)
                {
                    quality = ConfigExchangeGlobalTableVO.PetPurchasePeriod[i, 1];
                    break;
                }
            }

            // Converts minutes to whole days, so 4320 gives 3 and 2000 gives 1.
            day = quality / 1440;

            // The goods payload holds one entry: the pet Id with count 1.
            List<ProtoVO.KeyValueMap> goods = new List<ProtoVO.KeyValueMap>();
            ProtoVO.KeyValueMap item = new ProtoVO.KeyValueMap();
            item.AttrKey = petData.Id;
            item.AttrValue = 1;

            goods.Add(item);
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180004, () =>
            {
                // The lambda reads curPrice and curAuctionItemInfo when the player confirms, not
                // when the window opens, so a change made in between is what gets sent. The price
                // is narrowed to int.
                HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOnshelf(2, (int)curPrice, goods, curAuctionItemInfo.Id);
            }, null,
            itemVoStallFee.icon, itemNumStallFee, itemVoDeposit.icon, itemNumDeposit, day.ToString() + global::FGUIUtils.FormatStringByLangID(73114), itemNumPremium.ToString() + "%");
        }

        /// <summary>
        /// Steps the price up by one and clamps it; with Min 10 and Max 100, 100 becomes 101 and is
        /// clamped back to 100. Without a selection there are no bounds, so nothing changes.
        /// </summary>
        private void OnAddClick(EventContext context)
        {
            var sender = context.sender as GObject;
            var value = 1;
            if (curAuctionItemInfo == null)
            {
                return;
            }
            curPrice += value;
            curPrice = clamp(curPrice, curAuctionItemInfo.MinPrice, curAuctionItemInfo.MaxPrice);
            UpdateText();
        }

        /// <summary>
        /// Mirror of OnAddClick with a step of -1; at MinPrice the result is clamped back to
        /// MinPrice.
        /// </summary>
        private void OnSubClick(EventContext context)
        {
            var sender = context.sender as GObject;
            var value = -1;
            if (curAuctionItemInfo == null)
            {
                return;
            }
            curPrice += value;
            curPrice = clamp(curPrice, curAuctionItemInfo.MinPrice, curAuctionItemInfo.MaxPrice);
            UpdateText();
        }

        /// <summary>
        /// The bounds are tested against the curPrice field, and both callers pass that field as
        /// value, so the result is value limited to [min, max].
        /// </summary>
        long clamp(long value, long min, long max)
        {
            if (curPrice < min)
            {
                return min;
            }
            if (curPrice > max)
            {
                return max;
            }

            return value;
        }

        /// <summary>
        /// Typed text is not clamped here; OnPetSellClick rejects out-of-range prices instead. A
        /// failed parse sets curPrice to 0, so non-numeric input is rewritten as "0". Empty text
        /// keeps the previous price.
        /// </summary>
        private void OnPriceChanged(EventContext context)
        {
            var str = view.m_txt_price.text;
            if (!string.IsNullOrEmpty(str))
            {
                long.TryParse(str, out curPrice);
            }
            UpdateText();
        }

        /// <summary>
        /// Rewrites the field with curPrice, normalizing any partial input.
        /// </summary>
        private void OnPriceFoucsOut(EventContext context)
        {
            UpdateText();
        }

        /// <summary>
        /// The price field always mirrors curPrice; the summary price and coin icon change only
        /// while something is selected.
        /// </summary>
        private void UpdateText()
        {
            view.m_txt_price.text = curPrice.ToString();

            if (curAuctionItemInfo != null)
            {
                view.m_priceNum.text = curPrice.ToString();
                view.m_coinIcon.url = global::FGUIUtils.GetCoinUrl(curAuctionItemInfo.CoinType);
            }
        }

        /// <summary>
        /// Rebuilds the active mode. In bag mode both lists are refilled, and the selection is kept
        /// if its pet Id is in the list chosen by m_ctrl_petQuality; otherwise the first entry is
        /// selected. In listings mode only pet stalls with a Config are shown, and the selection is
        /// kept by listing Id or falls back to the first. Empty data clears the selection.
        /// </summary>
        private void UpdateView()
        {
            view.m_ctl_state.selectedIndex = selectIndex;
            
            if (selectIndex == 0)
            {
                petList = HotSingleton<AuctionModel>.Ins.PetCanSellList;
                if (petList != null && petList.Count > 0)
                {
                    if(listTxtTimes == null)
                    {
                        listTxtTimes = new List<GTextField>();
                    }
                    listTxtTimes.Clear();


                    list1 = petList.FindAll(x => x.canPetSellInAuction); //靠左区
                    list2 = petList.FindAll(x => !x.canPetSellInAuction); //靠右区
                    view.m_ctl_state.selectedIndex = selectIndex;
                    view.m_list_items.data = list1;
                    view.m_list_items.numItems = list1.Count;
                    view.m_list_pets.data = list2;
                    view.m_list_pets.numItems = list2.Count;

                    // Only the list currently shown by the quality controller decides whether the
                    // selection survives.
                    var list = view.m_ctrl_petQuality.selectedIndex == 0 ? list1 : list2;
                    bool select = false;
                    for(int i = 0; i < list.Count; i++)
                    {
                        if(list[i].PetData.Id == curAuctionItemInfo?.PetData.Id)
                        {
                            select = true;
                            break;
                        }
                    }
                    if(!select && list.Count > 0)
                    {
                        curAuctionItemInfo = list[0];
                        view.m_list_pets.selectedIndex = 0;
                        view.m_list_items.selectedIndex = 0;
                        // Runs the full bag selection so the conditions panel and price follow the
                        // new default.
                        UpdatePetInBag(curAuctionItemInfo);
                    }
                }
                else
                {
                    view.m_ctl_state.selectedIndex = 0;
                    view.m_list_pets.numItems = 0;
                    view.m_list_items.numItems = 0;
                    curAuctionItemInfo = null;
                }
            }
            else
            {
                if (HotSingleton<AuctionModel>.Ins.StallInfoList != null && HotSingleton<AuctionModel>.Ins.StallInfoList.Count > 0)
                {
                    // Nulls and entries without Config are dropped, so the list indexes below line
                    // up with the rendered rows.
                    sellingList = HotSingleton<AuctionModel>.Ins.StallInfoList.FindAll(x => x != null && x.Config != null && x.Type == TradeHouseItemType.Pet);
                    if (sellingList != null && sellingList.Count > 0)
                    {
                        view.m_ctl_state.selectedIndex = selectIndex;
                        view.m_list_petsInSellMy.data = sellingList;
                        view.m_list_petsInSellMy.numItems = sellingList.Count;

                        bool select = false;
                        for(int i = 0; i < sellingList.Count; i++)
                        {
                            var info = sellingList[i];
                            if(curAuctionItemInfo != null && info.Id == curAuctionItemInfo.Id)
                            {
                                select = true;
                                view.m_list_petsInSellMy.selectedIndex = i;
                                // Re-selecting the kept listing also resets curPrice to its
                                // MinPrice.
                                UpdatePetData(info);
                                break;
                            }
                        }
                        if (!select)
                        {
                            curAuctionItemInfo = sellingList[0];
                            view.m_list_petsInSellMy.selectedIndex = 0;
                            UpdatePetData(curAuctionItemInfo);
                        }
                    }
                    else
                    {
                        view.m_list_petsInSellMy.numItems = 0;
                        curAuctionItemInfo = null;
                    }
                }
                else
                {
                    // An empty list rather than null lets the check below show the empty state.
                    sellingList = new List<AuctionItemInfo>();
                    view.m_list_petsInSellMy.numItems = 0;
                    curAuctionItemInfo = null;
                }
            }

            UpdateText();
            if(sellingList != null)
            {
                // Shows the "none" state for an empty listings mode; only Show sets it back to 0.
                if (selectIndex == 1 && sellingList.Count == 0)
                {
                    view.m_ctrl_none.selectedIndex = 1;
                    return;
                }
            }
            
           
        }

        /// <summary>
        /// Refreshes every registered countdown; a field is hidden once its item's RestTime is no
        /// longer positive, but it stays registered until the next UpdateView clears the list.
        /// </summary>
        public void OnTimer(Zero.FixedTimer fixedTimer)
        {
            if (listTxtTimes == null)
                return;
            for(int i = 0; i < listTxtTimes.Count; i++)
            {
                var txt = listTxtTimes[i];
                if (txt != null)
                {
                    var info = txt.data as AuctionItemInfo;
                    var time = info.RestTime;
                    txt.visible = time > 0;
                    txt.SetVar("time", HotSingleton<AuctionModel>.Ins.GetTimeString(time)).FlushVars();
                }
            }
        }
    }
}
