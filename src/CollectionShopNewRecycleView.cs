/*
 * Lists the player's pets and equipment that qualify for recycling in the collection shop, and
 * shows a resale price for whichever one is picked. A tab controller chooses pet or equipment
 * mode. Each refresh method rebuilds its list only while its own tab is active, so bag and pet
 * update events can fire at any time without touching the other tab. Clicking an entry stores it,
 * together with its recycle config, in fields shared by both tabs. The recycle buttons then pass
 * that pair to the main window's confirm views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ILGame;
using UI_Public;
using UI_Shop;
using BrinoVex;

/// <summary>
/// Sub-view inside the collection shop window; Init must run before Show, because Show relies on
/// the list renderers and controllers wired there.
/// </summary>
public class CollectionShopNewRecycleView : UIViewBase
{
	private UI_CollectionShopNewWindow m_window;

	private UI_CollectionShopNewRecycleView m_view;

	private CollectionShopNewWindow m_mainWindow;

	private List<PetData> petList;

	private List<BagItem> equipList;

	private UIModel model;

	private PetData nowSelectPetData;

	private BagItem nowSelectItemData;

	/// <summary>
	/// Recycle config of the most recent pet or equipment click, shared by both tabs; it stays null
	/// when no config exists, which keeps both recycle buttons inactive.
	/// </summary>
	private ConfigLibrariesRecyleVO nowSelectRecyleVO;

	private UI_collectionShopEquipDetaView shopEquipDetaView;

	public override void Init(FairyGUI.GComponent ui, UIWindowBase window)
	{
		base.Init(ui, window);
		m_mainWindow = getWindow<CollectionShopNewWindow>();
		m_window = getUiWindow<UI_CollectionShopNewWindow>();
		m_view = m_window.m_CollectionShopNewRecycleView;
		// Both entry lists are virtual, so renderers run only for visible rows and may reuse
		// objects; the row index or item is stored on each object for the click handlers to read
		// back.
		m_view.m_petList.itemRenderer = petListRenderer;
		m_view.m_petList.SetVirtual();
		m_view.m_equipList.itemRenderer = equipListRenderer;
		m_view.m_equipList.SetVirtual();
		m_view.m_requireItemList.itemRenderer = requireItemListRenderer;
		m_view.m_petRecycleButton.onClick.Add(petRecycleButtonClick);
		m_view.m_equipRecycleButton.onClick.Add(equipRecycleButtonClick);
		m_view.m_goPromoteButton.onClick.Add(goPromoteButtonClick);
		shopEquipDetaView = m_view.m_equipDetails;
		// The description text can contain links handled by the shared link helper; touch
		// scrolling is turned off on its pane.
		shopEquipDetaView.m_desText.onClickLink.Add(FGUIUtils.ClickLink);
		shopEquipDetaView.m_desText.scrollPane.touchEffect = false;
		shopEquipDetaView.m_gemView.m_gemList.itemRenderer = itemDetailsViewOneGemItemRenderer;
	}

	public override void AddListener()
	{
		base.AddListener();
		// Both handlers stay registered while the view is listening, but each one returns early
		// unless its tab is the selected one.
		EventDispatcher.AddEventListener(EventID.BagList_Update, updateEquipList);
		EventDispatcher.AddEventListener(EventID.PetDataUpdate, updaetePetList);
	}

	public override void RemoveListener()
	{
		base.RemoveListener();
		EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateEquipList);
		EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, updaetePetList);
	}

	public override void Show(params object[] data)
	{
		base.Show(data);
		// data[0] selects the tab: 0 is pets and any other value is equipment. The controller is
		// set first because both refresh methods check it and do nothing if the wrong tab is
		// active.
		if (data != null && data.Length != 0)
		{
			int num = (int)data[0];
			m_view.m_recycleType.selectedIndex = num;
			if (num == 0)
			{
				updaetePetList();
			}
			else
			{
				updateEquipList();
			}
		}
	}

	/// <summary>
	/// Rebuilds petList from every pet the model holds and keeps only recyclable ones. A pet's
	/// quality must be in PetRecycling, and ClevelPet row quality-1 gives the thresholds: column 0
	/// is the minimum power and column 1 the minimum MeltQuality. A type-2 recycle config must also
	/// exist for the pet type. For example, a quality-2 pet is checked against ClevelPet[1, 0] and
	/// ClevelPet[1, 1].
	/// </summary>
	private void updaetePetList()
	{
		if (m_view.m_recycleType.selectedIndex != 1)
		{
			// Clears the selection display, because the rebuilt list may no longer hold the
			// previously selected pet.
			m_view.m_isSelectCon.selectedIndex = 0;
			if (petList == null)
			{
				petList = new List<PetData>();
			}
			petList.Clear();
			Dictionary<int, PetData> data = PetModel.Ins.getData();
			bool flag = false;
			foreach (KeyValuePair<int, PetData> item in data)
			{
				PetData value = item.Value;
				int getEnemyBaseQuality = value.getEnemyBaseQuality;
				if (ConfigCollectionStoreTableVO.PetRecycling.Contains(getEnemyBaseQuality))
				{
					flag = false;
					if ((double)PetModel.Ins.returnPetFightingNew(value, 2) >= ConfigCollectionStoreTableVO.ClevelPet[getEnemyBaseQuality - 1, 0] && (double)value.MeltQuality >= ConfigCollectionStoreTableVO.ClevelPet[getEnemyBaseQuality - 1, 1] && ConfigLibrariesRecyleMgr.Ins.getRecyleVO(2, value.getPetType) != null)
					{
						flag = true;
					}
					if (flag)
					{
						petList.Add(value);
					}
				}
			}
			// The ownership controller switches to its empty state when no pet qualifies.
			m_view.m_isownCon.selectedIndex = ((petList.Count > 0) ? 1 : 0);
			m_view.m_petList.numItems = petList.Count;
			m_view.m_petList.SelectNone();
			// The requirement list shows one entry per recyclable quality, whether or not the
			// player owns such a pet.
			m_view.m_requireItemList.numItems = ConfigCollectionStoreTableVO.PetRecycling.Length;
			if (ConfigCollectionStoreTableVO.PetRecycling.Length == 3)
			{
				// Layout is forced first so the list width and child positions are current; the
				// third entry is then centred horizontally on its own row.
				m_view.m_requireItemList.EnsureBoundsCorrect();
				m_view.m_requireItemList.GetChildAt(2).x = m_view.m_requireItemList.width / 2f - m_view.m_requireItemList.GetChildAt(2).width / 2f;
			}
		}
	}

	/// <summary>
	/// Works like the pet refresh but over equipment in the bag. BlevelEquipment is indexed by
	/// Character directly, not by Character-1: column 0 is the minimum equipment level and column 1
	/// the minimum score. A type-3 recycle config keyed by ConfigId is also required.
	/// </summary>
	private void updateEquipList()
	{
		if (m_view.m_recycleType.selectedIndex != 0)
		{
			m_view.m_isSelectCon.selectedIndex = 0;
			if (equipList == null)
			{
				equipList = new List<BagItem>();
			}
			equipList.Clear();
			Dictionary<int, BagItem> bagIdEquipList = BagModel.Ins.getBagIdEquipList();
			bool flag = false;
			foreach (KeyValuePair<int, BagItem> item in bagIdEquipList)
			{
				BagItem value = item.Value;
				if (ConfigCollectionStoreTableVO.EquipmentRecycling.Contains(value.Character))
				{
					flag = false;
					if (value.EquipConfig.level >= ConfigCollectionStoreTableVO.BlevelEquipment[value.Character, 0] && value.Score >= ConfigCollectionStoreTableVO.BlevelEquipment[value.Character, 1] && ConfigLibrariesRecyleMgr.Ins.getRecyleVO(3, value.ConfigId) != null)
					{
						flag = true;
					}
					if (flag)
					{
						equipList.Add(value);
					}
				}
			}
			m_view.m_isownCon.selectedIndex = ((equipList.Count > 0) ? 1 : 0);
			m_view.m_equipList.numItems = equipList.Count;
			m_view.m_equipList.SelectNone();
			m_view.m_requireItemList.numItems = ConfigCollectionStoreTableVO.EquipmentRecycling.Length;
		}
	}

	/// <summary>
	/// Fills one pet row: avatar, quality, aptitude, grade, power and properties. The row index
	/// goes into data so the click and long-press handlers can find the pet in petList.
	/// </summary>
	private void petListRenderer(int index, FairyGUI.GObject obj)
	{
		UI_CollectionShopPetItem uI_CollectionShopPetItem = obj as UI_CollectionShopPetItem;
		PetData petData = petList[index];
		uI_CollectionShopPetItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
		uI_CollectionShopPetItem.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
		uI_CollectionShopPetItem.m_PetAvatar.GetController("qualityCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).petQuality;
		uI_CollectionShopPetItem.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).icon_pethead);
		uI_CollectionShopPetItem.m_petName.text = petData.Name;
		uI_CollectionShopPetItem.m_isStateCon.selectedIndex = petData.Status;
		uI_CollectionShopPetItem.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = petData.MeltQuality;
		uI_CollectionShopPetItem.m_gradeButton.GetController("gradeCon").selectedIndex = petData.getEnemyBaseQuality;
		uI_CollectionShopPetItem.m_fightText.SetVar("num", PetModel.Ins.returnPetFightingNew(petData, 2).ToString()).FlushVars();
		PetUtil.petPropertyShow(uI_CollectionShopPetItem.m_petNewPropertyItemList, petData, false);
		uI_CollectionShopPetItem.data = index;
		uI_CollectionShopPetItem.onClick.Add(petListRendererClick);
		// A long press held for 0.65 seconds opens the pet details popup instead of selecting the
		// pet.
		m_mainWindow.LongPressAdd(uI_CollectionShopPetItem, true, 0f, 0.65f, petListRenderLongPressClick, null);
	}

	private void petListRenderLongPressClick(FairyGUI.EventContext obj)
	{
		int num = (int)((FairyGUI.LongPressGesture)obj.sender).host.data;
		// The guard covers a stored index that has gone past the end of the list after a rebuild.
		if (num < petList.Count)
		{
			Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(petList, num);
		}
	}

	/// <summary>
	/// Selects a pet and prices it. The animator model is created on the first selection and only
	/// re-animated afterwards. The total is floor(InitialPrice * (1 + power bonus + melt percent /
	/// 100)); for example, with price 1000, bonus 0.5 and melt 20 the total is 1700.
	/// </summary>
	private void petListRendererClick(FairyGUI.EventContext obj)
	{
		int index = (int)((FairyGUI.GObject)obj.sender).data;
		nowSelectPetData = petList[index];
		m_view.m_isSelectCon.selectedIndex = 1;
		m_view.m_petName.text = nowSelectPetData.Name;
		if (model == null)
		{
			model = m_mainWindow.AddAnimator(PetModel.Ins.getPetShowModelId(nowSelectPetData), m_view.m_petModel);
		}
		else
		{
			model.SetAnimation(PetModel.Ins.getPetShowModelId(nowSelectPetData), true);
		}
		// Without a type-2 config the method stops before any price field, and nowSelectRecyleVO
		// stays null.
		nowSelectRecyleVO = ConfigLibrariesRecyleMgr.Ins.getRecyleVO(2, nowSelectPetData.getPetType);
		if (nowSelectRecyleVO == null)
		{
			return;
		}
		m_view.m_petPrice.SetVar("num", nowSelectRecyleVO.InitialPrice.ToString()).FlushVars();
		int num = PetModel.Ins.returnPetFightingNew(nowSelectPetData, 2);
		double num2 = fightAddNum(num, nowSelectRecyleVO);
		// The first value is how far power exceeds StandardForce; the second is the power bonus as
		// a whole amount of currency.
		m_view.m_petPriceAdd.SetVar("num", (num - nowSelectRecyleVO.StandardForce).ToString()).SetVar("num1", Math.Floor(num2 * (double)nowSelectRecyleVO.InitialPrice).ToString()).FlushVars();
		int num3 = 0;
		// Coefficient rows are pairs of [MeltQuality, percent]; the first matching row wins, and
		// the percent is 0 when no row matches.
		for (int i = 0; i < nowSelectRecyleVO.Coefficient.Count; i++)
		{
			List<int> list = nowSelectRecyleVO.Coefficient[i];
			if (list.Count > 1 && list[0] == nowSelectPetData.MeltQuality)
			{
				num3 = list[1];
				break;
			}
		}
		m_view.m_petPriceAddTwo.SetVar("num", FGUIUtils.getPetMeltQualityStringTwo(nowSelectPetData.MeltQuality)).SetVar("num1", (nowSelectRecyleVO.InitialPrice * ((double)num3 / 100.0)).ToString()).FlushVars();
		m_view.m_petAllPrice.icon = FGUIUtils.GetCoinUrl(nowSelectRecyleVO.Currency);
		m_view.m_petAllPrice.title = Math.Floor((double)nowSelectRecyleVO.InitialPrice * (1.0 + num2 + (double)num3 / 100.0)).ToString();
	}

	/// <summary>
	/// Turns a power or score value into a fractional bonus from the tiered rows [start, end,
	/// rate], taken in order. A fully passed tier adds (end-start)*rate, a partly passed tier adds
	/// (value-start)*rate and stops, and a tier not reached stops the loop. The sum is then divided
	/// by 10000. For example, rows [100,200,50] and [200,300,100] with value 250 give
	/// (5000+5000)/10000 = 1.0.
	/// </summary>
	private double fightAddNum(double fight, ConfigLibrariesRecyleVO data)
	{
		double num = 0.0;
		List<List<int>> scoresIncrease = data.ScoresIncrease;
		for (int i = 0; i < scoresIncrease.Count; i++)
		{
			int num2 = scoresIncrease[i][0];
			int num3 = scoresIncrease[i][1];
			int num4 = scoresIncrease[i][2];
			if (!(fight < (double)num2))
			{
				if (fight >= (double)num3)
				{
					num += (double)((num3 - num2) * num4);
					continue;
				}
				num += (double)((fight - (double)num2) * (double)num4);
			}
			break;
		}
		return num / 10000.0;
	}

	/// <summary>
	/// Stores the BagItem itself on the row, not an index, so the click handler reads the item
	/// directly.
	/// </summary>
	private void equipListRenderer(int index, FairyGUI.GObject obj)
	{
		UI_ItemPublicFrame uI_ItemPublicFrame = obj as UI_ItemPublicFrame;
		BagItem bagItem = equipList[index];
		CommonConfigEquipData arg = new CommonConfigEquipData(bagItem, 1, 0, false, false);
		m_mainWindow.setItemData(uI_ItemPublicFrame, arg);
		uI_ItemPublicFrame.m_selectFrame.visible = true;
		uI_ItemPublicFrame.data = bagItem;
		uI_ItemPublicFrame.onClick.Add(equipListRendererClick);
	}

	/// <summary>
	/// Shows the clicked item's details, then prices it. The base price comes from the
	/// EquipmentPrice pair whose first value matches Character, and is 0 when none matches. The
	/// score bonus is applied on top of it.
	/// </summary>
	private void equipListRendererClick(FairyGUI.EventContext obj)
	{
		nowSelectItemData = ((FairyGUI.GObject)obj.sender).data as BagItem;
		m_view.m_isSelectCon.selectedIndex = 1;
		CommonConfigEquipData arg = new CommonConfigEquipData(nowSelectItemData, 1, 0, false, false);
		m_mainWindow.setItemData(shopEquipDetaView.m_item, arg);
		shopEquipDetaView.m_name.text = nowSelectItemData.ItemName;
		shopEquipDetaView.m_nowDesc.text = nowSelectItemData.Description;
		shopEquipDetaView.m_equipQualityItem.GetController("type").selectedIndex = nowSelectItemData.Character;
		shopEquipDetaView.m_peculiarityText.SetVar("name", FGUIUtils.FormatStringByLangID(nowSelectItemData.EquipConfig.Description, nowSelectItemData.FeatureArg)).FlushVars();
		shopEquipDetaView.m_scoreText.SetVar("num", nowSelectItemData.Score.ToString()).FlushVars();
		shopEquipDetaView.m_desText.text = BagModel.Ins.setAttriBasicsDesc(nowSelectItemData, 0, "#FFF9D9");
		nowSelectRecyleVO = ConfigLibrariesRecyleMgr.Ins.getRecyleVO(3, nowSelectItemData.ConfigId);
		if (nowSelectRecyleVO == null)
		{
			return;
		}
		int num = 0;
		for (int i = 0; i < nowSelectRecyleVO.EquipmentPrice.Count; i++)
		{
			List<int> list = nowSelectRecyleVO.EquipmentPrice[i];
			if (list.Count > 1 && list[0] == nowSelectItemData.Character)
			{
				num = list[1];
				break;
			}
		}
		m_view.m_equipPrice.SetVar("num", num.ToString()).FlushVars();
		double num2 = fightAddNum(nowSelectItemData.Score, nowSelectRecyleVO);
		// The bonus is shown as a percentage with two decimals; for example, 0.25 is shown as
		// 25.00.
		m_view.m_equipPriceAdd.SetVar("num", (nowSelectItemData.Score - nowSelectRecyleVO.StandardForce).ToString()).SetVar("num1", (num2 * 100.0).ToString("0.00")).FlushVars();
		m_view.m_equipAllPrice.icon = FGUIUtils.GetCoinUrl(nowSelectRecyleVO.Currency);
		// Adding 0.1 before flooring absorbs small floating-point shortfalls. For example, 300 *
		// 1.25 computed as 374.9999 still shows as 375.
		m_view.m_equipAllPrice.title = Math.Floor((double)num * (1.0 + num2) + 0.1).ToString();
		shopEquipDetaView.m_isShowGem.selectedIndex = 1;
		// jewel[0] sets how many hole slots are drawn. The text joins one padded line per
		// attribute of each socketed gem, followed by that gem's level.
		if (nowSelectItemData.EquipConfig.jewel.Count > 0)
		{
			shopEquipDetaView.m_gemView.m_gemList.numItems = nowSelectItemData.EquipConfig.jewel[0];
			string text = "";
			for (int j = 0; j < nowSelectItemData.Jewels.Count; j++)
			{
				BagItem bagItem = nowSelectItemData.Jewels[j];
				foreach (KeyValuePair<int, int> itemAttr in bagItem.ItemAttrs)
				{
					text = text + Utils.PadRightByByteLength(FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(itemAttr.Key).chinese, true) + BagModel.Ins.showAddOrSub(itemAttr.Value, false, bagItem), 40) + FGUIUtils.FormatStringByLangID(520334, bagItem.JewelConfig.level) + "\n";
				}
			}
			shopEquipDetaView.m_gemView.m_gemAttriText.title = text;
		}
		else
		{
			shopEquipDetaView.m_gemView.m_gemList.numItems = 0;
			shopEquipDetaView.m_gemView.m_gemAttriText.title = "";
		}
	}

	/// <summary>
	/// Runs for both tabs, picking its table from the current tab. Pet entries read ClevelPet at
	/// quality-1 for minimum power, aptitude and price; equipment entries read BlevelEquipment at
	/// Character for minimum level, score and price.
	/// </summary>
	private void requireItemListRenderer(int index, FairyGUI.GObject obj)
	{
		UI_collectionRequireItem uI_collectionRequireItem = obj as UI_collectionRequireItem;
		uI_collectionRequireItem.m_recycleType.selectedIndex = m_view.m_recycleType.selectedIndex;
		if (m_view.m_recycleType.selectedIndex == 0)
		{
			int num = ConfigCollectionStoreTableVO.PetRecycling[index];
			uI_collectionRequireItem.m_quality.GetController("gradeCon").selectedIndex = num;
			int num2 = ConfigCollectionStoreTableVO.ClevelPet[num - 1, 0];
			uI_collectionRequireItem.m_level.text = num2.ToString();
			uI_collectionRequireItem.m_petAptitudeTextShopItem.m_levelCon.selectedIndex = ConfigCollectionStoreTableVO.ClevelPet[num - 1, 1];
			int num3 = ConfigCollectionStoreTableVO.ClevelPet[num - 1, 2];
			uI_collectionRequireItem.m_price.SetVar("num", num3.ToString()).FlushVars();
		}
		else
		{
			int num4 = ConfigCollectionStoreTableVO.EquipmentRecycling[index];
			uI_collectionRequireItem.m_equipQualityItem.GetController("type").selectedIndex = num4;
			int num5 = ConfigCollectionStoreTableVO.BlevelEquipment[num4, 0];
			uI_collectionRequireItem.m_level.text = num5.ToString();
			int num6 = ConfigCollectionStoreTableVO.BlevelEquipment[num4, 1];
			uI_collectionRequireItem.m_score.text = num6.ToString();
			int num7 = ConfigCollectionStoreTableVO.BlevelEquipment[num4, 2];
			uI_collectionRequireItem.m_price.SetVar("num", num7.ToString()).FlushVars();
		}
	}

	/// <summary>
	/// Slots below jewel[1] are open holes: state 1 if a gem is socketed there, with the colour
	/// taken from place-1, and state 0 if empty. Slots at or beyond jewel[1] get state 2.
	/// </summary>
	private void itemDetailsViewOneGemItemRenderer(int index, FairyGUI.GObject obj)
	{
		UI_gemHoleButton uI_gemHoleButton = obj as UI_gemHoleButton;
		EquipItem equipItem = nowSelectItemData;
		if (index < nowSelectItemData.EquipConfig.jewel[1])
		{
			if (index < equipItem.Jewels.Count)
			{
				uI_gemHoleButton.m_isInlay.selectedIndex = 1;
				BagItem bagItem = equipItem.Jewels[index];
				uI_gemHoleButton.m_isGemColorCon.selectedIndex = bagItem.JewelConfig.place - 1;
			}
			else
			{
				uI_gemHoleButton.m_isInlay.selectedIndex = 0;
			}
		}
		else
		{
			uI_gemHoleButton.m_isInlay.selectedIndex = 2;
		}
	}

	/// <summary>
	/// A pet whose Status is not 0 only gets a tip. A pet that carries runes or used items asks for
	/// confirmation before the confirm view opens.
	/// </summary>
	private void petRecycleButtonClick()
	{
		if (nowSelectPetData != null && nowSelectPetData.Status != 0)
		{
			TipsMgr.Ins.ShowLanguageTips(114003);
		}
		else if (nowSelectPetData != null && nowSelectRecyleVO != null)
		{
			if (nowSelectPetData.RunesCount > 0 || nowSelectPetData.UseItemCount > 0)
			{
				TipsMgr.Ins.OpenNoticeConfirmWindow(180056, delegate
				{
					m_mainWindow.openPetConfirmView(nowSelectPetData, nowSelectRecyleVO);
				}, null);
			}
			else
			{
				m_mainWindow.openPetConfirmView(nowSelectPetData, nowSelectRecyleVO);
			}
		}
	}

	/// <summary>
	/// Needs both a selected item and its recycle config; otherwise the click does nothing.
	/// </summary>
	private void equipRecycleButtonClick()
	{
		if (nowSelectItemData != null && nowSelectRecyleVO != null)
		{
			m_mainWindow.openEquipConfirmView(nowSelectItemData, nowSelectRecyleVO);
		}
	}

	/// <summary>
	/// The promote button opens the pet window on the pet tab and the bag window on the equipment
	/// tab.
	/// </summary>
	private void goPromoteButtonClick()
	{
		if (m_view.m_recycleType.selectedIndex == 0)
		{
			Singleton<WindowManager>.Instance.Open<PetNewWindow>();
		}
		else
		{
			Singleton<WindowManager>.Instance.Open<BagWindow>();
		}
	}

	/// <summary>
	/// Closing adds no cleanup of its own and defers to the base view.
	/// </summary>
	public override void Close()
	{
		base.Close();
	}
}
