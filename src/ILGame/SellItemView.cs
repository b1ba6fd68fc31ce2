/*
 * Drives an auction sell panel with two modes picked by selectIndex: 0 lists the player's sellable
 * items and 1 lists their current stall entries. UpdateView pulls the list for the active mode
 * from AuctionModel, picks a row and passes it to UpdateGoodsInfo, which resets the quantity and
 * price bounds through InitData and refreshes the detail panel and the text fields. The buttons
 * and input fields change curNum and curPrice. OnSellClick checks the price against the goods'
 * limits, and sell() then works out fees and sends the on-shelf request after a confirm dialog.
 * Bag and goods-list events re-run UpdateView, and OnTimer refreshes the countdown labels
 * collected while rows are rendered.
 */
using FairyGUI;
using UnityEngine;
using System;
using Zero;
using BrinoVex;
using ProtoVO;
using UI_Auction;
using System.Collections.Generic;

namespace ILGame
{
	public class SellItemView : UIViewBase
	{
		/// <summary>
		/// The parent component of the panel, cast to the window type; it is set in Init and not
		/// read in the rest of this class.
		/// </summary>
		private UI_AuctionSellWindow window;
		private UI_comSellItemPanel view;
		private AuctionSellWindow logicWindow;
		/// <summary>
		/// Not assigned anywhere in this class; the renderers declare locals with the same name.
		/// </summary>
		private Item itemData;
		/// <summary>
		/// The selected entry; every price, quantity, sell and off-shelf action works on it, and
		/// most handlers do nothing while it is null.
		/// </summary>
		private AuctionItemInfo goodsInfo;
		private ItemDetailCom itemDetailCom;
		/// <summary>
		/// 0 shows the sellable-item list and 1 shows the player's stall list; UpdateView copies it
		/// into m_ctrl_state.
		/// </summary>
		private int selectIndex = 0;
		private List<AuctionItemInfo> itemList;
		private List<AuctionItemInfo> sellingList;
        private List<AuctionItemInfo> sellingAllList;
        private int minNum = 1;
		private int maxNum = 1;
		private int curNum = 1;
		/// <summary>
		/// A per-unit price; UpdateText shows curPrice * curNum as the total, so 120 with a
		/// quantity of 3 shows 360.
		/// </summary>
		private long curPrice = 1;
		private int MinPrice = 1;
		private int MaxPrice = 1;
		/// <summary>
		/// Countdown labels of rows whose RestTime was positive when rendered; UpdateView clears it
		/// and OnTimer walks it.
		/// </summary>
		private List<GTextField> listTxtTimes;
		float longPressInterval = 0.06f;
		public override void Init(GComponent ui, UIWindowBase logic)
		{
			base.Init(ui, logic);
            logicWindow = getWindow<AuctionSellWindow>();
            window = ui.parent as UI_AuctionSellWindow;
			view = ui as UI_comSellItemPanel;
     
			// Runs last because it uses both view and logicWindow, which must be assigned first.
			InitItemPanel();
		}

		public override void AddListener()
		{
			// Both events rebuild the list for the current mode and reselect goodsInfo if it is
			// still present.
			EventDispatcher.AddEventListener(EventID.BagList_Update, UpdateView);
			EventDispatcher.AddEventListener(EventID.Auction_GoodsList, UpdateView);
		}

		public override void RemoveListener()
		{
			EventDispatcher.RemoveEventListener(EventID.BagList_Update, UpdateView);
			EventDispatcher.RemoveEventListener(EventID.Auction_GoodsList, UpdateView);
		}

		/// <summary>
		/// This resets the bounds for a newly selected entry. maxNum is the owned count for an item
		/// and 1 for a pet. curNum is reset to minNum here.
		/// </summary>
		private void InitData(AuctionItemInfo info)
		{
			if (info!=null)
			{
				minNum = 1;
				if (info.ItemData != null)
				{
					maxNum = info.ItemData.Count;
				}
				else
				{
					maxNum = 1;
				}
				curNum = minNum;
				curPrice = MinPrice = info.MinPrice;
				MaxPrice = info.MaxPrice;			
            }
		}

