/*
 * Drives a four-tab equipment artifact window: page 0 hands off to EquipArtifactIdentifyView, page
 * 1 refines entry attributes, page 2 develops (trains) an artifact with fodder equipment, and page
 * 3 inlays gems, with an extra up-level overlay reached from page 2. Control flows from Show or a
 * page change into resetViewData, which simulates a click on the current type tab; that fetches
 * the grouped equipment, sorts it and simulates a click on the remembered row, and the row click
 * calls the page-specific view builder. Material slots live in the shared demandMater list;
 * clicking a slot records its position in nowIndex and opens BagComposeSelectWindow, whose
 * BagComposeSelect_Update event writes the choice back into that slot. Server work goes through
 * smithingProxy, and equipment or bag update events rerun the whole refresh so the selection is
 * kept by item Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using UI_Equip;
using UI_Public;
using BrinoVex;

/// <summary>
/// Window controller registered under the name and package returned below; Init must run before
/// AddListener, Show and the renderers, because they all use the views it caches.
/// </summary>
public class EquipArtifactWindow : UIBaseViewMode
{
	/// <summary>
	/// Generated root component taken from the loaded package in Init; every sub-view field below
	/// is read from it.
	/// </summary>
	private UI_Equip.UI_EquipArtifactWindow window;

	/// <summary>
	/// Helper for page 0 that is created here, not taken from the window, and has its own listener
	/// and close lifecycle forwarded from this class.
	/// </summary>
	private EquipArtifactIdentifyView identifyView;

	private UI_EquipArtifactRefineView refineView;

	private UI_EquipArtifactDevelopView developView;

	private UI_EquipArtifactGemInlayView equipArtifactGemInlayView;

	private UI_EquipArtifactUpLevelView equipArtifactUpLevelView;

	private List<BagItem> showBagItemList;

	/// <summary>
	/// Equipment grouped by position, refetched from BagModel on every type-tab click;
	/// showBagItemList points at one of these lists, so sorting or clearing it also changes the
	/// dictionary entry.
	/// </summary>
	private Dictionary<EquipPos, List<BagItem>> equipSmithingItemList;

	/// <summary>
	/// Material slots for the active page. Refine flattens tier costs into it, develop keeps slot 0
	/// for the growth item and slot 1 for fodder, and gem uses slot 0 for the equipment and slot 1
	/// for the gem.
	/// </summary>
	private List<BagMaterData> demandMater;

	/// <summary>
	/// Slot index that the selection window is filling; set just before opening it and read when
	/// BagComposeSelect_Update comes back.
	/// </summary>
	private int nowIndex;

	/// <summary>
	/// Set from pageIndex in updateView; picks the branch of materListRenderer and is passed to the
	/// selection window.
	/// </summary>
	private ComposeSelectType selectType;

	private BagItem nowSelectBagItem;

	/// <summary>
	/// Snapshot of the page controller taken in resetViewData; every per-page switch reads this
	/// instead of the live controller.
	/// </summary>
	private int pageIndex;

	/// <summary>
	/// Child index (0 to 4) of the selected type tab; resetViewData clicks this child to refresh.
	/// </summary>
	private int nowSelecteEquipType;

	/// <summary>
	/// Position of the selected row inside showBagItemList, recomputed after each sort.
	/// </summary>
	private int nowSelectEquipMinTypeIndex;

	/// <summary>
	/// Item passed to Show; preselected once when the sorted list contains its Id, then cleared.
	/// </summary>
	private Item openViewTransferItem;

	private List<int> screenIdList;

	/// <summary>
	/// Hole index to highlight in the gem list, equal to the number of jewels already inlaid, i.e.
	/// the next free hole.
	/// </summary>
	private int gemViewNowShowIndex;

	/// <summary>
	/// Snapshot of the fixed-attribute keys; attribute rows first walk this list and then continue
	/// into the random keys.
	/// </summary>
	private List<int> mythologyFixedAttrsKeyList;

	private List<int> mythologyRandomAttrsKeyList;

	/// <summary>
	/// Experience that the fodder in slot 1 would add, summed in updateEquipArtifactDevelopView and
	/// reused by the attribute preview and the train request.
	/// </summary>
	private int equipDevelopAddExpNum;

	/// <summary>
	/// Reused list of [itemId, count] pairs sent with refine and train requests; it is cleared and
	/// rebuilt on each button press, and confirm callbacks read it when they run.
	/// </summary>
	private List<List<int>> mainMater;

	/// <summary>
	/// Level being viewed on the develop page (1-based); 0 means "not chosen yet" and is replaced
	/// by the equipment's own level.
	/// </summary>
	private int equipDevelopLevelIndex;

	/// <summary>
	/// Together with lastDevelopBarValue and lastEquipDevelopLevelIndex, remembers the last drawn
	/// bar so a rise on the same item and level can be animated.
	/// </summary>
	private int lastDevelopBarBagItemId;

	private int lastEquipDevelopLevelIndex;

	private UI_developProgressAddItem developProgressAddItem;

	public override string name
	{
		get
		{
			return "EquipArtifactWindow";
		}
	}

	public override string Package
	{
		get
		{
			return "UI_Equip";
		}
	}

	public override List<string> DependPackageList
	{
		get
		{
			// A new list is built on every read, so callers cannot change a shared dependency
			// list.
			List<string> list = new List<string>();
			list.Add("UI_Public");
			return list;
		}
	}

	public override EUILiveModel UILiveModel
	{
		get
		{
			return EUILiveModel.Normal;
		}
	}

	public override void Init()
	{
		// All view fields below are read from this component, so it has to be fetched first.
		this.window = getUiWindow<UI_Equip.UI_EquipArtifactWindow>();
		(window.m_Bg as GComponent).GetChild("closeButton").onClick.Add(closeButtonClick);
		this.equipArtifactGemInlayView = this.window.m_equipArtifactGemInlayView;
		this.refineView = this.window.m_equipArtifactRefineView;
		this.developView = this.window.m_equipArtifactDevelopView;
		this.equipArtifactUpLevelView = this.window.m_equipArtifactUpLevelView;
		this.InitResource(this.window.m_cnt_resource);
		this.demandMater = new List<BagMaterData>();
		this.window.m_equipList.itemRenderer = new ListItemRenderer(this.equipListRenderer);
		// Virtual list: only visible rows have children, which is why updateEquipSort maps item
		// indices to child indices before clicking.
		this.window.m_equipList.SetVirtual();
		// The five type tabs each store their own index in data; equipTypeListClick reads it back
		// as the equipment type.
		for (int i = 0; i < 5; i++)
		{
			(this.window.m_equipTypeList as GComponent).GetChildAt(i).data = i;
			(this.window.m_equipTypeList as GComponent).GetChildAt(i).onClick.Add(equipTypeListClick);
		}
		this.identifyView = new EquipArtifactIdentifyView();
		this.identifyView.Init(window, this);
		this.window.m_pageCon.onChanged.Add(pageConChanged);
		this.refineView.m_refineAttriList1.itemRenderer = new ListItemRenderer(this.refineAttriList1Renderer);
		this.refineView.m_refineAttriList2.itemRenderer = new ListItemRenderer(this.refineAttriList2Renderer);
		this.refineView.m_materialsList.itemRenderer = new ListItemRenderer(this.materListRenderer);
		this.refineView.m_luckyList.itemRenderer = new ListItemRenderer(this.luckyListRenderer);
		this.refineView.m_upgradeButton.onClick.Add(refineUpgradeButtonClick);
		this.refineView.m_cancelButton.onClick.Add(refineCancelButtonClick);
		this.refineView.m_retainButton.onClick.Add(refineRetainButtonClick);
		this.refineView.m_luckySelectList.itemRenderer = new ListItemRenderer(this.refineLuckySelectListRenderer);
		// Fixed two lucky options; refineLuckySelectListRenderer tags them 0 and 1, and the
		// upgrade request maps them to modes 2 and 3.
		this.refineView.m_luckySelectList.numItems = 2;
		this.refineView.m_luckySelectList.opaque = false;
		this.refineView.m_luckyList.opaque = false;
		this.refineView.m_refineTips.onClick.Add(refineTipsClick);
		this.refineView.m_refineTips1.onClick.Add(refineTips1Click);
		this.developView.m_refineTips.onClick.Add(refineTips2Click);
		this.equipArtifactUpLevelView.m_tipsButton.onClick.Add(refineTips3Click);
		// The same materListRenderer serves refine, gem and develop lists; it branches on
		// selectType, so selectType must be set before these lists render.
		this.equipArtifactGemInlayView.m_materialsList.itemRenderer = new ListItemRenderer(this.materListRenderer);
		this.equipArtifactGemInlayView.m_gemList.itemRenderer = new ListItemRenderer(this.gemListRenderer);
		this.equipArtifactGemInlayView.m_retainButton.onClick.Add(equipGemViewRetainButtonClick);
		this.equipArtifactGemInlayView.m_cancelButton.onClick.Add(equipGemViewCancelButtonClick);
		this.developView.m_attriList.itemRenderer = new ListItemRenderer(this.developAttriListRenderer);
		this.developView.m_upButton.onClick.Add(developUpButtonButtonClick);
		this.developView.m_developUpLevelButton.onClick.Add(developUpLevelButtonClick);
		this.developView.m_materialList.itemRenderer = new ListItemRenderer(this.materListRenderer);
		this.developView.m_leftButton.onClick.Add(developLeftButtonClick);
		this.developView.m_rightButton.onClick.Add(developRightButtonClick);
		(this.equipArtifactUpLevelView.m_bg as GComponent).GetChild("closeButton").onClick.Add(upLevelViewBgCloseClick);
		this.equipArtifactUpLevelView.m_attriList.itemRenderer = new ListItemRenderer(this.upLevelAttriListRenderer);
		this.equipArtifactUpLevelView.m_upLevelButton.onClick.Add(upLevelUpButtonClick);
		this.equipArtifactUpLevelView.m_materialList.itemRenderer = new ListItemRenderer(this.upLevelMaterListRenderer);
	}

	public override void AddListener()
	{
		// The base registration runs before the helper view's and this window's own event hooks.
		base.AddListener();
		identifyView.AddListener();
		// Selection results and inventory changes reach the window only through these events;
		// equipment and bag list changes both rebuild the whole view.
		BrinoVex.EventDispatcher.AddEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, new Action<List<BagItem>>(UpdateView));
		BrinoVex.EventDispatcher.AddEventListener(EventID.EquipList_Update, new Action(AckStrengthenUpdate));
		BrinoVex.EventDispatcher.AddEventListener(EventID.BagList_Update, new Action(AckStrengthenUpdate));
		BrinoVex.EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, new Action(bagUpdateMaterials));
		BrinoVex.EventDispatcher.AddEventListener(EventID.EquipArtifactUpLevelSucceed_Update, new Action(artifactUpLevelSucceedUpdate));
	}

	public override void RemoveListener()
	{
		base.RemoveListener();
		identifyView.RemoveListener();
		// Fresh delegate objects are passed; .NET delegates for the same method on the same
		// instance compare equal.
		BrinoVex.EventDispatcher.RemoveEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, new Action<List<BagItem>>(UpdateView));
		BrinoVex.EventDispatcher.RemoveEventListener(EventID.EquipList_Update, new Action(AckStrengthenUpdate));
		BrinoVex.EventDispatcher.RemoveEventListener(EventID.BagList_Update, new Action(AckStrengthenUpdate));
		BrinoVex.EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, new Action(bagUpdateMaterials));
		BrinoVex.EventDispatcher.RemoveEventListener(EventID.EquipArtifactUpLevelSucceed_Update, new Action(artifactUpLevelSucceedUpdate));
	}

	public override void Show(params object[] data)
	{
		base.Show(data);
		// Resets the selection and the develop-bar animation trackers so a reopened window neither
		// restores an old row nor animates from stale values.
		nowSelectBagItem = null;
		lastDevelopBarValue = -1;
		lastDevelopBarBagItemId = 0;
		equipDevelopLevelIndex = 0;
		lastEquipDevelopLevelIndex = 0;
		if (showBagItemList == null)
		{
			showBagItemList = new List<BagItem>();
		}
		openViewTransferItem = null;
		// Passing an Item opens the refine page (index 1) and preselects that item's type tab;
		// with no argument the identify page opens.
		if (data != null && data.Length != 0)
		{
			openViewTransferItem = data[0] as Item;
			window.m_pageCon.selectedIndex = 1;
		}
		else
		{
			window.m_pageCon.selectedIndex = 0;
		}
		if (openViewTransferItem != null)
		{
			// EquipConfig.tab is 1-based while tab children are 0-based, e.g. tab 3 selects child
			// 2; updateEquipSort adds the 1 back to build the EquipPos key.
			nowSelecteEquipType = openViewTransferItem.EquipConfig.tab - 1;
		}
		else
		{
			nowSelecteEquipType = 0;
		}
		// May clear a list that is still held by equipSmithingItemList; the next type-tab click
		// refetches it.
		showBagItemList.Clear();
		// Called directly so the page refresh happens even when the controller index did not
		// change.
		pageConChanged();
	}

	/// <summary>
	/// The four tips buttons each open a help popup by a fixed configured id.
	/// </summary>
	private void refineTipsClick()
	{
		HotSingleton<TipsMgr>.Ins.OpenPopup(79, PopupViewType.HelpTips, TipsType.NormalItem);
	}

	private void refineTips1Click()
	{
		HotSingleton<TipsMgr>.Ins.OpenPopup(80, PopupViewType.HelpTips, TipsType.NormalItem);
	}

	private void refineTips2Click()
	{
		HotSingleton<TipsMgr>.Ins.OpenPopup(105, PopupViewType.HelpTips, TipsType.NormalItem);
	}

	private void refineTips3Click()
	{
		HotSingleton<TipsMgr>.Ins.OpenPopup(104, PopupViewType.HelpTips, TipsType.NormalItem);
	}

	/// <summary>
	/// Page 0 resets the operate and has-equipment controllers and leaves everything to
	/// identifyView; other pages drop the previous page's material slots before rebuilding.
	/// </summary>
	private void pageConChanged()
	{
		if (window.m_pageCon.selectedIndex == 0)
		{
			window.m_isOperateCon.selectedIndex = 0;
			window.m_isHaveEquip.selectedIndex = 0;
			identifyView.Show();
		}
		else
		{
			demandMater.Clear();
			resetViewData();
		}
	}

	/// <summary>
	/// Runs on equipment and bag list updates, including after server replies to refine, train and
	/// inlay requests; nowSelectBagItem survives, so the same item is reselected by Id.
	/// </summary>
	private void AckStrengthenUpdate()
	{
		resetViewData();
	}

	private void resetViewData()
	{
		// Takes the page snapshot first so that the click chain below sees the current page.
		pageIndex = window.m_pageCon.selectedIndex;
		(window.m_equipTypeList as GComponent).GetChildAt(nowSelecteEquipType).onClick.Call();
	}

	private void updateView()
	{
		// Pages 0 and 1 share the concise-entries selection type; no other page index changes
		// selectType.
		switch (pageIndex)
		{
		case 0:
		case 1:
			selectType = ComposeSelectType.EquipConciseEntries;
			break;
		case 2:
			selectType = ComposeSelectType.EquipArtifactDevelop;
			break;
		case 3:
			selectType = ComposeSelectType.EquipGem;
			break;
		}
		updateEquipSort();
	}

	private List<int> temporaryMythologyTrainProgress = new List<int>();

	/// <summary>
	/// Collects the first element of each cost pair, e.g. [[1001,2],[1002,1]] gives [1001,1002], as
	/// the id list for BagModel.GetFillReheatItem.
	/// </summary>
	private List<int> getCostIds(List<List<int>> cost)
	{
		List<int> list = new List<int>();
		for (int i = 0; i < cost.Count; i++)
		{
			list.Add(cost[i][0]);
		}
		return list;
	}

	private void updateEquipSort()
	{
		// Uses the list's selected index plus one as the EquipPos, matching the 1-based tab value
		// used in Show.
		EquipPos key = (EquipPos)(window.m_equipTypeList.selectedIndex + 1);
		if (equipSmithingItemList.ContainsKey(key))
		{
			showBagItemList = equipSmithingItemList[key];
			nowSelectEquipMinTypeIndex = 0;
			// Sort order: equipped items first (larger IsEquip first), then higher level, then
			// higher Score, then lower Id; the Id tie-break keeps the order stable across
			// refreshes.
			showBagItemList.Sort(delegate(BagItem a, BagItem b)
			{
				if (a.IsEquip != b.IsEquip)
				{
					return b.IsEquip - a.IsEquip;
				}
				if (a.EquipConfig.level != b.EquipConfig.level)
				{
					return b.EquipConfig.level - a.EquipConfig.level;
				}
				if (a.Score != b.Score)
				{
					return b.Score - a.Score;
				}
				return a.Id - b.Id;
			});
			// Clears the old selection before numItems re-renders, so the simulated click below
			// sets the only selection.
			window.m_equipList.SelectNone();
			window.m_equipList.numItems = showBagItemList.Count;
			// The previously selected item (matched by Id) takes priority over the item passed to
			// Show; when the transfer item is found it is consumed so later refreshes do not jump
			// back to it.
			for (int i = 0; i < showBagItemList.Count; i++)
			{
				BagItem bagItem = showBagItemList[i];
				if (nowSelectBagItem != null && nowSelectBagItem.Id == bagItem.Id)
				{
					nowSelectEquipMinTypeIndex = i;
					break;
				}
				if (openViewTransferItem != null && openViewTransferItem.Id == bagItem.Id)
				{
					nowSelectEquipMinTypeIndex = i;
					openViewTransferItem = null;
					break;
				}
			}
			window.m_isHaveEquip.selectedIndex = ((showBagItemList.Count > 0) ? 0 : 1);
			// Falls back to the first row if the index is past the list end.
			nowSelectEquipMinTypeIndex = ((nowSelectEquipMinTypeIndex > showBagItemList.Count) ? 0 : nowSelectEquipMinTypeIndex);
			window.m_equipList.ScrollToView(nowSelectEquipMinTypeIndex);
			// Scrolling first ensures that the target row has a child; clicking it runs
			// equipListRendererClick, which builds the page for that item.
			if ((window.m_equipList as GComponent).numChildren > 0)
			{
				(window.m_equipList as GComponent).GetChildAt(window.m_equipList.ItemIndexToChildIndex(nowSelectEquipMinTypeIndex)).onClick.Call();
			}
			return;
		}
		// No equipment of this position: show the empty state and disable the operation panel.
		showBagItemList.Clear();
		window.m_isHaveEquip.selectedIndex = 1;
		window.m_isOperateCon.selectedIndex = 1;
	}

	private void equipListRenderer(int index, GObject obj)
	{
		if (showBagItemList != null)
		{
			UI_composeItem composeItem = obj as UI_composeItem;
			BagItem bagItem = showBagItemList[index];
			CommonConfigItemData data = new CommonConfigItemData().Creation(bagItem.ConfigId, 0, 0, 0, bagItem.Bind);
			setItemData(composeItem.m_item, data);
			FGUIUtils.TryShowEquipMagicIcon(composeItem.m_item, bagItem);
			composeItem.m_name.text = bagItem.ItemName;
			composeItem.m_isPullOnCon.selectedIndex = bagItem.IsEquip;
			composeItem.m_level.SetVar("level", bagItem.EquipConfig.level.ToString()).SetVar("name", FGUIUtils.getEquipPosName(bagItem.EquipConfig.tab)).FlushVars();
			// The row index stored here is what equipListRendererClick uses to find the BagItem.
			composeItem.data = index;
			composeItem.onClick.Add(equipListRendererClick);
		}
	}

	private void equipListRendererClick(EventContext obj)
	{
		nowSelectEquipMinTypeIndex = (int)obj.sender.data;
		// Choosing a different item resets the develop level so the develop page opens at the new
		// item's own level.
		if (nowSelectBagItem != null && nowSelectBagItem.Id != showBagItemList[nowSelectEquipMinTypeIndex].Id)
		{
			equipDevelopLevelIndex = 0;
		}
		nowSelectBagItem = showBagItemList[nowSelectEquipMinTypeIndex];
		switch (pageIndex)
		{
		case 0:
			break;
		case 1:
			// Refine needs an entry config with a positive second value, which the renderers use
			// as the count of open entry slots; otherwise the operation panel is disabled.
			if (nowSelectBagItem.EquipConfig != null && nowSelectBagItem.EquipConfig.entry.Count > 1 && nowSelectBagItem.EquipConfig.entry[1] > 0)
			{
				window.m_isOperateCon.selectedIndex = 0;
				updateEquipArtifactRefineView();
			}
			else
			{
				window.m_isOperateCon.selectedIndex = 1;
			}
			break;
		case 2:
			window.m_isOperateCon.selectedIndex = 0;
			// Drops the fodder chosen for the previous item so its experience is not counted for
			// the new one.
			if (demandMater.Count > 1)
			{
				demandMater[1].itemData = null;
			}
			updateEquipArtifactDevelopView();
			break;
		case 3:
			// Gem inlay needs both jewel values: jewel[0] is the hole count and jewel[1] the
			// number of open holes.
			if (nowSelectBagItem.EquipConfig != null && nowSelectBagItem.EquipConfig.jewel.Count > 1)
			{
				window.m_isOperateCon.selectedIndex = 0;
				gemViewShow();
			}
			else
			{
				window.m_isOperateCon.selectedIndex = 1;
			}
			break;
		}
	}

	private void equipTypeListClick(EventContext obj)
	{
		// Changing type resets the develop level; reclicking the same tab keeps it, which is how
		// refreshes keep the viewed level.
		int equipType = (int)obj.sender.data;
		if (equipType != nowSelecteEquipType)
		{
			nowSelecteEquipType = equipType;
			equipDevelopLevelIndex = 0;
		}
		// List type 0 on the identify page and 2 on the other pages, passed as is to BagModel.
		int listType = 0;
		if (pageIndex != 0)
		{
			listType = 2;
		}
		equipSmithingItemList = HotSingleton<BagModel>.Ins.GetEquipSmithingItemList(EquipCultivateBagList.EquipArtifact, listType);
		updateView();
		// updateView sets the has-equipment controller; when it reports none, the operation panel
		// is forced off as well.
		if (window.m_isHaveEquip.selectedIndex == 1)
		{
			window.m_isOperateCon.selectedIndex = 1;
		}
	}

	/// <summary>
	/// Receives the items picked in BagComposeSelectWindow and stores them in the slot recorded in
	/// nowIndex; an empty pick clears that slot, and an out-of-range nowIndex is ignored.
	/// </summary>
	private void UpdateView(List<BagItem> bagItem)
	{
		if (bagItem.Count > 0)
		{
			BagItem firstItem = bagItem[0];
			if (nowIndex < demandMater.Count)
			{
				demandMater[nowIndex].itemData = bagItem;
				// The slot id follows the first chosen item, so the renderer shows what was
				// actually chosen.
				demandMater[nowIndex].id = firstItem.ConfigId;
			}
		}
		else if (nowIndex < demandMater.Count)
		{
			demandMater[nowIndex].itemData = null;
		}
		switch (pageIndex)
		{
		case 0:
			break;
		case 1:
			// Setting numItems re-renders the refine material and lucky rows with the new slot
			// contents.
			refineView.m_materialsList.numItems = 1;
			refineView.m_luckyList.numItems = 2;
			break;
		case 2:
			updateEquipArtifactDevelopView();
			break;
		case 3:
			equipArtifactGemInlayView.m_materialsList.numItems = demandMater.Count;
			break;
		}
	}

	/// <summary>
	/// Returns the bag items with this config id, or null instead of an empty list when none are
	/// owned.
	/// </summary>
	public List<BagItem> setDefaultFillMaterList(int configId)
	{
		List<BagItem> bagItemListByConfigId = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(configId);
		if (bagItemListByConfigId.Count > 0)
		{
			return bagItemListByConfigId;
		}
		return null;
	}

	private void materListRenderer(int index, GObject obj)
	{
		// Gem page: slot 0 is the equipment, slot 1 the gem to inlay; slot 0 gets no click
		// handler.
		if (selectType == ComposeSelectType.EquipGem)
		{
			UI_gemMaterItem materItem = obj as UI_gemMaterItem;
			UI_ItemPublicFrame item = materItem.m_item;
			if (index >= demandMater.Count)
			{
				return;
			}
			BagMaterData bagMaterData = demandMater[index];
			if (bagMaterData.itemData == null)
			{
				// An empty slot with a known id shows that item greyed in; with no id it shows a
				// blank frame, with the add marker on every slot but slot 0.
				if (bagMaterData.id != 0)
				{
					CommonConfigItemData emptyData = new CommonConfigItemData().Creation(bagMaterData.id, 0, 0, 0, 0, true);
					setItemData(item, emptyData);
					materItem.title = FGUIUtils.GetItemName(bagMaterData.id, false);
				}
				else
				{
					item.m_qualityCon.selectedIndex = 7;
					if (index != 0)
					{
						item.m_isShowAddCon.selectedIndex = 1;
					}
					materItem.title = "";
					item.m_itemIcon.url = "";
					item.m_isMaxCount.selectedIndex = 0;
					item.m_num.SetVar("num", "").FlushVars();
				}
			}
			else
			{
				item.m_isShowAddCon.selectedIndex = 0;
				if (index == 0)
				{
					CommonConfigEquipData equipData = new CommonConfigEquipData(nowSelectBagItem, 1);
					setItemData(item, equipData);
					materItem.title = FGUIUtils.GetItemName(nowSelectBagItem.ConfigId, false);
				}
				else
				{
					CommonConfigItemData materData = new CommonConfigItemData().Creation(bagMaterData.id, 0, bagMaterData.OwnItemNum, bagMaterData.itemNum, 0);
					setItemData(item, materData);
				}
				// The title lists every attribute of the first chosen item as translated name plus
				// signed value, joined with no separator.
				if (bagMaterData.itemData.Count > 0 && bagMaterData.itemData[0].ItemAttrs.Count > 0)
				{
					string text = "";
					foreach (KeyValuePair<int, int> itemAttr in bagMaterData.itemData[0].ItemAttrs)
					{
						text = text + FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(itemAttr.Key).chinese) + HotSingleton<BagModel>.Ins.showAddOrSub(itemAttr.Value, true, bagMaterData.itemData[0]);
					}
					materItem.title = text;
				}
				else if (index != 0)
				{
					materItem.title = "";
				}
			}
			if (index != 0)
			{
				materItem.data = index;
				materItem.onClick.Add(materListRenderClick);
			}
		}
		else if (selectType == ComposeSelectType.EquipArtifactDevelop)
		{
			// Develop page: slot 0 is the growth item, slot 1 the fodder equipment.
			UI_gemMaterItem materItem = obj as UI_gemMaterItem;
			UI_ItemPublicFrame item = materItem.m_item;
			if (index >= demandMater.Count)
			{
				return;
			}
			BagMaterData bagMaterData = demandMater[index];
			if (bagMaterData.itemData == null)
			{
				if (bagMaterData.id != 0)
				{
					CommonConfigItemData emptyData = new CommonConfigItemData().Creation(bagMaterData.id, 0, 0, 0, 0, true);
					setItemData(item, emptyData);
					materItem.title = FGUIUtils.GetItemName(bagMaterData.id, false);
				}
				else
				{
					item.m_qualityCon.selectedIndex = 7;
					if (index != 0)
					{
						item.m_isShowAddCon.selectedIndex = 1;
					}
					materItem.title = FGUIUtils.FormatStringByLangID(72931);
					item.m_itemIcon.url = "";
					item.m_isMaxCount.selectedIndex = 0;
					item.m_num.SetVar("num", "").FlushVars();
					item.m_magicCtrl.selectedIndex = 0;
					item.m_bindCtrl.selectedIndex = 0;
				}
			}
			else
			{
				item.m_isShowAddCon.selectedIndex = 0;
				if (index == 0)
				{
					// Needed growth items equal slot 1's OwnItemNum times a multiplier:
					// mythologyEquipGrowItemNum1 when viewing the equipment's current level, Num2
					// for an earlier level; e.g. 3 and a multiplier of 2 need 6, and 0 or less is
					// shown as 1.
					int needNum = 0;
					if (demandMater.Count > 1)
					{
						needNum = demandMater[1].OwnItemNum;
					}
					if (equipDevelopLevelIndex != nowSelectBagItem.EquipConfig.level)
					{
						needNum *= ConfigAllControlVO.mythologyEquipGrowItemNum2;
					}
					else
					{
						needNum *= ConfigAllControlVO.mythologyEquipGrowItemNum1;
					}
					CommonConfigItemData growItemData = new CommonConfigItemData().Creation(bagMaterData.id, 0, (int)HotSingleton<BagModel>.Ins.GetBagItemCount(bagMaterData.id), (needNum <= 0) ? 1 : needNum, 0, true);
					setItemData(item, growItemData);
					materItem.title = FGUIUtils.GetItemName(bagMaterData.id, false);
				}
				else
				{
					// Shows the last chosen fodder item and the number chosen out of a max of 1,
					// red below 1 and white otherwise.
					CommonConfigEquipData equipData = new CommonConfigEquipData(bagMaterData.itemData[bagMaterData.itemData.Count - 1], 1, 0, false);
					setItemData(item, equipData);
					item.m_isMaxCount.selectedIndex = 1;
					if (bagMaterData.itemData.Count < 1)
					{
						item.m_num.SetVar("num", bagMaterData.itemData.Count.ToString()).SetVar("color", "#FF0000").SetVar("MaxNum", "1")
							.FlushVars();
					}
					else
					{
						item.m_num.SetVar("num", bagMaterData.itemData.Count.ToString()).SetVar("color", "#FFFFFF").SetVar("MaxNum", "1")
							.FlushVars();
					}
					materItem.title = FGUIUtils.GetItemName(bagMaterData.itemData[bagMaterData.itemData.Count - 1].ConfigId, false);
				}
			}
			if (index != 0)
			{
				materItem.data = index;
				materItem.onClick.Add(materListRenderClick);
			}
		}
		else
		{
			// Refine page: an empty slot shows the configured item greyed with its need count; a
			// filled slot shows its first item with that item's own Id, so tips describe the exact
			// instance.
			UI_gemMaterItem materItem = obj as UI_gemMaterItem;
			UI_ItemPublicFrame item = materItem.m_item;
			if (index >= demandMater.Count)
			{
				return;
			}
			BagMaterData bagMaterData = demandMater[index];
			if (bagMaterData.itemData == null)
			{
				item.m_isShowAddCon.selectedIndex = 1;
				CommonConfigItemData emptyData = new CommonConfigItemData().Creation(bagMaterData.id, 0, 0, bagMaterData.itemNum, 0);
				setItemData(item, emptyData);
				item.m_isGrayed.selectedIndex = 1;
				materItem.title = FGUIUtils.GetItemName(bagMaterData.id, false);
			}
			else
			{
				item.m_isShowAddCon.selectedIndex = 0;
				if (bagMaterData.itemData.Count > 0)
				{
					CommonConfigItemData materData = new CommonConfigItemData().Creation(bagMaterData.itemData[0].ConfigId, 0, bagMaterData.OwnItemNum, 0, bagMaterData.itemData[0].Bind);
					materData.Id = bagMaterData.itemData[0].Id;
					setItemData(item, materData);
					materItem.title = bagMaterData.itemData[0].ItemName;
				}
				item.m_isGrayed.selectedIndex = 0;
			}
			// In this branch the handler and index go on the inner frame, not on the row.
			item.data = index;
			item.onClick.Add(materListRenderClick);
		}
	}

	private void materListRenderClick(EventContext obj)
	{
		// The slot index comes from the row or frame data set by the renderers; stale indices past
		// the slot list are ignored.
		int index = (int)obj.sender.data;
		if (index >= demandMater.Count)
		{
			return;
		}
		// Recorded before the selection window opens so that UpdateView writes the pick into this
		// slot.
		nowIndex = index;
		BagMaterData bagMaterData = demandMater[index];
		// When every gem hole is filled, slot 1 holds the last inlaid jewel, so clicking shows its
		// tips instead of a picker.
		if (selectType == ComposeSelectType.EquipGem && index != 0 && nowSelectBagItem.Jewels.Count == equipArtifactGemInlayView.m_gemList.numItems)
		{
			HotSingleton<TipsMgr>.Ins.OpenPopup(bagMaterData.id, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj.sender, bagMaterData.itemData[0]);
		}
		else if (selectType == ComposeSelectType.EquipArtifactDevelop && index != 0)
		{
			// A full develop bar blocks choosing more fodder and shows a language tip.
			if (developView.m_developBar.value >= developView.m_developBar.max)
			{
				HotSingleton<TipsMgr>.Ins.ShowLanguageTips(72952);
			}
			else
			{
				// Develop selection also passes the slot's equipConfigId, which the other pages
				// leave out.
				ComposeSelectParam param = ComposeSelectParam.Create(selectType, bagMaterData.Param, bagMaterData.id, index, bagMaterData.itemData, null, bagMaterData.equipConfigId);
				Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(param);
			}
		}
		else
		{
			ComposeSelectParam param = ComposeSelectParam.Create(selectType, bagMaterData.Param, bagMaterData.id, index, bagMaterData.itemData);
			Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(param);
		}
	}

	private void updateEquipArtifactRefineView()
	{
		if (nowSelectBagItem != null)
		{
			CommonConfigEquipData data = new CommonConfigEquipData(nowSelectBagItem, 1);
			setItemData(refineView.m_item, data);
			// With no existing entries the lucky options are meaningless, so any option selection
			// is cleared.
			if (nowSelectBagItem.EquipEntry.Count <= 0)
			{
				refineView.m_luckySelectList.SelectNone();
			}
			// A staged refine result switches to the retain/cancel state; the renderers then lock
			// entry selection and show the staged values.
			if (nowSelectBagItem.EquipEntryRefineStaging != null && nowSelectBagItem.EquipEntryRefineStaging.Count > 0)
			{
				refineView.m_isUpgradeCon.selectedIndex = 1;
			}
			else
			{
				refineView.m_isUpgradeCon.selectedIndex = 0;
			}
			// Both columns show entry[0] rows: current entries, open empty slots and locked slots.
			refineView.m_refineAttriList1.numItems = nowSelectBagItem.EquipConfig.entry[0];
			refineView.m_refineAttriList2.numItems = nowSelectBagItem.EquipConfig.entry[0];
			updateRefineViewAllMaterShow();
		}
	}

	private void updateRefineViewAllMaterShow()
	{
		// The number of locked entries picks the cost row, so costs change as entries are locked.
		int selectCount = refineView.m_refineAttriList1.GetSelection().Count;
		int luckyCount = 0;
		int offset = 0;
		// Tiers 1 to 3 are flattened into demandMater in order: tier 1 costs come first and fill
		// the materials list, and later tiers fill the lucky list. A tier with no config is
		// skipped and does not advance the offset.
		for (int i = 1; i <= 3; i++)
		{
			ConfigConciseEntriesVO configConciseEntriesVO = HotSingleton<ConfigConciseEntriesMgr>.Ins.getConfigConciseEntriesVO(2, i, selectCount);
			if (configConciseEntriesVO == null)
			{
				continue;
			}
			// Prefilled bag items for every cost id, limited to bound items when the equipment's
			// Bind is 1; each cost id is then looked up in this map.
			Dictionary<int, List<BagItem>> fillReheatItem = HotSingleton<BagModel>.Ins.GetFillReheatItem(getCostIds(configConciseEntriesVO.weight), nowSelectBagItem.Bind == 1);
			for (int j = 0; j < configConciseEntriesVO.weight.Count; j++)
			{
				int materIndex = j + offset;
				List<int> cost = configConciseEntriesVO.weight[j];
				// Existing slots are updated in place so chosen items survive; only missing slots
				// are appended, and slots past the new total stay in the list.
				if (materIndex < demandMater.Count)
				{
					demandMater[materIndex].setBagMaterData(cost[0], cost[1], configConciseEntriesVO.id, i, fillReheatItem[cost[0]], configConciseEntriesVO);
				}
				else
				{
					BagMaterData materData = new BagMaterData(cost[0], cost[1], configConciseEntriesVO.id, i, fillReheatItem[cost[0]], configConciseEntriesVO, true);
					demandMater.Add(materData);
				}
			}
			offset += configConciseEntriesVO.weight.Count;
			if (i != 1)
			{
				luckyCount += configConciseEntriesVO.weight.Count;
				continue;
			}
			// Tier 1 also supplies the currency costs from weight1 for the consume list.
			updateMaterialsShow(refineView.m_consumeList, configConciseEntriesVO.weight1);
			refineView.m_materialsList.numItems = configConciseEntriesVO.weight.Count;
		}
		refineView.m_luckyList.numItems = luckyCount;
	}

	private void luckyListRenderer(int index, GObject obj)
	{
		UI_gemMaterItem materItem = obj as UI_gemMaterItem;
		// Lucky row n maps to slot n+1, which lines up with the flattened order when tier 1 has
		// exactly one cost.
		int materIndex = index + 1;
		UI_ItemPublicFrame item = materItem.m_item;
		if (materIndex >= demandMater.Count)
		{
			return;
		}
		BagMaterData bagMaterData = demandMater[materIndex];
		if (bagMaterData.itemData == null)
		{
			item.m_isShowAddCon.selectedIndex = 1;
			CommonConfigItemData emptyData = new CommonConfigItemData().Creation(bagMaterData.id, 0, 0, bagMaterData.itemNum, 0);
			setItemData(item, emptyData);
			materItem.title = FGUIUtils.GetItemName(bagMaterData.id, false);
			item.m_isGrayed.selectedIndex = 1;
		}
		else
		{
			item.m_isShowAddCon.selectedIndex = 0;
			CommonConfigItemData materData = new CommonConfigItemData().Creation(bagMaterData.id, 0, bagMaterData.OwnItemNum, bagMaterData.itemNum, 0);
			setItemData(item, materData);
			item.m_isGrayed.selectedIndex = 0;
			materItem.title = FGUIUtils.GetItemName(bagMaterData.id, false);
		}
		materItem.data = materIndex;
		materItem.onClick.Add(materListRenderClick);
	}

	private void refineAttriList1Renderer(int index, GObject obj)
	{
		UI_artifactRefineAttriItem attriItem = obj as UI_artifactRefineAttriItem;
		// Rows are recycled, so selection, lock icon, touch and type are reset before being set
		// for this row.
		attriItem.selected = false;
		attriItem.m_lockIcon.visible = false;
		attriItem.touchable = false;
		attriItem.m_typeCon.selectedIndex = 0;
		if (index < nowSelectBagItem.EquipEntry.Count)
		{
			// Entries can be locked only while no staged result is pending; locking is the row's
			// selected state, starting from IsLocked.
			if (refineView.m_isUpgradeCon.selectedIndex == 0)
			{
				attriItem.touchable = true;
				attriItem.m_lockIcon.visible = true;
			}
			EquipEntryData equipEntryData = nowSelectBagItem.EquipEntry[index];
			attriItem.m_attriStateCon.selectedIndex = 0;
			attriItem.selected = equipEntryData.IsLocked;
			ConfigThesaurusVO thesaurusVO = HotSingleton<ConfigThesaurusMgr>.Ins.getVO(equipEntryData.ConfigId);
			if (thesaurusVO != null)
			{
				if (equipEntryData.Attr != null && equipEntryData.Attr.Count > 1)
				{
					int attriValue = equipEntryData.Attr[1];
					attriItem.m_attriBar.value = attriValue;
					attriItem.m_attriBar.max = HotSingleton<ConfigThesaurusMgr>.Ins.getAttriMax(equipEntryData.ConfigId);
					// Bar text is "value/max" after converting the stored integer and the max
					// through Utils' float helpers.
					attriItem.m_attriBar.titleText = $"{Utils.FloatFormat(Utils.ConvertIntToFloat(attriValue))}/{Utils.FloatFormat(Utils.ConvertDoubleToFloat(attriItem.m_attriBar.max))}";
				}
				// Thesaurus type 1 entries are plain attributes named by Attr[0]; other types are
				// skills described from Attr[0] and Attr[1].
				if (thesaurusVO.type == 1)
				{
					attriItem.m_attriName.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(equipEntryData.Attr[0]).chinese);
				}
				else
				{
					attriItem.m_attriName.text = HotSingleton<ConfigEntrySkillsMgr>.Ins.getDescriptionId(equipEntryData.Attr[0], equipEntryData.Attr[1]);
				}
			}
		}
		else if (index < nowSelectBagItem.EquipConfig.entry[1])
		{
			attriItem.m_attriStateCon.selectedIndex = 1;
			attriItem.m_attriName.text = FGUIUtils.FormatStringByLangID(20144);
		}
		else
		{
			attriItem.m_attriStateCon.selectedIndex = 2;
			attriItem.m_attriName.text = FGUIUtils.FormatStringByLangID(20120, HotSingleton<ConfigEquipMgr>.Ins.getRefineUnLockLevel(nowSelectBagItem.ConfigId, index + 1));
		}
		attriItem.onClick.Add(refineAttriList1RendererClick);
	}

	private void refineAttriList1RendererClick(EventContext obj)
	{
		GButton gButton = obj.sender as GButton;
		List<int> selection = refineView.m_refineAttriList1.GetSelection();
		// Rejects a new lock once the selection count reaches entry[1], e.g. with entry[1] = 4 and
		// 4 selected the click is undone and a tip shown.
		if (nowSelectBagItem.EquipConfig.entry[1] - selection.Count <= 0 && gButton.selected)
		{
			gButton.selected = false;
			HotSingleton<TipsMgr>.Ins.ShowLanguageTips(20200);
		}
		else
		{
			// Locking changes the cost tier, so costs are recomputed and the preview column
			// redrawn.
			updateRefineViewAllMaterShow();
			refineView.m_refineAttriList2.numItems = nowSelectBagItem.EquipConfig.entry[0];
		}
	}

	private void refineAttriList2Renderer(int index, GObject obj)
	{
		UI_artifactRefineAttriItem attriItem = obj as UI_artifactRefineAttriItem;
		attriItem.m_typeCon.selectedIndex = 1;
		// With a staged result pending, the preview column shows the staged entries instead of a
		// forecast.
		if (refineView.m_isUpgradeCon.selectedIndex == 1)
		{
			if (index < nowSelectBagItem.EquipEntryRefineStaging.Count)
			{
				EquipEntryData equipEntryData = nowSelectBagItem.EquipEntryRefineStaging[index];
				attriItem.m_attriStateCon.selectedIndex = 0;
				ConfigThesaurusVO thesaurusVO = HotSingleton<ConfigThesaurusMgr>.Ins.getVO(equipEntryData.ConfigId);
				if (thesaurusVO != null)
				{
					if (equipEntryData.Attr != null && equipEntryData.Attr.Count > 1)
					{
						int attriValue = equipEntryData.Attr[1];
						attriItem.m_attriBar.value = attriValue;
						attriItem.m_attriBar.max = HotSingleton<ConfigThesaurusMgr>.Ins.getAttriMax(equipEntryData.ConfigId);
						attriItem.m_attriBar.titleText = $"{Utils.FloatFormat(Utils.ConvertIntToFloat(attriValue))}/{Utils.FloatFormat(Utils.ConvertDoubleToFloat(attriItem.m_attriBar.max))}";
					}
					if (thesaurusVO.type == 1)
					{
						attriItem.m_attriName.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(equipEntryData.Attr[0]).chinese);
					}
					else
					{
						attriItem.m_attriName.text = HotSingleton<ConfigEntrySkillsMgr>.Ins.getDescriptionId(equipEntryData.Attr[0], equipEntryData.Attr[1]);
					}
				}
			}
			else if (index < nowSelectBagItem.EquipConfig.entry[1])
			{
				attriItem.m_attriStateCon.selectedIndex = 1;
				attriItem.m_attriName.text = FGUIUtils.FormatStringByLangID(20144);
			}
			else
			{
				attriItem.m_attriStateCon.selectedIndex = 2;
				attriItem.m_attriName.text = FGUIUtils.FormatStringByLangID(20120, HotSingleton<ConfigEquipMgr>.Ins.getRefineUnLockLevel(nowSelectBagItem.ConfigId, index + 1));
			}
			return;
		}
		// Reads the lock state from the same row of the first column.
		GButton gButton = refineView.m_refineAttriList1.GetChildAt(index) as GButton;
		if (index < nowSelectBagItem.EquipEntry.Count)
		{
			EquipEntryData entryData = nowSelectBagItem.EquipEntry[index];
			attriItem.m_attriStateCon.selectedIndex = 0;
			ConfigThesaurusVO entryThesaurusVO = HotSingleton<ConfigThesaurusMgr>.Ins.getVO(entryData.ConfigId);
			// Locked entries keep their current name and value in the preview.
			if (gButton.selected)
			{
				if (entryThesaurusVO != null)
				{
					if (entryData.Attr != null && entryData.Attr.Count > 1)
					{
						int attriValue = entryData.Attr[1];
						attriItem.m_attriBar.value = attriValue;
						attriItem.m_attriBar.max = HotSingleton<ConfigThesaurusMgr>.Ins.getAttriMax(entryData.ConfigId);
						attriItem.m_attriBar.titleText = $"{Utils.FloatFormat(Utils.ConvertIntToFloat(attriValue))}/{Utils.FloatFormat(Utils.ConvertDoubleToFloat(attriItem.m_attriBar.max))}";
					}
					if (entryThesaurusVO.type == 1)
					{
						attriItem.m_attriName.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(entryData.Attr[0]).chinese);
					}
					else
					{
						attriItem.m_attriName.text = HotSingleton<ConfigEntrySkillsMgr>.Ins.getDescriptionId(entryData.Attr[0], entryData.Attr[1]);
					}
				}
			}
			else
			{
				// Unlocked entries depend on the lucky option: none (-1) hides both name and
				// value; option 0 keeps the value bar but hides the name; option 1 keeps the name
				// and hides the value.
				switch (refineView.m_luckySelectList.selectedIndex)
				{
				case -1:
					attriItem.m_attriName.text = "???";
					attriItem.m_attriBar.value = 0.0;
					attriItem.m_attriBar.max = 100.0;
					attriItem.m_attriBar.titleText = "???";
					break;
				case 0:
					if (entryData.Attr != null && entryData.Attr.Count > 1)
					{
						int attriValue = entryData.Attr[1];
						attriItem.m_attriBar.value = attriValue;
						attriItem.m_attriBar.max = HotSingleton<ConfigThesaurusMgr>.Ins.getAttriMax(entryData.ConfigId);
						attriItem.m_attriBar.titleText = "";
					}
					attriItem.m_attriName.text = "???";
					break;
				default:
					if (entryThesaurusVO.type == 1)
					{
						attriItem.m_attriName.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(entryData.Attr[0]).chinese);
					}
					else
					{
						attriItem.m_attriName.text = HotSingleton<ConfigEntrySkillsMgr>.Ins.getDescriptionId(entryData.Attr[0], entryData.Attr[1]);
					}
					attriItem.m_attriBar.value = 0.0;
					attriItem.m_attriBar.max = 100.0;
					attriItem.m_attriBar.titleText = "???";
					break;
				}
			}
		}
		else if (index < nowSelectBagItem.EquipConfig.entry[1])
		{
			attriItem.m_attriName.text = "???";
			attriItem.m_attriBar.value = 0.0;
			attriItem.m_attriBar.max = 100.0;
			attriItem.m_attriBar.titleText = "???";
		}
		else
		{
			attriItem.m_attriStateCon.selectedIndex = 2;
			attriItem.m_attriName.text = FGUIUtils.FormatStringByLangID(20120, HotSingleton<ConfigEquipMgr>.Ins.getRefineUnLockLevel(nowSelectBagItem.ConfigId, index + 1));
		}
	}

	private void refineUpgradeButtonClick()
	{
		// No material slots means the refine costs were never built, so only the tip is shown.
		if (demandMater.Count <= 0)
		{
			HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70499);
			return;
		}
		if (mainMater == null)
		{
			mainMater = new List<List<int>>();
		}
		mainMater.Clear();
		bool isShowTips = false;
		int selectIndex = 0;
		// Lucky option to request mode: none gives 0, option 0 gives 2, option 1 gives 3.
		selectIndex = ((refineView.m_luckySelectList.selectedIndex == -1) ? 
			0 : 
			((refineView.m_luckySelectList.selectedIndex == 0) ? 
				2 : 
				3));
		for (int i = 0; i < demandMater.Count; i++)
		{
			// Slots with no items or with index 0 contribute nothing to the request.
			if (demandMater[i].itemData == null || demandMater[i].index == 0)
			{
				continue;
			}
			for (int j = 0; j < demandMater[i].itemData.Count; j++)
			{
				List<int> item = new List<int>
				{
					demandMater[i].itemData[j].Id,
					demandMater[i].itemData[j].Count
				};
				// Mode 0 sends only slot 0's items, mode 2 adds slot 1 and mode 3 adds slot 2, so
				// only the chosen lucky material is consumed.
				if (selectIndex == 0 && i == 0)
				{
					mainMater.Add(item);
					// An equipment with Bind 0 or 4 that would use a material with any other Bind
					// value triggers the extra confirmation.
					if ((nowSelectBagItem.Bind == 0 || nowSelectBagItem.Bind == 4) && demandMater[i].itemData[0].Bind != 0 && demandMater[i].itemData[0].Bind != 4)
					{
						isShowTips = true;
					}
				}
				if (selectIndex == 2 && (i == 0 || i == 1))
				{
					mainMater.Add(item);
					if ((nowSelectBagItem.Bind == 0 || nowSelectBagItem.Bind == 4) && demandMater[i].itemData[0].Bind != 0 && demandMater[i].itemData[0].Bind != 4)
					{
						isShowTips = true;
					}
				}
				if (selectIndex == 3 && (i == 0 || i == 2))
				{
					mainMater.Add(item);
					if ((nowSelectBagItem.Bind == 0 || nowSelectBagItem.Bind == 4) && demandMater[i].itemData[0].Bind != 0 && demandMater[i].itemData[0].Bind != 4)
					{
						isShowTips = true;
					}
				}
			}
		}
		// Bind 3 equipment always asks first, then the bind confirmation if needed; the lock
		// selection is read when the request is finally sent.
		if (nowSelectBagItem.Bind == 3)
		{
			HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180009, delegate
			{
				if (isShowTips)
				{
					HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(127000, delegate
					{
						HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 0, mainMater, selectIndex, nowSelectBagItem.IsEquip, refineView.m_refineAttriList1.GetSelection());
					});
				}
				else
				{
					HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 0, mainMater, selectIndex, nowSelectBagItem.IsEquip, refineView.m_refineAttriList1.GetSelection());
				}
			});
		}
		else if (isShowTips)
		{
			HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(127000, delegate
			{
				HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 0, mainMater, selectIndex, nowSelectBagItem.IsEquip, refineView.m_refineAttriList1.GetSelection());
			});
		}
		else
		{
			HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 0, mainMater, selectIndex, nowSelectBagItem.IsEquip, refineView.m_refineAttriList1.GetSelection());
		}
	}

	private void refineRetainButtonClick()
	{
		// Mode 1 with no materials or locks, used by the retain button while a staged result is
		// shown.
		HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 1, null, 0, nowSelectBagItem.IsEquip, null);
	}

	private void refineCancelButtonClick()
	{
		// Mode 2 with no materials or locks, used by the cancel button for a staged result.
		HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqEquipRefine(nowSelectBagItem.Id, 2, null, 0, nowSelectBagItem.IsEquip, null);
	}

	private void refineLuckySelectListRenderer(int index, GObject obj)
	{
		(obj as GButton).data = index;
		(obj as GButton).changeStateOnClick = false;
		(obj as GButton).onClick.Add(refineLuckySelectButtonClick);
	}

	private void refineLuckySelectButtonClick(EventContext obj)
	{
		GButton gButton = obj.sender as GButton;
		// Selecting either option needs at least one existing entry and deselects the other
		// option; deselecting needs no check.
		if ((int)gButton.data == 1)
		{
			if (gButton.selected)
			{
				if (nowSelectBagItem.EquipEntry.Count <= 0)
				{
					gButton.selected = false;
					HotSingleton<TipsMgr>.Ins.ShowLanguageTips(20191);
					return;
				}
				((refineView.m_luckySelectList as GComponent).GetChildAt(0) as GButton).selected = false;
			}
		}
		else if (gButton.selected)
		{
			if (nowSelectBagItem.EquipEntry.Count <= 0)
			{
				gButton.selected = false;
				HotSingleton<TipsMgr>.Ins.ShowLanguageTips(20191);
				return;
			}
			((refineView.m_luckySelectList as GComponent).GetChildAt(1) as GButton).selected = false;
		}
		// The preview column depends on the lucky option, so it is redrawn after every change.
		refineView.m_refineAttriList2.numItems = nowSelectBagItem.EquipConfig.entry[0];
	}

	private void updateEquipArtifactDevelopView()
	{
		if (nowSelectBagItem == null)
		{
			return;
		}
		// A 0 level index means the equipment's own level; arrows are hidden at level 1 and at the
		// equipment's level.
		if (equipDevelopLevelIndex == 0)
		{
			equipDevelopLevelIndex = nowSelectBagItem.EquipConfig.level;
		}
		developView.m_leftButton.visible = true;
		developView.m_rightButton.visible = true;
		if (equipDevelopLevelIndex <= 1)
		{
			developView.m_leftButton.visible = false;
		}
		if (equipDevelopLevelIndex >= nowSelectBagItem.EquipConfig.level)
		{
			developView.m_rightButton.visible = false;
		}
		// Slot 0 (growth item) is created once per page visit; slot 1 (fodder) is created or
		// updated with the viewed level while keeping the items already chosen.
		if (demandMater.Count <= 0)
		{
			demandMater.Add(new BagMaterData(ConfigAllControlVO.mythologyEquipGrowItem, 1, 0, 0, new List<BagItem>
			{
				nowSelectBagItem
			}, null));
		}
		if (demandMater.Count < 2)
		{
			BagMaterData developMater = new BagMaterData(0, 1, equipDevelopLevelIndex, 1, null, nowSelectBagItem);
			demandMater.Add(developMater);
		}
		else
		{
			demandMater[1].setBagMaterData(0, 1, equipDevelopLevelIndex, 1, demandMater[1].itemData, nowSelectBagItem);
		}
		CommonConfigEquipData data = new CommonConfigEquipData(nowSelectBagItem, 1);
		setItemData(developView.m_item, data);
		// The shown name is the same-type equipment at the viewed level, not the item's own name.
		ConfigEquipVO equipVOByLevelAndType = HotSingleton<ConfigEquipMgr>.Ins.getEquipVOByLevelAndType(nowSelectBagItem.EquipConfig.equipmentType, equipDevelopLevelIndex);
		if (equipVOByLevelAndType != null)
		{
			developView.m_itemName.text = FGUIUtils.GetItemName(equipVOByLevelAndType.id, false);
		}
		// The up-level button appears only when a config exists for the next level of this
		// equipment type.
		developView.m_developUpLevelButton.visible = HotSingleton<ConfigEquipMgr>.Ins.getEquipVOByLevelAndType(nowSelectBagItem.EquipConfig.equipmentType, nowSelectBagItem.EquipConfig.level + 1) != null;
		mythologyFixedAttrsKeyList = nowSelectBagItem.MythologyFixedAttrs.Keys.ToList();
		mythologyRandomAttrsKeyList = nowSelectBagItem.MythologyRandomAttrs.Keys.ToList();
		equipDevelopAddExpNum = 0;
		// Each chosen fodder adds the Exp configured for its tab, Character and level; fodder
		// without a config adds nothing.
		if (demandMater != null && demandMater.Count > 0 && demandMater[1].itemData != null && demandMater[1].itemData.Count > 0)
		{
			for (int i = 0; i < demandMater[1].itemData.Count; i++)
			{
				ConfigMythologyExpVO expVO = HotSingleton<ConfigMythologyExpMgr>.Ins.getVOByRankAndLevel(demandMater[1].itemData[i].EquipConfig.tab, demandMater[1].itemData[i].Character, demandMater[1].itemData[i].EquipConfig.level);
				if (expVO != null)
				{
					equipDevelopAddExpNum += expVO.Exp;
				}
			}
		}
		ConfigMythologyGrowVO growVO = HotSingleton<ConfigMythologyGrowMgr>.Ins.getVO(equipDevelopLevelIndex);
		if (growVO != null)
		{
			developView.m_developBar.max = growVO.growCost;
		}
		// Copy of the train progress with the viewed level's entry raised by the fodder experience
		// and capped at growCost, e.g. 70 + 50 with cost 100 gives 100; the attribute preview uses
		// it.
		temporaryMythologyTrainProgress.Clear();
		for (int j = 0; j < nowSelectBagItem.MythologyTrainProgress.Count; j++)
		{
			if (j == equipDevelopLevelIndex - 1)
			{
				temporaryMythologyTrainProgress.Add((equipDevelopAddExpNum + nowSelectBagItem.MythologyTrainProgress[j] > growVO.growCost) ? growVO.growCost : (equipDevelopAddExpNum + nowSelectBagItem.MythologyTrainProgress[j]));
			}
			else
			{
				temporaryMythologyTrainProgress.Add(nowSelectBagItem.MythologyTrainProgress[j]);
			}
		}
		developView.m_attriList.numItems = mythologyFixedAttrsKeyList.Count + mythologyRandomAttrsKeyList.Count;
		// Levels are 1-based and progress is stored per level, so level 3 reads entry 2.
		int progress = nowSelectBagItem.MythologyTrainProgress[equipDevelopLevelIndex - 1];
		// Only a rise on the same item and level since the last draw is animated; a new item, a
		// level switch or the first draw sets the bar directly.
		if (nowSelectBagItem.Id == lastDevelopBarBagItemId && lastDevelopBarValue >= 0 && progress > lastDevelopBarValue && equipDevelopLevelIndex == lastEquipDevelopLevelIndex)
		{
			developView.m_developBar.TweenValue(progress, 0.2f);
			playDevelopProgressAddAni(progress - lastDevelopBarValue, growVO);
		}
		else
		{
			developView.m_developBar.value = progress;
		}
		lastDevelopBarValue = progress;
		lastDevelopBarBagItemId = nowSelectBagItem.Id;
		lastEquipDevelopLevelIndex = equipDevelopLevelIndex;
		developView.m_materialList.numItems = demandMater.Count;
		// Integer percentage of the pending experience against the level cost, e.g. 37 * 100 / 120
		// = 30.
		developView.m_oneAddDevelopBarText.SetVar("num", $"{equipDevelopAddExpNum * 100 / growVO.growCost}%").FlushVars();
	}

	private void playDevelopProgressAddAni(int addValue, ConfigMythologyGrowVO configMythologyGrowVO)
	{
		developView.m_developProgressAddItem.visible = true;
		// The popup shows the gained progress as an integer percentage, e.g. 25 of 200 gives +12%.
		developView.m_developProgressAddItem.m_attriNum.text = $"+{addValue * 100 / configMythologyGrowVO.growCost}%";
		developView.m_developProgressAddItem.m_ani.Stop();
		developView.m_developProgressAddItem.m_ani.Play();
	}

	private void developUpButtonButtonClick()
	{
		if (demandMater.Count <= 0)
		{
			HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70499);
			return;
		}
		if (mainMater == null)
		{
			mainMater = new List<List<int>>();
		}
		mainMater.Clear();
		bool isShowTips = false;
		// Every slot must hold items; slot 0 (index 0) is checked but not sent, and the fodder
		// slot's items are sent as [Id, Count] pairs.
		for (int i = 0; i < demandMater.Count; i++)
		{
			BagMaterData bagMaterData = demandMater[i];
			if (bagMaterData.itemData == null)
			{
				HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70499);
				return;
			}
			if (bagMaterData.index == 0)
			{
				continue;
			}
			for (int j = 0; j < bagMaterData.itemData.Count; j++)
			{
				mainMater.Add(new List<int>
				{
					bagMaterData.itemData[j].Id,
					bagMaterData.itemData[j].Count
				});
			}
			// The bind warning looks at the first item of each sent slot only.
			if (!isShowTips && (nowSelectBagItem.Bind == 0 || nowSelectBagItem.Bind == 4) && bagMaterData.itemData[0].Bind != 0 && bagMaterData.itemData[0].Bind != 4)
			{
				isShowTips = true;
			}
		}
		// Computed before any dialog so that all confirm paths pass the same overflow decision.
		bool isOverDevelopMax = equipDevelopAddExpNum + developView.m_developBar.value > developView.m_developBar.max;
		if (nowSelectBagItem.Bind == 3)
		{
			HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180009, delegate
			{
				if (isShowTips)
				{
					HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(127000, delegate
					{
						sendTrainRequest(isOverDevelopMax);
					});
				}
				else
				{
					sendTrainRequest(isOverDevelopMax);
				}
			});
		}
		else if (isShowTips)
		{
			HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(127000, delegate
			{
				sendTrainRequest(isOverDevelopMax);
			});
		}
		else
		{
			sendTrainRequest(isOverDevelopMax);
		}
	}

	private void sendTrainRequest(bool isOverDevelopMax)
	{
		if (isOverDevelopMax)
		{
			// When the exp would overflow the bar, the confirm dialog gets the excess, e.g. 60 +
			// 80 - 100 = 40.
			HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(214001, delegate
			{
				HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqMythologyTrain(nowSelectBagItem.Id, equipDevelopLevelIndex, mainMater, nowSelectBagItem.IsEquip);
			}, null, equipDevelopAddExpNum + developView.m_developBar.value - developView.m_developBar.max);
		}
		else
		{
			HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqMythologyTrain(nowSelectBagItem.Id, equipDevelopLevelIndex, mainMater, nowSelectBagItem.IsEquip);
		}
	}

	private void developUpLevelButtonClick()
	{
		// The overlay is filled first and then shown through its controller.
		upLevelViewShow();
		window.m_isShowUpLevel.selectedIndex = 1;
	}

	private void developLeftButtonClick()
	{
		// The viewed level stays between 1 and the equipment's current level.
		if (equipDevelopLevelIndex > 1)
		{
			equipDevelopLevelIndex--;
			updateEquipArtifactDevelopView();
		}
	}

	private void developRightButtonClick()
	{
		if (equipDevelopLevelIndex < nowSelectBagItem.EquipConfig.level)
		{
			equipDevelopLevelIndex++;
			updateEquipArtifactDevelopView();
		}
	}

	private void developAttriListRenderer(int index, GObject obj)
	{
		UI_artifactDevelopAttriItem attriItem = obj as UI_artifactDevelopAttriItem;
		UI_artifactDevelopAttriPro attriPro = attriItem.m_attriPro;
		// Rows first cover fixed attributes and then random ones, offset by the fixed count;
		// values are stored times 100, so 1234 shows 12.34.
		if (index < mythologyFixedAttrsKeyList.Count)
		{
			int attriKey = mythologyFixedAttrsKeyList[index];
			int attriValue = nowSelectBagItem.MythologyFixedAttrs[attriKey];
			attriPro.value = attriValue / 100f;
			// The bar max comes from the thesaurus with growth multipliers derived from the item's
			// real progress.
			attriPro.max = HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getAttriMax(attriKey, judgeMythologyTrainProgressGrow(nowSelectBagItem.MythologyTrainProgress)) / 100f;
			attriItem.m_attriName.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getVO(attriKey).index).chinese);
		}
		else
		{
			int attriKey = mythologyRandomAttrsKeyList[index - mythologyFixedAttrsKeyList.Count];
			int attriValue = nowSelectBagItem.MythologyRandomAttrs[attriKey];
			attriPro.value = attriValue / 100f;
			attriPro.max = HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getAttriMax(attriKey, judgeMythologyTrainProgressGrow(nowSelectBagItem.MythologyTrainProgress)) / 100f;
			attriItem.m_attriName.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getVO(attriKey).index).chinese);
		}
		attriPro.titleText = attriPro.value.ToString("0.00");
		int key = ((index < mythologyFixedAttrsKeyList.Count) ? mythologyFixedAttrsKeyList[index] : mythologyRandomAttrsKeyList[index - mythologyFixedAttrsKeyList.Count]);
		ConfigMythologyThesaurusVO thesaurusVO = HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getVO(key);
		// The growth cost is taken for the equipment's own level even when an earlier level is
		// being viewed.
		ConfigMythologyGrowVO growVO = HotSingleton<ConfigMythologyGrowMgr>.Ins.getVO(nowSelectBagItem.EquipConfig.level);
		attriPro.m_addAttriBar.max = attriPro.max;
		if (equipDevelopAddExpNum != 0)
		{
			if (thesaurusVO != null)
			{
				attriItem.m_isShowAdd.selectedIndex = 1;
				attriPro.m_addAttriBar.visible = true;
				// At the current level the gain is range * exp / cost / 100, floored to two
				// decimals for the text, e.g. range 500, exp 30, cost 100 gives 1.50.
				if (equipDevelopLevelIndex == nowSelectBagItem.EquipConfig.level)
				{
					int growRange = thesaurusVO.attrGrow[0][1] - thesaurusVO.attrGrow[0][0];
					attriItem.m_addAttriText.text = (Math.Floor(growRange * (equipDevelopAddExpNum * 1f / growVO.growCost)) / 100.0).ToString("0.00");
					attriPro.m_addAttriBar.value = attriPro.value + growRange * (equipDevelopAddExpNum * 1f / growVO.growCost) / 100f;
				}
				else
				{
					// At an earlier level the preview is the initial value with multipliers from
					// the temporary progress plus the current level's progress share of the range;
					// the text shows its difference from the current value.
					int growRange = thesaurusVO.attrGrow[0][1] - thesaurusVO.attrGrow[0][0];
					float addValue = (HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getAttriInit(key, judgeMythologyTrainProgressGrow(temporaryMythologyTrainProgress)) + growRange * (nowSelectBagItem.MythologyTrainProgress[nowSelectBagItem.EquipConfig.level - 1] * 1f / growVO.growCost)) / 100f;
					attriItem.m_addAttriText.text = (Math.Floor((addValue - attriPro.value) * 100.0) / 100.0).ToString("0.00");
					attriPro.m_addAttriBar.value = addValue;
				}
			}
		}
		else
		{
			attriPro.m_addAttriBar.visible = false;
			attriItem.m_isShowAdd.selectedIndex = 0;
		}
		attriItem.m_maxAttriText.SetVar("num", attriItem.m_attriPro.max.ToString()).FlushVars();
	}

	/// <summary>
	/// For each level's progress, looks up the grow config two levels higher and adds mapping[2] /
	/// 100 for every band [min, max] that contains it, e.g. progress 55 with band [50,100,120]
	/// gives 1.2. A missing config or a progress in no band adds nothing, and a config with no
	/// mapping adds 0.
	/// </summary>
	private List<float> judgeMythologyTrainProgressGrow(List<int> mythologyTrainProgress)
	{
		List<float> list = new List<float>();
		for (int i = 0; i < mythologyTrainProgress.Count; i++)
		{
			ConfigMythologyGrowVO growVO = HotSingleton<ConfigMythologyGrowMgr>.Ins.getVO(i + 2);
			if (growVO == null)
			{
				continue;
			}
			List<List<int>> growMapping = growVO.growMapping;
			if (growMapping != null && growMapping.Count > 0)
			{
				for (int j = 0; j < growMapping.Count; j++)
				{
					if (mythologyTrainProgress[i] >= growMapping[j][0] && mythologyTrainProgress[i] <= growMapping[j][1])
					{
						list.Add(growMapping[j][2] / 100f);
					}
				}
			}
			else
			{
				list.Add(0f);
			}
		}
		return list;
	}

	/// <summary>
	/// -1 means no previous bar value, so the next draw is not animated.
	/// </summary>
	private int lastDevelopBarValue = -1;

	private void gemViewShow()
	{
		if (nowSelectBagItem != null)
		{
			// Gem slots are rebuilt from scratch each time: slot 0 is the equipment, slot 1 either
			// the last jewel or an empty pick slot.
			demandMater.Clear();
			gemViewNowShowIndex = nowSelectBagItem.Jewels.Count;
			if (nowSelectBagItem.EquipConfig.jewel.Count > 0)
			{
				equipArtifactGemInlayView.m_gemList.numItems = nowSelectBagItem.EquipConfig.jewel[0];
			}
			BagMaterData equipMater = new BagMaterData(nowSelectBagItem.EquipConfig.id, 1, 0, 0, new List<BagItem>
			{
				nowSelectBagItem
			}, null);
			demandMater.Add(equipMater);
			// When every hole is filled, slot 1 shows the last inlaid jewel, created with
			// isDisposeItemData false.
			if (nowSelectBagItem.Jewels.Count == equipArtifactGemInlayView.m_gemList.numItems)
			{
				BagItem bagItem = nowSelectBagItem.Jewels[nowSelectBagItem.Jewels.Count - 1];
				ConfigJewelVO jewelVO = HotSingleton<ConfigJewelMgr>.Ins.getVO(bagItem.ConfigId);
				BagMaterData jewelMater = new BagMaterData(bagItem.ConfigId, 1, 0, 0, new List<BagItem> { bagItem }, jewelVO, isDisposeItemData: false);
				demandMater.Add(jewelMater);
			}
			else
			{
				// Empty pick slot with index 1, carrying the equipment config as the selection
				// parameter.
				BagMaterData emptyMater = new BagMaterData(0, 1, 0, 1, null, nowSelectBagItem.EquipConfig);
				demandMater.Add(emptyMater);
			}
			equipArtifactGemInlayView.m_materialsList.numItems = demandMater.Count;
			updateGemDisassemblyCon();
		}
	}

	private void updateGemDisassemblyCon()
	{
		if (nowSelectBagItem.Jewels.Count > 0)
		{
			equipArtifactGemInlayView.m_consumeList.visible = true;
			List<List<int>> list = new List<List<int>>();
			// Removal cost is the configured currency with the per-gem amount times the number of
			// inlaid gems, e.g. 100 per gem and 3 gems gives 300.
			list.Add(new List<int>
			{
				ConfigAllControlVO.GemstoneDisassembly[0, 0],
				ConfigAllControlVO.GemstoneDisassembly[0, 1] * nowSelectBagItem.Jewels.Count
			});
			updateMaterialsShow(equipArtifactGemInlayView.m_consumeList, list);
		}
		else
		{
			equipArtifactGemInlayView.m_consumeList.visible = false;
		}
	}

	private void gemListRenderer(int index, GObject obj)
	{
		UI_gemHoleButton holeButton = obj as UI_gemHoleButton;
		// Rows are recycled, so stale jewel data is cleared; only filled holes get a BagItem for
		// the click handler.
		holeButton.data = null;
		holeButton.m_isSelectCon.selectedIndex = ((index == gemViewNowShowIndex) ? 1 : 0);
		// Holes below jewel[1] are open (filled or empty); the rest up to jewel[0] are locked and
		// shown in state 2.
		if (index < nowSelectBagItem.EquipConfig.jewel[1])
		{
			if (index < nowSelectBagItem.Jewels.Count)
			{
				holeButton.m_isInlay.selectedIndex = 1;
				BagItem bagItem = nowSelectBagItem.Jewels[index];
				holeButton.data = bagItem;
				// The colour state is the jewel's 1-based place minus one.
				holeButton.m_isGemColorCon.selectedIndex = bagItem.JewelConfig.place - 1;
			}
			else
			{
				holeButton.m_isInlay.selectedIndex = 0;
			}
		}
		else
		{
			holeButton.m_isInlay.selectedIndex = 2;
		}
		holeButton.onClick.Add(gemListRendererClick);
	}

	private void gemListRendererClick(EventContext obj)
	{
		if (obj.sender.data is BagItem bagItem)
		{
			HotSingleton<TipsMgr>.Ins.OpenPopup(bagItem.ConfigId, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj.sender, bagItem);
		}
	}

	private void equipGemViewRetainButtonClick()
	{
		if (demandMater.Count > 1)
		{
			BagMaterData bagMaterData = demandMater[1];
			if (bagMaterData.itemData != null && bagMaterData.itemData.Count > 0)
			{
				// Inlaying is refused once the gem count has reached the hole count jewel[0].
				if (nowSelectBagItem.Jewels.Count >= nowSelectBagItem.EquipConfig.jewel[0])
				{
					HotSingleton<TipsMgr>.Ins.ShowLanguageTips(20133);
					return;
				}
				// Mode 0 with the chosen gem's Id inlays it.
				HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqJewelInset(nowSelectBagItem.Id, bagMaterData.itemData[0].Id, nowSelectBagItem.IsEquip, 0);
			}
			else
			{
				HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70499);
			}
		}
		else
		{
			HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70499);
		}
	}

	private void equipGemViewCancelButtonClick()
	{
		// Mode 1 with gem id 0 is sent by the cancel button.
		HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqJewelInset(nowSelectBagItem.Id, 0, nowSelectBagItem.IsEquip, 1);
	}

	private void upLevelViewShow()
	{
		if (nowSelectBagItem != null)
		{
			// Reuses the develop bar's title text as the progress shown in the overlay.
			equipArtifactUpLevelView.m_scheduleText.SetVar("num", developView.m_developBar.titleText).FlushVars();
			ConfigMythologyEquipVO nextLevelEquipVO = HotSingleton<ConfigMythologyEquipMgr>.Ins.getNextLevelEquipVO(nowSelectBagItem.EquipConfig.id);
			if (nextLevelEquipVO != null)
			{
				// Previews the next-level equipment with the current item's Bind value.
				CommonConfigItemData data = new CommonConfigItemData().Creation(nextLevelEquipVO.id, 0, 0, 0, nowSelectBagItem.Bind);
				setItemData(equipArtifactUpLevelView.m_ultimatelyItem, data);
				equipArtifactUpLevelView.m_ultimatelyName.text = FGUIUtils.GetItemName(nextLevelEquipVO.id, false);
			}
			// Two material rows: the equipment itself and the rank-up item.
			equipArtifactUpLevelView.m_materialList.numItems = 2;
			mythologyFixedAttrsKeyList = nowSelectBagItem.MythologyFixedAttrs.Keys.ToList();
			mythologyRandomAttrsKeyList = nowSelectBagItem.MythologyRandomAttrs.Keys.ToList();
			equipArtifactUpLevelView.m_attriList.numItems = mythologyFixedAttrsKeyList.Count + mythologyRandomAttrsKeyList.Count;
		}
	}

	private void artifactUpLevelSucceedUpdate()
	{
		upLevelViewBgCloseClick();
		// Resets the level index so the develop page redraws at the equipment's new level.
		equipDevelopLevelIndex = 0;
		updateEquipArtifactDevelopView();
	}

	private void upLevelViewBgCloseClick()
	{
		window.m_isShowUpLevel.selectedIndex = 0;
	}

	private void upLevelAttriListRenderer(int index, GObject obj)
	{
		UI_equipArtifactUpAttriItem attriItem = obj as UI_equipArtifactUpAttriItem;
		if (index < mythologyFixedAttrsKeyList.Count)
		{
			int attriKey = mythologyFixedAttrsKeyList[index];
			int attriValue = nowSelectBagItem.MythologyFixedAttrs[attriKey];
			// The left column is the current value / 100; the right column reads the initial value
			// for attriKey + 1 from the thesaurus.
			attriItem.m_attri1.text = (attriValue / 100f).ToString("0.00");
			attriItem.m_attri2.text = (HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getAttriInit(attriKey + 1, judgeMythologyTrainProgressGrow(nowSelectBagItem.MythologyTrainProgress)) / 100f).ToString("0.00");
			attriItem.m_attriName.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getVO(attriKey).index).chinese);
		}
		else
		{
			int attriKey = mythologyRandomAttrsKeyList[index - mythologyFixedAttrsKeyList.Count];
			int attriValue = nowSelectBagItem.MythologyRandomAttrs[attriKey];
			attriItem.m_attri1.text = (attriValue / 100f).ToString("0.00");
			attriItem.m_attri2.text = (HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getAttriInit(attriKey + 1, judgeMythologyTrainProgressGrow(nowSelectBagItem.MythologyTrainProgress)) / 100f).ToString("0.00");
			attriItem.m_attriName.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getVO(attriKey).index).chinese);
		}
	}

	private void upLevelUpButtonClick()
	{
		// Upgrading with a bar below max asks for confirmation first; a full bar sends at once.
		if (developView.m_developBar.value < developView.m_developBar.max)
		{
			HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(214002, delegate
			{
				HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqMythologyUpgrade(nowSelectBagItem.Id, nowSelectBagItem.IsEquip);
			});
		}
		else
		{
			HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqMythologyUpgrade(nowSelectBagItem.Id, nowSelectBagItem.IsEquip);
		}
	}

	private void upLevelMaterListRenderer(int index, GObject obj)
	{
		UI_gemMaterItem materItem = obj as UI_gemMaterItem;
		if (index == 0)
		{
			CommonConfigEquipData equipData = new CommonConfigEquipData(nowSelectBagItem, 1);
			setItemData(materItem.m_item, equipData);
			materItem.title = FGUIUtils.GetItemName(nowSelectBagItem.ConfigId, false);
			materItem.m_item.m_absorbCon.selectedIndex = 0;
			return;
		}
		ConfigMythologyEquipVO mythologyEquipVO = HotSingleton<ConfigMythologyEquipMgr>.Ins.getVO(nowSelectBagItem.EquipConfig.id);
		if (mythologyEquipVO != null)
		{
			// Owned rank-up items are counted via GetArtifactAbsorbItemCount at the equipment's
			// level, against a need of 1; the item id stored in data is used by rankUpItemClick.
			CommonConfigItemData rankUpData = new CommonConfigItemData().Creation(mythologyEquipVO.rankUpItem, 0, HotSingleton<BagModel>.Ins.GetArtifactAbsorbItemCount(mythologyEquipVO.rankUpItem, nowSelectBagItem.EquipConfig.level), 1, 0);
			setItemData(materItem.m_item, rankUpData);
			materItem.m_item.data = mythologyEquipVO.rankUpItem;
			materItem.m_item.m_absorbCon.selectedIndex = 2;
			materItem.m_item.onClick.Add(rankUpItemClick);
			materItem.title = FGUIUtils.GetItemName(mythologyEquipVO.rankUpItem, false) + FGUIUtils.FormatStringByLangID(72986, nowSelectBagItem.EquipConfig.level);
		}
	}

	private void rankUpItemClick(EventContext obj)
	{
		// Non-integer or zero data opens no tips.
		int result = 0;
		if (obj.sender.data is int)
		{
			result = (int)obj.sender.data;
		}
		if (result != 0)
		{
			int count = HotSingleton<BagModel>.Ins.GetArtifactAbsorbItemCount(result, nowSelectBagItem.EquipConfig.level);
			Item itemData = FGUIUtils.CreateItemData(result, count);
			// Tips show the item with the equipment level and the configured rank-up count
			// applied.
			itemData.UpdateUpgradeMaterial(nowSelectBagItem.EquipConfig.level, ConfigAllControlVO.mythologyEquipRankUpNum);
			HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(itemData.Id, TipsType.RestsWindowBagItem, obj.sender, itemData);
		}
	}

	/// <summary>
	/// Resource changes refresh only the cost displays on the refine and gem pages, and only while
	/// an item is selected.
	/// </summary>
	private void bagUpdateMaterials()
	{
		if (nowSelectBagItem == null)
		{
			return;
		}
		switch (pageIndex)
		{
		case 1:
			updateRefineViewAllMaterShow();
			break;
		case 3:
			updateGemDisassemblyCon();
			break;
		}
	}

	private void updateMaterialsShow(GList gobject, List<List<int>> list)
	{
		// The renderer is replaced on every call, and the closure captures this list, so the
		// latest list is drawn; each row's data holds the currency id for resourceIconClick.
		gobject.itemRenderer = delegate(int index, GObject obj)
		{
			UI_ResourceButton resourceButton = obj as UI_ResourceButton;
			List<int> cost = list[index];
			if (cost != null)
			{
				resourceButton.icon = FGUIUtils.GetCoinUrl(cost[0]);
				// The title is the coloured amount from FGUIUtils.GetNumColor followed by "/" and
				// the needed amount, e.g. ".../50".
				resourceButton.title = FGUIUtils.GetNumColor(cost[1], cost[0], false, true, "#075B01", true) + "/" + cost[1];
				resourceButton.data = cost[0];
				resourceButton.onClick.Add(resourceIconClick);
			}
		};
		gobject.numItems = list.Count;
	}

	private void closeButtonClick()
	{
		Singleton<WindowManager>.Instance.Close<EquipArtifactWindow>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	public override void Close()
	{
		base.Close();
		// The identify helper is closed after the base window close.
		identifyView.Close();
	}
}
