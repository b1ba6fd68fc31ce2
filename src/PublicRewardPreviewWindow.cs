/*
 * Shows a list of reward items in a popup on the top layer. Clicking an item opens its detail tip.
 * Show takes a List<Item> and an optional int view type, then refreshView picks the page and sets
 * the virtual list's count. The row renderer stores each Item on its cell, and the click handler
 * reads it back from there.
 */
using UI_Public;
using ILGame;
using System.Collections.Generic;
using FairyGUI;
using BrinoVex;

public class PublicRewardPreviewWindow :UIWindowBase
{

    UI_PublicRewardPreviewWindow window;

    private List<Item> m_itemList;
    /// <summary>
    /// Zero selects page 0 and any other value selects page 1. It defaults to 0 when Show gets only
    /// one argument.
    /// </summary>
    private int m_viewType;


    public override string name
    {
        get { return "PublicRewardPreviewWindow"; }
    }

    public override string Package
    {
        get
        {
            return "UI_Public";
        }
    }
    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Top;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Forever;
        }
    }

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_PublicRewardPreviewWindow>();
        initView();
    }
    void initView()
    {
        window.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_getBtn.onClick.Add(onClickGetReward);

        window.m_rewardList.onClickItem.Add(onClickItem);
        window.m_rewardList.itemRenderer = onRenderItemList;
        // A virtual list creates cells only for visible rows and reuses them, so row data must be
        // set in onRenderItemList each time a row is drawn.
        window.m_rewardList.SetVirtual();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
     
        if(data != null && data.Length >0)
        {
            m_itemList = data[0] as List<Item>;
            m_viewType = 0;
            if (data.Length > 1)
            {
                // The second argument is unboxed as an int, so a value of any other type makes
                // this cast throw.
                m_viewType = (int)data[1];
            }

            refreshView();
        }
    }


    void refreshView()
    {
        window.m_viewCtrl.selectedIndex= m_viewType == 0 ? 0 : 1;
        window.m_rewardList.numItems = m_itemList.Count;
    }
    void onRenderItemList(int index, GObject cell)
    {
        UI_PublicItem item = cell as UI_PublicItem;
        Item itemInfo = m_itemList[index];
        // The Item is kept on the cell so onClickItem can recover which reward was clicked after
        // cells are reused.
        item.data = itemInfo;

        FGUIUtils.SetPublicItem(item, itemInfo, "", true);
    }
    void onClickItem(EventContext context)
    {
        UI_PublicItem item = context.data as UI_PublicItem;
        Item itemInfo = item.data as Item;
        // The clicked cell is also passed to the tip panel along with the item's ConfigId.
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(itemInfo.ConfigId, TipsType.NormalItem, new object[] { context.data });

    }

    void onClickGetReward()
    {

    }


    void onClickCloseBtn()
    {
        WindowManager.Instance.Close<PublicRewardPreviewWindow>();

    }

    public override void Close()
    {
        base.Close();
    }
}