		public override void Show(params object[] data)
		{
			view.m_ctrl_none.selectedIndex = 0;
			// Being passed an AuctionItemInfo opens the stall mode with that entry selected; any
			// other call opens the sellable-item mode.
			if (data.Length>0 && data[0] is AuctionItemInfo)
			{
				goodsInfo = data[0] as AuctionItemInfo;
				selectIndex = 1;
				UpdateView();
				// UpdateView sets numItems to 0 on every empty path, so a positive count here
				// means sellingList was just filled and indexing it is in range.
				if (view.m_list_items_selling.numItems>0)
				{
					// Updating the goods info directly fills in the detail panel for the matching
					// row, or the first row when it is absent. Setting selectedIndex alone would not do that.
					int idx = Math.Max(0, sellingList.IndexOf(goodsInfo));
					UpdateGoodsInfo(sellingList[idx]);
					view.m_list_items_selling.selectedIndex = idx;
                }
				return;
            }
			selectIndex = 0;
			UpdateView();
			// Simulates a click on the first child so OnItemClick loads its entry, even if
			// UpdateView had matched an earlier goodsInfo on another row.
			if (view.m_list_items.numItems > 0)
			{
				view.m_list_items.onClickItem.Call(view.m_list_items.GetChildAt(0));
				view.m_list_items.selectedIndex = 0;
			}

		}

		public override void Close()
		{

		}

		void InitItemPanel()
		{
			itemDetailCom = new ItemDetailCom();
            itemDetailCom.Init(view.m_itemDetail, logicWindow);

            // Each step button gets both a click handler and a long-press registration with the
            // same handler, so holding it repeats the step at longPressInterval.
            view.m_btn_add.onClick.Add(OnAddClick);
			view.m_btn_add.data = 1;
			view.m_btn_sub.onClick.Add(OnSubClick);
			view.m_btn_sub.data = -1;	
			view.m_btn_add_num.onClick.Add(OnAddNumClick);
			view.m_btn_add_num.data = 1;
			view.m_btn_sub_num.onClick.Add(OnSubNumClick);
			view.m_btn_sub_num.data = -1;
            logicWindow.LongPressAdd(view.m_btn_add, false, longPressInterval, 1, OnAddClick);
            logicWindow.LongPressAdd(view.m_btn_sub, false, longPressInterval, 1, OnSubClick);
			logicWindow.LongPressAdd(view.m_btn_add_num, false, longPressInterval, 1, OnAddNumClick);
			logicWindow.LongPressAdd(view.m_btn_sub_num, false, longPressInterval, 1, OnSubNumClick);

            view.m_btn_sell.onClick.Add(OnSellClick);
            view.m_btn_sellList.onClick.Add(OnSellListClick);

            view.m_list_items.itemRenderer = ItemRender;
			view.m_list_items.onClickItem.Add(OnItemClick);

			view.m_list_items_selling.itemRenderer = ItemSellingRender;
			view.m_list_items_selling.onClickItem.Add(OnItemSellingClick);

			// This list has no click handler; its rows are shown only.
			view.m_list_items_sellingAll.itemRenderer = ItemSellingAllRender;

            // onChanged only parses the typed text, and onFocusOut then redraws the fields; the
            // quantity is clamped on focus out but the price is not, and sell-time checks enforce
            // the price range instead.
            view.m_txt_num.onChanged.Add(OnNumChanged);
			view.m_txt_price.onChanged.Add(OnPriceChanged);

            view.m_txt_num.onFocusOut.Add(OnNumFocusOut);
			view.m_txt_price.onFocusOut.Add(OnPriceFocusOut);

			view.m_btn_goodsList.onClick.Add(OnGoodsListClick);
			view.m_btn_goodsListMy.onClick.Add(OnGoodsListMyClick);

			view.m_btn_back.onClick.Add(OnBackClick);
        }

		void OnItemSellingClick(EventContext context)
		{
			// The renderers store each row's AuctionItemInfo in the row's data, which is how it is
			// read back here.
			var data = (context.data as GComponent).data as AuctionItemInfo;
            UpdateGoodsInfo(data);
        }

		void UpdateGoodsInfo(AuctionItemInfo info)
		{
			// A null row is ignored, so the previous selection and bounds stay as they were.
			if (info != null)
			{
				InitData(info);
				itemDetailCom.Update(info.ItemData);
				goodsInfo = info;
				UpdateText();
			}
		}

