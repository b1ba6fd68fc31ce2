/*
 * Fills the treasure court's "mine" tab with two server-fed lists: the player's collected goods
 * and the player's shop orders. Switching the m_isShowList controller sends the matching request.
 * The answer arrives as an event registered in AddListener, and its handler copies it into
 * collectList or shopOrderList, sets the list's item count and switches the m_Mine controller to
 * index 0 when empty or 1 otherwise. The renderers draw rows from those lists, and clicking a
 * collected row opens TreasureBuyWindow with that goods record.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;
using FairyGUI;
using ILGame;
using ProtoVO;
using System.Linq;

#region TreasureCourtMineView
public class TreasureCourtMineView : UIViewBase
{
	private UI_TreasureCourt.UI_TreasureCourtWindow treasureWindow;
	private UI_TreasureCourt.UI_TreasureCourtMineView mainView;
	/// <summary>
	/// Parent window whose setItemData draws the avatar frames.
	/// </summary>
	private TreasureCourtWindow m_mainWindow;
	/// <summary>
	/// Copies of the last server answers; the renderers index into them, so they must be filled
	/// before numItems is set.
	/// </summary>
	private List<PBRmbGood> collectList;
	private List<PBRmbShopOrder> shopOrderList;

	public override void Init(GComponent ui, UIWindowBase window)
	{
		base.Init(ui, window);
		treasureWindow = (UI_TreasureCourt.UI_TreasureCourtWindow)this.getUiWindow<UI_TreasureCourt.UI_TreasureCourtWindow>();
		m_mainWindow = this.getWindow<TreasureCourtWindow>();
		collectList = new List<PBRmbGood>();
		shopOrderList = new List<PBRmbShopOrder>();
		mainView = treasureWindow.m_TreasureCourtMineView;
		mainView.m_collectList.itemRenderer = new ListItemRenderer(collectListRenderer);
		mainView.m_orderGoodsCollectList.itemRenderer = new ListItemRenderer(orderGoodsCollectListRenderer);
		mainView.m_isShowList.onChanged.Add(new EventCallback0(VerticalUpdateShow));
	}
	/// <summary>
	/// GoodsType 1 is an item (m_isPetOrItem 1) and anything else is a pet (0). Without EqupInfo
	/// the avatar is drawn from an empty config, and the title and magic text keep the row's old
	/// values.
	/// </summary>
	private void collectListRenderer(int index, GObject obj)
	{
		UI_TreasureCourt.UI_Ranking_TreasureItem treasureItem = obj as UI_TreasureCourt.UI_Ranking_TreasureItem;
		if (index < collectList.Count)
		{
			PBRmbGood itemData = collectList[index];
			CommonConfigItemData commonConfigData = new CommonConfigItemData();
			if (itemData.GoodsType == 1)
			{
				treasureItem.m_isPetOrItem.selectedIndex = 1;
				if (itemData.EqupInfo != null)
				{
					commonConfigData.Creation(itemData.EqupInfo.ConfigId, 0, 0, 0, itemData.EqupInfo.Bind);
				}
				m_mainWindow.setItemData(treasureItem.m_PetAvatar, commonConfigData);
				// Reads EqupInfo only when the item goods carry it.
				if (itemData.EqupInfo != null)
				{
					treasureItem.title = FGUIUtils.GetItemName(itemData.EqupInfo.ConfigId);
					// Shows the first magic attribute, or key 0 when the equipment has none.
					treasureItem.m_spriteName.text = ConfingAttrTranslationMgr.Ins.returnEquipMagic(itemData.EqupInfo.Magics.Count > 0 ? itemData.EqupInfo.Magics[0].AttrKey : 0);
				}
			}
			else
			{
				treasureItem.m_isPetOrItem.selectedIndex = 0;
				if (itemData.PetInfo != null)
				{
					commonConfigData.Creation(0, itemData.PetInfo.ConfigId, itemData.PetInfo.Level, 0, itemData.PetInfo.Binding);
					m_mainWindow.setItemData(treasureItem.m_PetAvatar, commonConfigData);
					treasureItem.title = itemData.PetInfo.Name;
					treasureItem.m_trans.visible = (itemData.PetInfo.Transmigration == 1 ? true : false);
					treasureItem.m_CombatEffectiveness.text = PetModel.Ins.returnPBPetFighting(itemData.PetInfo);
				}
			}
			// SaleStatus 0 selects page 1; any other status selects page 2.
			treasureItem.m_isCanBuy.selectedIndex = (itemData.SaleStatus == 0 ? 1 : 2);
			treasureItem.m_price.text = string.Format("￥{0}", itemData.Price);
			// The row keeps its goods record so the click handler can pass it on.
			treasureItem.data = itemData;
			treasureItem.onClick.Add(new EventCallback1(collectListRenderClick));
		}
	}
	private void collectListRenderClick(EventContext obj)
	{
		PBRmbGood itemData = ((GObject)obj.sender).data as PBRmbGood;
		if (itemData != null)
		{
			// TreasureBuyWindow.Show reads this record as data[0] and picks the item or pet panel
			// from its GoodsType.
			Singleton<WindowManager>.Instance.Open<TreasureBuyWindow>(itemData);
		}
	}

	/// <summary>
	/// Uses the same layout as collectListRenderer but reads from the order's Good. It also shows
	/// the order id, maps OrderStatus 1 to page 0 and any other status to page 1, and stores the
	/// order on each of the three buttons.
	/// </summary>
	private void orderGoodsCollectListRenderer(int index, GObject obj)
	{
		UI_TreasureCourt.UI_Ranking_OrderGoodsItem orderGoodsItem = obj as UI_TreasureCourt.UI_Ranking_OrderGoodsItem;
		if (index < shopOrderList.Count)
		{
			PBRmbShopOrder itemData = shopOrderList[index];
			CommonConfigItemData commonConfigData = new CommonConfigItemData();
			if (itemData.Good.GoodsType == 1)
			{
				orderGoodsItem.m_isPetOrItem.selectedIndex = 1;
				if (itemData.Good.EqupInfo != null)
				{
					commonConfigData.Creation(itemData.Good.EqupInfo.ConfigId, 0, 0, 0, itemData.Good.EqupInfo.Bind);
				}
				m_mainWindow.setItemData(orderGoodsItem.m_PetAvatar, commonConfigData);
				if (itemData.Good.EqupInfo != null)
				{
					orderGoodsItem.title = FGUIUtils.GetItemName(itemData.Good.EqupInfo.ConfigId);
					orderGoodsItem.m_spriteName.text = ConfingAttrTranslationMgr.Ins.returnEquipMagic(itemData.Good.EqupInfo.Magics.Count > 0 ? itemData.Good.EqupInfo.Magics[0].AttrKey : 0);
				}
			}
			else
			{
				orderGoodsItem.m_isPetOrItem.selectedIndex = 0;
				if (itemData.Good.PetInfo != null)
				{
					commonConfigData.Creation(0, itemData.Good.PetInfo.ConfigId, itemData.Good.PetInfo.Level, 0, itemData.Good.PetInfo.Binding);
					m_mainWindow.setItemData(orderGoodsItem.m_PetAvatar, commonConfigData);
					orderGoodsItem.title = itemData.Good.PetInfo.Name;
					orderGoodsItem.m_CombatEffectiveness.text = PetModel.Ins.returnPBPetFighting(itemData.Good.PetInfo);
				}
			}
			orderGoodsItem.m_price.text = string.Format("￥{0}", itemData.Good.Price);
			orderGoodsItem.m_numberText.SetVar("number", itemData.OrderId).FlushVars();
			orderGoodsItem.m_isOrderState.selectedIndex = (itemData.OrderStatus == 1 ? 0 : 1);
			orderGoodsItem.m_paymentButton.data = itemData;
			orderGoodsItem.m_paymentButton.onClick.Add(new EventCallback1(paymentButtonClick));
			orderGoodsItem.m_cancelButton.data = itemData;
			orderGoodsItem.m_cancelButton.onClick.Add(new EventCallback1(cancelButtonClick));
			orderGoodsItem.m_delButton.data = itemData;
			orderGoodsItem.m_delButton.onClick.Add(new EventCallback1(delButtonClick));
		}
	}

	private void paymentButtonClick(EventContext obj)
	{
	}
	private void cancelButtonClick(EventContext obj)
	{
		PBRmbShopOrder itemData = ((GObject)obj.sender).data as PBRmbShopOrder;
		if (itemData != null)
		{
			// Only the order id is sent; the list itself changes only when an order answer event
			// arrives.
			ProxyMgr.Ins.treasureCourtProxy.ReqCancelRmbShopOrder(itemData.OrderId);
		}
	}
	private void delButtonClick(EventContext obj)
	{
	}

	/// <summary>
	/// Both handlers stay registered between AddListener and RemoveListener, which removes the same
	/// delegates.
	/// </summary>
	public override void AddListener()
	{
		base.AddListener();
		EventDispatcher.AddEventListener<AckMyCollectGoodInfo>(EventID.TREASURECOURTMINECOLLECT_UPDATE, updateCollectList);
		EventDispatcher.AddEventListener<AckRmbShopMyOrderInfo>(EventID.TREASURECOURTMINEORDERGOODS_UPDATE, updateOrderGoodsList);
	}
	public override void RemoveListener()
	{
		base.RemoveListener();
		EventDispatcher.RemoveEventListener<AckMyCollectGoodInfo>(EventID.TREASURECOURTMINECOLLECT_UPDATE, updateCollectList);
		EventDispatcher.RemoveEventListener<AckRmbShopMyOrderInfo>(EventID.TREASURECOURTMINEORDERGOODS_UPDATE, updateOrderGoodsList);
	}

	/// <summary>
	/// Ignores anything that is not an AckMyCollectGoodInfo. Otherwise it replaces the whole list,
	/// so an empty answer clears it and selects m_Mine index 0.
	/// </summary>
	private void updateCollectList(object data = null)
	{
		if (data != null && data is AckMyCollectGoodInfo)
		{
			collectList.Clear();
			AckMyCollectGoodInfo serverData = data as AckMyCollectGoodInfo;
			for (int i = 0; i < serverData.Goods.Count; i++)
			{
				collectList.Add(serverData.Goods[i]);
			}
			mainView.m_collectList.numItems = collectList.Count;
			if (collectList.Count <= 0)
			{
				mainView.m_Mine.selectedIndex = 0;
			}
			else
			{
				mainView.m_Mine.selectedIndex = 1;
			}
		}
	}

	/// <summary>
	/// Works like updateCollectList but for the order answer. Both handlers share the m_Mine
	/// controller, so the most recent answer decides which page shows.
	/// </summary>
	private void updateOrderGoodsList(object data = null)
	{
		if (data != null && data is AckRmbShopMyOrderInfo)
		{
			shopOrderList.Clear();
			AckRmbShopMyOrderInfo serverData = data as AckRmbShopMyOrderInfo;
			for (int i = 0; i < serverData.Orders.Count; i++)
			{
				shopOrderList.Add(serverData.Orders[i]);
			}
			mainView.m_orderGoodsCollectList.numItems = shopOrderList.Count;
			if (shopOrderList.Count <= 0)
			{
				mainView.m_Mine.selectedIndex = 0;
			}
			else
			{
				mainView.m_Mine.selectedIndex = 1;
			}
		}
	}

	/// <summary>
	/// Page 0 of m_isShowList requests collected goods and any other page requests the orders;
	/// nothing is redrawn until the answer event comes back.
	/// </summary>
	public void VerticalUpdateShow()
	{
		if (mainView.m_isShowList.selectedIndex == 0)
		{
			ProxyMgr.Ins.treasureCourtProxy.ReqMyCollectGoodInfo();
		}
		else
		{
			ProxyMgr.Ins.treasureCourtProxy.ReqRmbShopMyOrderInfo();
		}
	}

	public override void Show(params object[] data)
	{
		base.Show(data);
	}

	private void closeButtonClick()
	{

	}

	public override void Close()
	{
		base.Close();
	}
}
#endregion
