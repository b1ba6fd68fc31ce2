/*
 * Hosts the bag window, which creates four sub-panels on Init and forwards listener and show calls
 * to them, plus BagMaterData, a holder for an item id, a count and a list of bag items. Show can
 * select a tab from its first argument, then refreshes every panel. Page changes reset the spirit
 * panel or clear the BagPixieByway red dot. Tab red dots are registered against fixed children of
 * the page-button list, and teardown destroys the bag panel and clears BagModel's compose
 * selection.
 */
using FairyGUI;
using FairyGUI.Utils;
using System;
using System.Collections.Generic;
using UI_Bag;
using UI_Market;
using UI_Public;
using BrinoVex;
using Logger = Zero.Log;
using UnityEngine;
using ILGame;


/// <summary>
/// 数据
/// </summary>
class BagMaterData
{
    public int id;//物品id
    public int itemNum;//物品数量
    public int index;//物品index
    public object Param;//物品数据

    /// <summary>
    /// When true, reading itemData drops entries whose Id is no longer found by
    /// BagModel.GetBagEquipItemById.
    /// </summary>
    public bool IsDisposeItemData;

    private List<BagItem> m_itemData;

    /// <summary>
    /// Reading prunes the list in place, walking backwards so RemoveAt doesn't skip entries, and
    /// turns an emptied list into null. Callers must expect null even after setting a non-empty
    /// list.
    /// </summary>
    public List<BagItem> itemData
    {
        get
        {
            if (m_itemData != null && IsDisposeItemData)
            {
                for (int i = m_itemData.Count - 1; i >= 0; i--)
                {
                    var item = HotSingleton<BagModel>.Ins.GetBagEquipItemById(m_itemData[i].Id);
                    if (item == null)
                        m_itemData.RemoveAt(i);
                }

                if (m_itemData.Count <= 0)
                    m_itemData = null;
            }

            return m_itemData;
        }
        set
        {
            m_itemData = value;
        }
    }
    public int equipConfigId;

    public BagMaterData(int id, int itemNum, int equipConfigId, int index = 0, List<BagItem> _itemData = null, object _param = null, bool isDisposeItemData = true)
    {
        this.id = id;
        this.itemNum = itemNum;
        m_itemData = _itemData;
        this.equipConfigId = equipConfigId;
        this.index = index;
        Param = _param;
        IsDisposeItemData = isDisposeItemData;
    }

    /// <summary>
    /// Unlike the constructor, this leaves IsDisposeItemData unchanged.
    /// </summary>
    public void setBagMaterData(int id, int itemNum, int equipConfigId, int index = 0, List<BagItem> _itemData = null, object _param = null)
    {
        this.id = id;
        this.itemNum = itemNum;
        this.equipConfigId = equipConfigId;
        this.index = index;
        Param = _param;
        m_itemData = _itemData;
    }

    /// <summary>
    /// Sums Count over the pruned list and returns 0 when it is null. For example, stacks of 3 and
    /// 5 where the 5 is no longer in the bag give 3.
    /// </summary>
    public int OwnItemNum
    {
        get
        {
            int sum = 0;
            if (itemData != null)
            {
                for (int i = 0; i < itemData.Count; i++)
                {
                    sum += itemData[i].Count;
                }
            }

            return sum;
        }


    }
}

public class BagWindow : UIBaseViewMode
{
    private UI_BagWindow window;

    private BagView bagPanel;

    private BagSpiritView spiritPanel;

    private BagComposeView composePanel;
    private ItemPageWorldView itemPageWorldView;


    #region 窗口设置

    public override string name
    {
        get { return "BagWindow"; }
    }

    public override string Package
    {
        get { return "UI_Bag"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Middle; }
    }


    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var mDependPackageList = new List<string>();
            mDependPackageList.Add("UI_Public");
            return mDependPackageList;
        }
    }

    /// <summary>
    /// Places this window one below the base order for its layer.
    /// </summary>
    public override int sortOrder
    {
        get { return base.sortOrder - 1; }
    }

    #endregion



    public override void Init()
    {
        initView();
    }


    /// <summary>
    /// The sub-panels exist only after Init, hence the null checks.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        bagPanel?.AddListener();
        spiritPanel?.AddListener();
        composePanel?.AddListener();
        itemPageWorldView?.AddListener();
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        bagPanel?.RemoveListener();
        spiritPanel?.RemoveListener();
        composePanel?.RemoveListener();
        itemPageWorldView?.RemoveListener();
    }

    /// <summary>
    /// data[0], if given, must be a boxed int tab index; it is applied before the panels refresh.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show();
        if (data != null && data.Length > 0)
        {
            int index = (int)data[0];
            window.m_pageCtrl.selectedIndex = index;
        }
        bagPanel.RefreshView();
        spiritPanel.RefreshView();
        composePanel.Show();
        itemPageWorldView.RefreshView();
    }


    void initView()
    {
        window = getUiWindow<UI_BagWindow>();

        window.m_pageCtrl.onChanged.Add(onPageChanged);

        bagPanel = new BagView();
        bagPanel.Init(window.m_bagPanel, this);

        spiritPanel = new BagSpiritView();
        spiritPanel.Init(window.m_spiritPanel);

        composePanel = new BagComposeView();
        composePanel.Init(window.m_composePanel, this);


        itemPageWorldView = new ItemPageWorldView();
        itemPageWorldView.Init(window.m_ItemPageWorldView, this);

        (window.m_mainPanel as UI_BgPublicView).m_closeButton.onClick.Add(onClickCloseBtn);//关闭
        window.m_tipsBtn.onClick.Add(openHelp);//帮助


        InitResource(window.m_cnt_resource);

        //注册红点
        RegisterRedDot((int)EnumRedDotId.BagContainer, (window.m_pageBtnList.GetChildAt(2) as UI_tagButton_01).m_redPoint);
        // Child 2 carries the container dot, child 0 the growth dot and child 1 the BagPixieByway
        // dot. Tab 1 is hidden when IsForeignOrArea is true.
        RegisterRedDot((int)EnumRedDotId.BagGrowth, (window.m_pageBtnList.GetChildAt(0) as UI_tagButton_01).m_redPoint);
        RegisterRedDot((int)EnumRedDotId.BagPixieByway, (window.m_pageBtnList.GetChildAt(1) as UI_tagButton_01).m_redPoint);
        if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
        {
            window.m_pageBtnList.GetChildAt(1).visible = false;
        }
    }


    /// <summary>
    /// Entering the compose tab clears BagPixieByway locally and reports it through commonProxy.
    /// </summary>
    private void onPageChanged()
    {
        if (window.m_pageCtrl.selectedIndex == (int)BagPanelType.Spirit)
        {
            spiritPanel.ResetData();
        }
        if (window.m_pageCtrl.selectedIndex == (int)BagPanelType.Compose)
        {
            HotSingleton<RedDotManager>.Ins.SetRedDotValue((int)EnumRedDotId.BagPixieByway, false);
            HotSingleton<ProxyMgr>.Ins.commonProxy.ReqOpReddot((int)EnumRedDotId.BagPixieByway);
        }
    }

    private void openHelp()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(6, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<BagWindow>();
    }

    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// bagPanel.Destroy disposes its player model, and BagModel's compose selection is cleared so
    /// it doesn't outlive the window.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        bagPanel?.Destroy();
        HotSingleton<BagModel>.Ins.ClearComposeSelectList();
    }
}