		void OnItemClick(EventContext context)
		{
			var data = (context.data as GComponent).data as AuctionItemInfo;
			UpdateGoodsInfo(data);		
        }

		void OnBackClick(EventContext context)
		{
			if (goodsInfo != null)
			{
				// Asks the server to take the selected stall entry off the shelf by its Id;
				// nothing changes locally until a refresh event arrives.
				HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOffshelf(goodsInfo.Id);
            }
		}
		void ItemSellingRender(int index, GObject obj)
		{
			// The list's data holds the List assigned in UpdateView, which must be set before
			// numItems triggers rendering.
			var data1 = ((GObject)view.m_list_items_selling).data as List<AuctionItemInfo>;
			AuctionItemInfo itemData = data1[index];
			UI_SellingItem item = obj as UI_SellingItem;
			SetUISellingItem(item, itemData);
			item.data = itemData;
		}

        void ItemSellingAllRender(int index, GObject obj)
        {
            var data1 = ((GObject)view.m_list_items_sellingAll).data as List<AuctionItemInfo>;
            AuctionItemInfo itemData = data1[index];
            UI_SellingItem item = obj as UI_SellingItem;
            SetUISellingItem(item, itemData);
			item.data = itemData;
        }

		void SetUISellingItem(UI_SellingItem item, AuctionItemInfo info)
		{
            item.m_txt_name.text = FGUIUtils.GetItemName(info.ItemData.ConfigId);
            item.m_coin.url = FGUIUtils.GetCoinUrl(info.CoinType);
            item.m_price.text = info.Price.ToString();
            CommonConfigItemData item_configData = new CommonConfigItemData();
            // Shows info.Num as the stack count, while the sellable-item rows use ItemData.Count.
            item_configData.Creation(info.ItemData.ConfigId, 0, info.Num, 0, 0);
            logicWindow.setItemData(item.m_item, item_configData);
        }

        void ItemRender(int index, GObject obj)
		{
			var data1 = ((GObject)view.m_list_items).data as List<AuctionItemInfo>;
            AuctionItemInfo itemData = data1[index];
            
			UI_CntSellItem item = obj as UI_CntSellItem;
			CommonConfigItemData configData = new CommonConfigItemData();
			configData.Creation(itemData.ItemData.ConfigId, 0, itemData.ItemData.Count, 0, 0);
			logicWindow.setItemData(item.m_item, configData);
			FGUIUtils.TryShowEquipMagicIcon(item.m_item, itemData.ItemData);

            item.data = itemData;
			// The time label's data keeps the entry so OnTimer can re-read RestTime each tick.
			item.m_time.visible = itemData.RestTime > 0;
			item.m_time.data = itemData;
			if (itemData.RestTime > 0)
			{
				// Only rows with time left are tracked; an entry rendered at 0 never gets a live
				// countdown.
				listTxtTimes.Add(item.m_time);
			}
		}

		void OnSellListClick(EventContext context)
		{ 
			view.m_ctrl_selling.selectedIndex = 1;
			if (goodsInfo != null)
			{
				// Fills the second list with every auction entry sharing the selected goods'
				// ConfigId; without a selection or matches, the list is emptied.
				sellingAllList = HotSingleton<AuctionModel>.Ins.GetAuctionItemInfos(goodsInfo.ConfigId);
                if (sellingAllList != null && sellingAllList.Count > 0)
				{
					((GObject)view.m_list_items_sellingAll).data = sellingAllList;
					view.m_list_items_sellingAll.numItems = sellingAllList.Count;
				}
				else
				{
					view.m_list_items_sellingAll.numItems = 0;
				}
			}
			else
			{
				view.m_list_items_sellingAll.numItems = 0;
			}
		}

