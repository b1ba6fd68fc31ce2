/*
 * Fills the sell tab's two lists each time an AckMySaleGoodInfo event arrives. The sale list keeps
 * only goods that carry a pet, and the pet list takes a fresh copy of the player's pets from
 * PetModel. Each renderer stores its record on the row, and a click on either list passes that
 * record to MerchandiseConsignmentWindow.
 */
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;
using FairyGUI;
using ProtoVO;
using ILGame;

/// <summary>
/// Sell tab: the role's pets, each opening MerchandiseConsignmentWindow to put it up, and its goods on sale (the
/// answer to ReqMySaleGoodInfo), each opening that window to take it down or change its price.
/// </summary>
public class TreasureCourtSellView : UIViewBase
{
	private UI_TreasureCourt.UI_TreasureCourtSellView sellView;
	private TreasureCourtWindow m_mainWindow;
	/// <summary>
	/// A copy of PetModel's list made on each sale answer, so later changes to PetModel's list show
	/// only after the next answer.
	/// </summary>
	private List<PetData> petList = new List<PetData>();
	private List<PBRmbGood> saleList = new List<PBRmbGood>();

	public override void Init(GComponent ui, UIWindowBase window)
	{
		base.Init(ui, window);
		sellView = getUiWindow<UI_TreasureCourt.UI_TreasureCourtWindow>().m_TreasureCourtSellView;
		m_mainWindow = getWindow<TreasureCourtWindow>();
		sellView.m_petList.itemRenderer = petListRenderer;
		sellView.m_petList.onClickItem.Add(listClickItem);
		sellView.m_consignmentList.itemRenderer = consignmentListRenderer;
		sellView.m_consignmentList.onClickItem.Add(listClickItem);
	}

	private void petListRenderer(int index, GObject obj)
	{
		UI_TreasureCourt.UI_Ranking_PetBag item = obj as UI_TreasureCourt.UI_Ranking_PetBag;
		PetData pet = petList[index];
		item.m_isPetOrItem.selectedIndex = 0;
		m_mainWindow.setItemData(item.m_PetAvatar, new CommonConfigItemData().Creation(0, pet.EnemyBaseId, pet.Level, 0, pet.Binding, false, false));
		item.title = pet.Name;
		item.m_CombatEffectiveness.text = PetModel.Ins.returnPetFightingNew(pet).ToString();
		item.data = pet;
	}

	private void consignmentListRenderer(int index, GObject obj)
	{
		UI_TreasureCourt.UI_Ranking_TreasureItem item = obj as UI_TreasureCourt.UI_Ranking_TreasureItem;
		PBRmbGood good = saleList[index];
		item.m_isPetOrItem.selectedIndex = 0;
		m_mainWindow.setItemData(item.m_PetAvatar, new CommonConfigItemData().Creation(0, good.PetInfo.ConfigId, good.PetInfo.Level, 0, good.PetInfo.Binding, false, false));
		item.title = good.PetInfo.Name;
		item.m_price.text = string.Format("￥{0}", good.Price);
		item.data = good;
	}

	/// <summary>
	/// context.data is the clicked row, whose data is a PetData from the pet list or a PBRmbGood
	/// from the sale list.
	/// </summary>
	private void listClickItem(EventContext context)
	{
		Singleton<WindowManager>.Instance.Open<MerchandiseConsignmentWindow>((context.data as GObject).data);
	}

	private void updateSaleList(object data)
	{
		// The role's goods on sale (pets only: no equipment row is sold here), and the pets left to put up.
		saleList.Clear();
		// Goods without PetInfo are skipped because consignmentListRenderer reads good.PetInfo
		// without a check.
		foreach (PBRmbGood good in (data as AckMySaleGoodInfo).Goods)
		{
			if (good.PetInfo != null) saleList.Add(good);
		}
		sellView.m_consignmentList.numItems = saleList.Count;
		// The pet list is rebuilt only here, so it is also refreshed only when a sale answer
		// arrives.
		petList = new List<PetData>(PetModel.Ins.getPetListData());
		sellView.m_petList.numItems = petList.Count;
	}

	public override void AddListener()
	{
		base.AddListener();
		// The list handler is registered here and removed with the same delegate in
		// RemoveListener.
		EventDispatcher.AddEventListener<AckMySaleGoodInfo>(EventID.TREASURECOURTSELL_UPDATE, updateSaleList);
	}

	public override void RemoveListener()
	{
		base.RemoveListener();
		EventDispatcher.RemoveEventListener<AckMySaleGoodInfo>(EventID.TREASURECOURTSELL_UPDATE, updateSaleList);
	}
}
