/*
 * Drives the equipment forging tab of the smithing window: a tree of recipes, a row of material
 * slots for the chosen recipe, and a list of currency costs. Clicking a recipe leaf loads its
 * required materials into demandMater, which the material list renders. Clicking a slot opens a
 * bag selection window; its choice comes back through the BagComposeSelect_Update event and fills
 * the slot at nowIndex. The forge button flattens every slot's picks into one request, and the
 * smithing acknowledgement reloads the same recipe while keeping slots whose picks still match.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using System.Linq;
using ILGame;
using UI_Equip;
using BrinoVex;
using UI_Public;


public class EquipCompoundView : UIViewBase
{
	private EquipSmithingWindow m_window;

    //成长主界面
    private UI_EquipSmithingWindow smithingWindow;
    //锻造界面
    private UI_EquipCompoundView compoundView;


    /// <summary>
    /// One entry per required material of the selected recipe, index-aligned with
    /// selectEquipBuildVO.necesMaterials; an entry whose itemData is null has nothing picked yet.
    /// </summary>
    List<BagMaterData> demandMater;

    /// <summary>
    /// Slot index that the next UpdateView result is written into; set when a material slot is
    /// clicked.
    /// </summary>
    int nowIndex;

    //强化材料
    private List<List<int>> mainMater;

    /// <summary>
    /// Recipe currently shown; null until a leaf is clicked, and reused by the smithing
    /// acknowledgement and resource updates to redraw the view.
    /// </summary>
    ConfigEquipBuildVO selectEquipBuildVO;

    /// <summary>
    /// Builds the tree and wires the renderers and buttons once, so Show only has to reset the
    /// slots and select a recipe.
    /// </summary>
    public override void Init(FairyGUI.GComponent ui, UIWindowBase window)
	{
		base.Init(ui, window);

		m_window = getWindow<EquipSmithingWindow>();
		smithingWindow = getUiWindow<UI_EquipSmithingWindow>();
		compoundView = smithingWindow.m_EquipCompoundView;

        demandMater = new List<BagMaterData>();

        compoundView.m_equipList.treeNodeRender = TreeNodeRender;
        compoundView.m_equipList.onClickItem.Add(treeNodeRendeClick);
		treeNodeUpdateData();

        compoundView.m_materialsList.itemRenderer = materListRenderer;

        //一键强化   
        compoundView.m_AutoButton.onClick.Add(autoButtonClick);

        //锻造
        compoundView.m_smithingButton.onClick.Add(smithingButtonClick);

        //资源获取途径筛选按钮
        compoundView.m_bagFunctionBtn.onClick.Add(bagFunctionBtnClick);
	}

	public override void AddListener()
	{
		base.AddListener();
		// The bag selection window's answer is handled by UpdateView, which writes it into the
		// slot at nowIndex.
		EventDispatcher.AddEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, UpdateView);

		//数据更新
		EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, bagUpdateMaterials);

		//锻造数据更新
		EventDispatcher.AddEventListener<SmithingProxyTypeData>(EventID.Smithing_Update, AckStrengthenUpdate);
	}

	public override void RemoveListener()
	{
		base.RemoveListener();
		EventDispatcher.RemoveEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, UpdateView);

		EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, bagUpdateMaterials);

		EventDispatcher.RemoveEventListener<SmithingProxyTypeData>(EventID.Smithing_Update, AckStrengthenUpdate);
	}

	public override void Show(params object[] data)
	{
		base.Show(data);

        initData();
    }

   void bagFunctionBtnClick()
    {
        Singleton<WindowManager>.Instance.Open<EquipMaterialsHaveAccessWindow>();
    }

    private void AckStrengthenUpdate(SmithingProxyTypeData obj)
    {
        updateData(selectEquipBuildVO);
    }

    private void initData()
	{
       // Emptying the slots first makes the following leaf click rebuild them from scratch.
       demandMater.Clear();
       compoundView.m_materialsList.numItems = 0;

		//默认打开第一个,
		compoundView.m_equipList.GetChildAt(0).onClick.Call();
		// Simulates clicks on the first two tree rows so a recipe is shown on open;
		// treeNodeRendeClick ignores folder rows, so only a leaf row reaches updateData.
		compoundView.m_equipList.GetChildAt(1).onClick.Call();
	}

	#region///底部材料列表render

	private void materListRenderer(int index, GObject obj)
	{
        UI_gemMaterItem materItem = obj as UI_gemMaterItem;

        UI_ItemPublicFrame m_item = materItem.m_item;

        // Rows at or past demandMater.Count are left as they are.
        if (index < demandMater.Count)
        {
            BagMaterData bagItemData = demandMater[index];
            // An empty slot shows the add marker, is greyed, and displays an owned count of 0
            // against the required itemNum.
            if (bagItemData.itemData == null)
            {
                m_item.m_isShowAddCon.selectedIndex = 1;
                var itemArData = new CommonConfigItemData().Creation(bagItemData.id,0,0, bagItemData.itemNum);
                m_window.setItemData(m_item, itemArData);
                m_item.m_isGrayed.selectedIndex = 1;
            }
            else
            {
                m_item.m_isShowAddCon.selectedIndex = 0;
                var itemArData = new CommonConfigItemData().Creation(bagItemData.id,0, bagItemData.OwnItemNum, bagItemData.itemNum);
                m_window.setItemData(m_item, itemArData);
                m_item.m_isGrayed.selectedIndex = 0;
            }
            materItem.title = FGUIUtils.GetItemName(bagItemData.id);
            // The slot index stored on the frame lets materListRenderClick find the matching
            // demandMater entry.
            m_item.data = index;
            m_item.onClick.Add(materListRenderClick);
        }
    }

	private void materListRenderClick(EventContext obj)
	{
		int index  = (int)(obj.sender as GObject).data;
        if (index < demandMater.Count)
        {
            // nowIndex is set before the window opens, so the reply through UpdateView lands in
            // this slot.
            nowIndex = index;
			BagMaterData bagData = demandMater[index];

			ConfigEquipBuildVO configEquipBuildVO = HotSingleton<ConfigEquipBuildMgr>.Ins.getVO(bagData.equipConfigId);

			// The selection window receives the recipe, the material id, the slot index and the
			// slot's current picks.
			ComposeSelectParam param = ComposeSelectParam.Create(ComposeSelectType.EquipBuild, configEquipBuildVO, bagData.id, index, bagData.itemData);
			Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(param);
        }
    }


    #endregion

    #region////左侧TreeView渲染事件

    /// <summary>
    /// Folder rows hold the main menu id and take their title from the type description of that
    /// menu's recipe at sub id 1; leaf rows show the name and icon of the item the recipe produces.
    /// </summary>
    void TreeNodeRender(GTreeNode node, GComponent obj)
	{
		if (node.isFolder)
		{
			(obj as UI_TreeNewItem).title = FGUIUtils.GetStringByLangID(HotSingleton<ConfigEquipBuildMgr>.Ins.getComposeList((int)node.data,1).typeDescription);
		}
		else
		{
			UI_TreeSubNewItem treeNodeBase = (obj as UI_TreeSubNewItem);

			// Leaf data is {main menu id, sub menu id} as built in treeNodeUpdateData; folders
			// hold the main menu id alone.
			List<int> data = (List<int>)node.data;

			ConfigEquipBuildVO buildVO = HotSingleton<ConfigEquipBuildMgr>.Ins.getComposeList(data[0], data[1]);

			treeNodeBase.m_titleText.text = FGUIUtils.GetItemName(buildVO.successfullyObtained);

			var itemArData = new CommonConfigItemData().Creation(buildVO.successfullyObtained);
			m_window.setItemData(treeNodeBase.m_item, itemArData);
		}
    }
	#endregion

	#region///树级节点

	void treeNodeRendeClick(EventContext context)
	{
        GTreeNode node = (context.data as GObject).treeNode;

		if (!node.isFolder)
		{
			if (node.data is List<int>)
			{
                // Clearing before updateData sends every slot through its new-entry branch, so
                // picks from the recipe viewed before are not carried over.
                demandMater.Clear();

                //左侧树节选点击
                updateData(HotSingleton<ConfigEquipBuildMgr>.Ins.getComposeList(((List<int>)node.data)[0], ((List<int>)node.data)[1]));
			}
		}
	}

	/// <summary>
	/// 数据初始化
	/// </summary>
	void updateData(ConfigEquipBuildVO data)
	{
		selectEquipBuildVO = data;

		if (selectEquipBuildVO != null)
		{
			//消耗材料
			for (int i = 0; i < selectEquipBuildVO.necesMaterials.Count; i++)
			{
				// Slots already exist only when the list was not cleared, as after a smithing
				// acknowledgement. necesMaterials[i] is {material id, required count}. A slot
				// keeps its picks when it owns items and its first pick's ConfigId equals the
				// material id; otherwise it is refilled with the window's default fill for that
				// id.
				if (i < demandMater.Count)
				{
					//选择过的物品没变前面的数据不变
                    if (demandMater[i].OwnItemNum > 0 && demandMater[i].itemData[0].ConfigId == selectEquipBuildVO.necesMaterials[i][0])
                    {
                        demandMater[i].setBagMaterData(selectEquipBuildVO.necesMaterials[i][0], selectEquipBuildVO.necesMaterials[i][1], selectEquipBuildVO.id, 1, demandMater[i].itemData, selectEquipBuildVO);
                    }
                    else
                    {
                        demandMater[i].setBagMaterData(selectEquipBuildVO.necesMaterials[i][0], selectEquipBuildVO.necesMaterials[i][1], selectEquipBuildVO.id, 1, m_window.setDefaultFillMaterList(selectEquipBuildVO.necesMaterials[i][0]), selectEquipBuildVO);
                    }
				}
                else
                {
                    BagMaterData bagMater = new BagMaterData(selectEquipBuildVO.necesMaterials[i][0], selectEquipBuildVO.necesMaterials[i][1], selectEquipBuildVO.id, 1, m_window.setDefaultFillMaterList(selectEquipBuildVO.necesMaterials[i][0]), selectEquipBuildVO, true);
                    demandMater.Add(bagMater);
                }
			}

            // Resetting numItems re-runs materListRenderer for every slot.
            compoundView.m_materialsList.numItems = demandMater.Count;

			var itemArData = new CommonConfigItemData().Creation(selectEquipBuildVO.successfullyObtained,0,0,0,0,true);
			m_window.setItemData(compoundView.m_item.GetChild("item"), itemArData);

            compoundView.m_item.title = FGUIUtils.GetItemName(selectEquipBuildVO.successfullyObtained);

            //资源兑换List
            bagUpdateMaterials();
		}
	}

	/// <summary>
	/// Builds one folder per main menu id and, under it, one leaf per sub menu id; for example main
	/// id 3 with sub ids 1 and 2 gives leaves holding {3,1} and {3,2}.
	/// </summary>
	void treeNodeUpdateData()
	{
		List<int> nodeData = HotSingleton<ConfigEquipBuildMgr>.Ins.getMainMenuList();

		for (int i = 0; i < nodeData.Count; i++)
		{
			GTreeNode mainNode = new GTreeNode(true, "ui://h3h6a5f0r1xcbkk");

			mainNode.data = nodeData[i];

			compoundView.m_equipList.rootNode.AddChild(mainNode);

			List<int> subNodeData = HotSingleton<ConfigEquipBuildMgr>.Ins.getSubMenuList(nodeData[i]);

			for (int j = 0; j < subNodeData.Count; j++)
			{
				GTreeNode newNode = new GTreeNode(false, "ui://h3h6a5f0r1xcbkm");
				newNode.data = new List<int> { nodeData[i], subNodeData[j] };
				mainNode.AddChild(newNode);
			}
		}
	}

	#endregion

    /// <summary>
    /// One-click forging takes the same path as the forge button.
    /// </summary>
    void autoButtonClick()
    {
		smithingButtonClick();
    }

    private void collectMaters()
    {
        clearEquipSelectData();

        //自动塞材料
        for (int i = 0; i < demandMater.Count; i++)
        {
            BagMaterData bagData = demandMater[i];
            if (bagData.itemData == null)
            {
                nowIndex = i;
                HotSingleton<ConfigEquipBuildMgr>.Ins.getVO(bagData.equipConfigId);
                List<BagItem> bagItems = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(bagData.id, compoundView.m_selectButton.selected == true ? 1 : 0, true);
                UpdateView(bagItems);
            }
        }
    }


    #region///锻造所需Fun
    void smithingButtonClick()
    {
        // With no slots, or when any slot has no picks, tip 70499 is shown and nothing is sent.
        if (demandMater.Count > 0)
        {
			// mainMater is created lazily and reused, so it is cleared before each request.
			if (mainMater == null)
				mainMater = new List<List<int>>();
			mainMater.Clear();

            for (int i = 0; i < demandMater.Count; i++)
			{
				if (demandMater[i].itemData == null)
				{
					HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70499);
					return;
				}
				// Each picked bag item becomes {Id, Count}; two slots holding 2 and 1 picks give
				// three entries.
				for (int j = 0; j < demandMater[i].itemData.Count; j++)
				{
					List<int> data = new List<int> { demandMater[i].itemData[j].Id, demandMater[i].itemData[j].Count };
					mainMater.Add(data);
				}
			}

			// The first slot's equipConfigId serves as the recipe id, since updateData writes
			// selectEquipBuildVO.id into every slot.
			HotSingleton<ProxyMgr>.Ins.smithingProxy.ReqStrengthen(demandMater[0].equipConfigId, mainMater, 0, 0, 0);
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70499);
        }
    }

    /// <summary>
    /// Drops every slot's picks and re-renders, so all slots return to the greyed add state.
    /// </summary>
    void clearEquipSelectData()
    {
        for (int i = 0; i < demandMater.Count; i++)
        {
            demandMater[i].itemData = null;
        }

        compoundView.m_materialsList.numItems = demandMater.Count;
    }

    /// <summary>
    /// 回调刷新装备背包数据列表
    /// </summary>
    /// <param name="bagItem"></param>
    public void UpdateView(List<BagItem> bagItem)
    {
        // A non-empty result fills the slot at nowIndex and switches its id to the first pick's
        // ConfigId; an empty result clears the slot. A nowIndex at or past the slot count is
        // ignored.
        if (bagItem.Count > 0)
        {
            BagItem data = bagItem[0];
            if (nowIndex < demandMater.Count)
            {
                demandMater[nowIndex].itemData = bagItem;//装备数据可能重复选择
                demandMater[nowIndex].id = data.ConfigId;

                compoundView.m_materialsList.numItems = demandMater.Count;
            }
        }
        else
        {
            if (nowIndex < demandMater.Count)
            {
                demandMater[nowIndex].itemData = null;
                compoundView.m_materialsList.numItems = demandMater.Count;
            }
        }
    }
    #endregion
    /// <summary>
    /// Does nothing until a recipe is selected; it runs on resource updates and at the end of each
    /// updateData.
    /// </summary>
    private void bagUpdateMaterials()
    {
        if (selectEquipBuildVO != null)
        {
            updateMaterialsShow(compoundView.m_consumeList, selectEquipBuildVO.currency);
        }
    }
    /// <summary>
    /// Each currency entry is {currency id, amount}. The renderer closure captures list, so
    /// reassigning it on every call keeps the rows tied to the current recipe.
    /// </summary>
    private void updateMaterialsShow(GList gobject, List<List<int>> list)
    {
        gobject.itemRenderer = (index, obj) =>
        {
            UI_ResourceButton button = obj as UI_ResourceButton;
            List<int> item = list[index];

            if (item != null)
            {
                button.icon = FGUIUtils.GetCoinUrl(item[0]);
                // The title joins the text that GetNumColor builds for the amount and currency id
                // with "/" and the required amount.
                button.title = FGUIUtils.GetNumColor(item[1], item[0], false, true, "#075B01", true) + "/" + item[1].ToString();
                button.data = item[0];
                button.onClick.Add(m_window.resourceIconClick);
            }
        };
        // Setting numItems after the renderer is assigned makes the list draw with the new
        // closure.
        gobject.numItems = list.Count;
    }

    public override void Close()
	{
		base.Close();
	}
}