		void OnSellClick(EventContext context)
		{
			// The role-level requirement comes first; if it fails, nothing else is checked.
			if (!HotSingleton<AuctionModel>.Ins.IsCanSellInAuction())
			{
				string str = string.Format(FGUIUtils.GetStringByLangID(30037), ConfigExchangeGlobalTableVO.ExchangeRoleLevelRequirements[0, 0], ConfigExchangeGlobalTableVO.ExchangeRoleLevelRequirements[0,1]);
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(110643, str);
				return;
			}
			if (goodsInfo != null)
			{
				// The checks run in order: below MinPrice, above MaxPrice, then the review
				// threshold; the first two dialogs do nothing on confirm, while the review dialog
				// calls sell() on confirm.
				if (curPrice < goodsInfo.MinPrice)
				{
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180033, ()=>{ return; }, null, goodsInfo.Name, goodsInfo.MinPrice);
                    return;
				}
				if (curPrice > goodsInfo.MaxPrice)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180034, ()=>{ return; }, null, goodsInfo.Name, goodsInfo.MaxPrice);
                    return;
				}
				if (goodsInfo.IsReview((int)curPrice))
				{
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180010, ()=> { sell(); }, null, (goodsInfo.ReviewNeetTime/60).ToString() + FGUIUtils.FormatStringByLangID(73115));
                    return;
				}
				sell();
			}
		}

		void sell()
		{
			if (goodsInfo != null)
			{
				// 3 is the default type for anything that is not equipment; equipment uses 1.
				int type = 3;
				if (goodsInfo.ItemData.isEquipItem())
				{
					type = 1;
				}

				// The price is scaled per 100, so 2500 gives 25.0; with Deposit[0, 1] = 2 that
				// gives 50, capped at DepositMax[0, 1].
				float value = curPrice / (float)100;
				ConfigItemVO vo1 = HotSingleton<ConfigItemMgr>.Ins.getVO(ConfigExchangeGlobalTableVO.Deposit[0, 0]);
				int num1 = (int)(value * ConfigExchangeGlobalTableVO.Deposit[0, 1]);//保证金
				num1 = num1 > ConfigExchangeGlobalTableVO.DepositMax[0, 1] ? ConfigExchangeGlobalTableVO.DepositMax[0, 1] : num1;

				ConfigItemVO vo2 = HotSingleton<ConfigItemMgr>.Ins.getVO(ConfigExchangeGlobalTableVO.Premium[0,0]);
				int num2 = ConfigExchangeGlobalTableVO.Premium[0, 1];//保险

				ConfigItemVO vo3 = HotSingleton<ConfigItemMgr>.Ins.getVO(ConfigExchangeGlobalTableVO.StallFee[0,0]);
				// The same per-100 scaling, capped at StallFeeMax[0, 1]; the cast truncates, so
				// 150 with a rate of 3 gives 4.
				int num3 = (int)(curPrice / 100f * ConfigExchangeGlobalTableVO.StallFee[0, 1]);
				num3 = num3 >= ConfigExchangeGlobalTableVO.StallFeeMax[0, 1] ? ConfigExchangeGlobalTableVO.StallFeeMax[0,1] : num3;


				int day = 0;
				int period = 0;
				bool isIcon = false;

				if (type == 1)
				{
					// Equipment takes its period from the row whose first column matches
					// Character; other items use ItemQuality against PurchasePeriod, and with no
					// match period stays 0.
					for (int i = 0; i < ConfigExchangeGlobalTableVO.EquipPurchasePeriod.GetLength(0); i++)
					{
						int character = ConfigExchangeGlobalTableVO.EquipPurchasePeriod[i, 0];
						EquipItem equipItem = goodsInfo.ItemData as EquipItem;
						if (character == equipItem.Character)
						{
							period = ConfigExchangeGlobalTableVO.EquipPurchasePeriod[i, 1];
							break;
						}
					}
					isIcon = true;
				}
				else
				{
					for (int i = 0; i < ConfigExchangeGlobalTableVO.PurchasePeriod.GetLength(0); i++)
					{
						if (ConfigExchangeGlobalTableVO.PurchasePeriod[i,0] == goodsInfo.ItemData.ItemQuality)
						{
							period = ConfigExchangeGlobalTableVO.PurchasePeriod[i,1];
							break;
						}
					}
					// Equipment always takes the confirm dialog that also shows the Deposit; other
					// items take it only when their config has publicity == 1.
					isIcon = goodsInfo.ItemVO.publicity == 1;
				}
				// Integer division by 1440, so 4320 gives 3 and anything below 1440 gives 0.
				day = period / 1440;
				List<KeyValueMap> goods = new List<KeyValueMap>();
				KeyValueMap value1 = new KeyValueMap();
				// The request carries a single entry mapping the bag item Id to the chosen
				// quantity.
				value1.AttrKey = goodsInfo.ItemData.Id;
				value1.AttrValue = curNum;
				goods.Add(value1);
                if (isIcon)
				{
					EquipItem item = goodsInfo.ItemData as EquipItem;

					// Equipment with any jewels is refused with a tip before the confirm dialog
					// opens.
					if (item != null && item.Jewels.Count > 0)
					{
                        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(110669);
                        return;
					}
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180004, () =>
				    {
					    if (type == 1)
					    {
						HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOnshelf(type, (int)curPrice, goods, goodsInfo.Id);
					    }
					    else
					    {
						    HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOnshelf(type, (int)curPrice, goods, goodsInfo.Id);
					    }
				    }, null, vo3.icon, num3, vo1.icon,num1,day.ToString()+ FGUIUtils.FormatStringByLangID(73114) ,num2.ToString() + "%");
                }
				else
				{
					// This dialog omits the Deposit icon and amount and passes only the stall fee,
					// the days and the Premium percentage.
					HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180002,  ()=> { HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOnshelf(type, (int)curPrice, goods, goodsInfo.Id); },null,vo3.icon,num3, day.ToString() + FGUIUtils.FormatStringByLangID(73114),num2.ToString()+"%");
                    return;
				}
			}
		}

		void OnAddNumClick(EventContext context)
		{
			 
			int sign = 1;

			curNum += sign;
			
			// Held within 1..owned count, so with 3 owned, pressing add at 3 stays at 3.
			curNum = Mathf.Clamp(curNum, minNum, maxNum);
			
			UpdateText();
		}

		void OnSubNumClick(EventContext context)
		{
			 
			int sign = -1;
			curNum += sign;

			curNum = Mathf.Clamp(curNum, minNum, maxNum);
			
			UpdateText();
		}

		void OnAddClick(EventContext context)
		{	 
			int sign =  1;

			curPrice += sign;

			// Held within the MinPrice..MaxPrice range that InitData copied from the entry.
			curPrice = clamp(curPrice, MinPrice, MaxPrice);

			UpdateText();
		}

		void OnSubClick(EventContext context)
		{
			int sign = -1;
			curPrice += sign ;
			curPrice = clamp(curPrice, MinPrice, MaxPrice);
			UpdateText();
		}

		long clamp(long value, long min, long max)
		{
			if (curPrice < min)
			{
				return min;
			}
			else if (curPrice > max)
			{
				return max;
			}
			return value;
		}

		void OnPriceChanged(EventContext context)
		{
			string text = view.m_txt_price.text;
			if (!string.IsNullOrEmpty(text))
			{
				// Empty text leaves curPrice unchanged, but text that fails to parse sets it to 0
				// through TryParse's out value.
				long.TryParse(text, out curPrice);
			}
		}

		void OnNumChanged(EventContext context)
		{
			string text = view.m_txt_num.text;
			if (!string.IsNullOrEmpty(text))
			{
				int.TryParse(text, out curNum);
			}
		}

		void OnPriceFocusOut(EventContext context)
		{
			UpdateText();
		}

		void OnNumFocusOut(EventContext context)
		{
			// A typed quantity of 9 with 5 owned becomes 5 here.
			curNum = Mathf.Clamp(curNum, minNum, maxNum);
			UpdateText();
		}

		void UpdateText()
		{
			if (goodsInfo != null)
			{
                view.m_coinLower.url = view.m_coin.url = FGUIUtils.GetCoinUrl(goodsInfo.CoinType);
                // Shows the total for the chosen quantity, while m_priceLower shows the entry's
                // per-unit minimum.
                view.m_price.text = (curPrice * curNum).ToString();
                view.m_txt_num.text = curNum.ToString();
				view.m_txt_price.text = curPrice.ToString();
				view.m_priceLower.text = MinPrice.ToString();
			}
		}

		void UpdateView()
		{
			view.m_ctrl_state.selectedIndex = selectIndex;
            if (selectIndex == 0)
            {
                itemList = HotSingleton<AuctionModel>.Ins.ItemCanSellList;
                if (itemList != null && itemList.Count > 0)
                {
					if (listTxtTimes==null)
					{
						listTxtTimes = new List<GTextField>();
					}
					// Cleared before numItems is set, because setting numItems runs ItemRender,
					// which adds labels to this list again.
					listTxtTimes.Clear();
					((GObject)view.m_list_items).data = itemList;
                    view.m_list_items.numItems = itemList.Count;
					bool bline = false;
					for (int i=0;i< itemList.Count;i++)
					{
						AuctionItemInfo data = itemList[i];
						// Sellable items are matched by the bag item's Id, so the same item stays
						// selected after the bag updates.
						if (goodsInfo!=null&&data.ItemData!=null&&goodsInfo.ItemData!=null&& data.ItemData.Id == goodsInfo.ItemData.Id)
						{
							bline = true;
							UpdateGoodsInfo(data);
							break;
                        }
					}
					// With no match, the first row becomes the selection.
					if (!bline)
					{
						goodsInfo = itemList[0];
						view.m_list_items.selectedIndex = 0;
						UpdateGoodsInfo(goodsInfo);
					}
                }
                else
                {
                    view.m_list_items.numItems = 0;
                    goodsInfo = null;
                }
            }
            else
            {
                // When StallInfoList is empty, the selling list is emptied and goodsInfo cleared.
                if (HotSingleton<AuctionModel>.Ins.StallInfoList != null && HotSingleton<AuctionModel>.Ins.StallInfoList.Count > 0)
                {
                    // Keeps only entries with a Config and a Type other than 2; stall entries are
                    // matched below by their own Id, not by the bag item Id.
                    sellingList = HotSingleton<AuctionModel>.Ins.StallInfoList.FindAll(x => x != null && x.Config != null && x.Type != 2);
                    if (sellingList != null && sellingList.Count > 0)
                    {
                        ((GObject)view.m_list_items_selling).data = sellingList;
                        view.m_list_items_selling.numItems = sellingList.Count;
						bool bline = false;
                        for (int i = 0; i < sellingList.Count; i++)
                        {
                            AuctionItemInfo data = sellingList[i];
                            if (goodsInfo != null && data.Id == goodsInfo.Id)
                            {
                                bline = true;
                                UpdateGoodsInfo(data);
                                break;
                            }
                        }
                        if (!bline)
                        {
                            goodsInfo = sellingList[0];
                            view.m_list_items_selling.selectedIndex = 0;
                            UpdateGoodsInfo(goodsInfo);
                        }
                    }
                    else
                    {
                        view.m_list_items_selling.numItems = 0;
                        goodsInfo = null;
                    }
                }
                else
                {
                    view.m_list_items_selling.numItems = 0;
                    goodsInfo = null;
                }
            }

			// Runs after either path; when goodsInfo was cleared it leaves the text fields as they
			// were.
			UpdateText();
			if (selectIndex == 1)
			{
				// Shows the empty-state page of m_ctrl_none when the visible list has no rows.
				view.m_ctrl_none.selectedIndex = view.m_list_items_selling.numItems == 0 ? 1 : 0;
			}
			else
			{
				view.m_ctrl_none.selectedIndex = view.m_list_items.numItems == 0 ? 1 : 0;
			}
        }

		void OnGoodsListClick(EventContext context)
		{
			view.m_ctrl_selling.selectedIndex = 0;
			view.m_ctrl_state.selectedIndex = 0;
			// Keeps goodsInfo, so a stall entry whose item is also sellable can be reselected
			// through the ItemData Id match.
			selectIndex = 0;
			UpdateView();
		}

		void OnGoodsListMyClick(EventContext context)
		{
			view.m_ctrl_selling.selectedIndex = 0;
			view.m_ctrl_state.selectedIndex = 1;
			selectIndex = 1;
			// Cleared so that UpdateView selects the first stall row.
			goodsInfo = null;
			UpdateView();
		}

		public void OnTimer(FixedTimer fixedTimer)
		{
			if (listTxtTimes==null)
			{
				return;
			}
			for (int i = 0; i < listTxtTimes.Count; i++)
			{
				GTextField text = listTxtTimes[i];
				if (text != null)
				{
					// Reads RestTime from the entry on every tick and hides the label once it
					// reaches 0; the label stays in the list afterwards.
					int time = (text.data as AuctionItemInfo).RestTime;
					text.visible = time > 0;
					text.SetVar("time", HotSingleton<AuctionModel>.Ins.GetTimeString(time)).FlushVars();
				}
			}
		}

	}
}
