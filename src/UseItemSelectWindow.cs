/*
 * Shows a bag item next to a list of bound bag items whose config allows unbinding and whose
 * Character is above zero. Picking one asks for confirmation, then sends an unbind request for
 * that slot and closes the window. While open, it listens for bag updates. Each update rebuilds
 * the list, and the window closes as soon as the shown item is no longer in the bag.
 */
using System;
using System.Collections.Generic;
using BrinoVex;

public class UseItemSelectWindow : ILGame.UIBaseViewMode
{
    private UI_Bag.UI_UseItemSelectWindow window;
    private ILGame.Item m_item;
    private List<ILGame.BagItem> m_bindBagList;

    public override string name
    {
        get { return "UseItemSelectWindow"; }
    }
    public override string Package
    {
        get { return "UI_Bag"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Top; }
    }
    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> dList = new List<string>();
            dList.Add("UI_Public");
            return dList;
        }
    }
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_Bag.UI_UseItemSelectWindow>();
        initView();
    }

    public override void AddListener()
    {
        // Paired with RemoveListener, which detaches the same handler.
        EventDispatcher.AddEventListener(EventID.BagList_Update, updateBagItem);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateBagItem);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length != 0)
        {
            // RefreshView and later bag updates read m_item, so the first argument is expected to
            // be a BagItem.
            m_item = data[0] as ILGame.BagItem;
            RefreshView();
        }
    }

    private void initView()
    {
        window.m_closeButton.onClick.Add(onClickCloseBtn);
        window.m_bindBagList.itemRenderer = bagListRenderer;
        window.m_bindBagList.SetVirtual();
    }

    public void RefreshView()
    {
        FGUIUtils.SetPublicItem(window.m_curItem as UI_Public.UI_PublicItem, m_item);
        window.m_itemName.text = m_item.ItemName;
        window.m_itemDes.m_selectItemDes.text = m_item.Description;
        updateBagItem();
    }

    //更新背包物品
    private void updateBagItem()
    {
        if (!HotSingleton<ILGame.BagModel>.Ins.HasBagItem(m_item.Id)) //没有道具关闭
        {
            onClickCloseBtn();
            return;
        }

        List<ILGame.BagItem> bagItemList = HotSingleton<ILGame.BagModel>.Ins.GetBagItemList();
        // Keeps items whose Bind equals the Bind type, whose config does not set unbind and whose
        // Character is positive. The list is rebuilt on each bag update so the virtual list count
        // matches the bag.
        m_bindBagList = bagItemList.FindAll(item => item.Bind == (int)ILGame.EmBindType.Bind && !item.Config.unbind && item.Character>0);
        window.m_bindBagList.numItems = m_bindBagList.Count;
        FGUIUtils.SetPublicItem(window.m_curItem as UI_Public.UI_PublicItem, m_item);
    }
    private void bagListRenderer(int index, FairyGUI.GObject cell)
    {
        UI_Public.UI_ItemPublicFrame publicItem = cell as UI_Public.UI_ItemPublicFrame;
        ILGame.BagItem itemData = m_bindBagList[index];
        // The slot data is what onClickBagItem reads to find the bag index to unbind.
        publicItem.data = itemData;
        setItemData(publicItem, itemData, false);
        publicItem.onClick.Add(onClickBagItem);
    }

    //选择先解绑列表物品
    private void onClickBagItem(FairyGUI.EventContext context)
    {
        UI_Public.UI_ItemPublicFrame item = context.sender as UI_Public.UI_ItemPublicFrame;
        ILGame.BagItem bagItem = item.data as ILGame.BagItem;
        // Language string 170004 is shown with the item name as its argument. Nothing is sent and
        // the window stays open until the confirm callback runs.
        HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(170004, 
            () => {
                HotSingleton<ILGame.ProxyMgr>.Ins.bagProxy.ReqUnBindItem(bagItem.Index);
                onClickCloseBtn();
                return;
            }, null, bagItem.ItemName);
    }

    //检测关闭窗口
    private void checkClose()
    {
        if (HotSingleton<ILGame.BagModel>.Ins.HasBagItem(m_item.Id) && m_item.Count > 0)
        {
            return;
        }
        onClickCloseBtn();
    }

    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<UseItemSelectWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
