/*
 * Lets the player pick one reward from the configured choices of a given type and reports the
 * pick. The caller passes a SelectData to Show, which loads the choices for its type into a
 * virtual list. A row is marked selected when it matches the current pick, and disabled when its
 * id is in the passed selectList but is not the caller's own configId. Clicking a row replaces the
 * pick with a new SelectData that keeps the activity, type and index, and opens the item's tips.
 * The use button broadcasts the pick through ACTIVITY_SELECT_GIFT_UPDATE and closes the window.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UnityEngine;
using UI_Privilege;
using BrinoVex;

/// <summary>
/// Holds one slot's choice state. Create fills every field and returns the same object, so it can
/// be chained after new.
/// </summary>
public class SelectData
{
    
    private int m_activityConfigId;
    private int m_type;
    private int m_index;
    private int m_configId;
    private bool m_select;

    /// <summary>
    /// Ids already chosen elsewhere. When null, no row is disabled.
    /// </summary>
    private List<int> m_selectList;

    public int activityConfigId  =>  m_activityConfigId;

    public int type => m_type;

    public int index => m_index;

    public int configId => m_configId;

    public bool select => m_select;

    public List<int> selectList => m_selectList;

    public SelectData Create(int activityConfigId,int _type,int pos,int id,bool _select,List<int> selecteds)
    {
        m_activityConfigId = activityConfigId;
        m_type = _type;
        m_index = pos;
        m_configId = id;
        m_select = _select;
        m_selectList = selecteds;
        return this;
    }
}

public class SelectGiftItemWindow : UIBaseViewMode
{
    public override string name => "SelectGiftItemWindow";

    public override string Package => "UI_Privilege";

    public override EUILayer UILayer => EUILayer.Top;

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override List<string> DependPackageList=>new  List<string>(){"UI_Public"};

    private UI_Privilege.UI_SelectGiftItemWindow window;

    private SelectData m_data;

    private List<ConfigZiXuanVO> m_giftList;

    /// <summary>
    /// Current pick. It starts as the passed data and is replaced on each row click.
    /// </summary>
    private SelectData m_selectData;

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_Privilege.UI_SelectGiftItemWindow>();
        window.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_useBtn.onClick.Add(onClickUseBtn);
        window.m_giftList.itemRenderer = itemRenderList;
        window.m_giftList.SetVirtual();
        window.m_giftList.onClickItem.Add(onClickItem);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Without a SelectData argument nothing is refreshed, so the view keeps what it last
        // showed.
        if (data!=null &&data.Length>0)
        {
            m_data = data[0] as SelectData;
            refreshView();
        }
    }

    private void refreshView()
    {
        m_selectData = m_data;
        m_giftList = HotSingleton<ConfigZiXuanMgr>.Ins.getRewardsByType(m_data.type);
        window.m_giftList.numItems = m_giftList.Count;
    }

    void itemRenderList(int index,GObject cell)
    {
        UI_GiftSelectItem  item = cell as UI_GiftSelectItem;
        var vo = m_giftList[index];
        UI_Public.UI_PublicItem uiItem = item.m_item as UI_Public.UI_PublicItem;
        var _data =  FGUIUtils.CreateItemData(vo.goods,vo.number,vo.binding);
        FGUIUtils.SetPublicItem(uiItem, _data);
        item.title = _data.ItemName;
        item.data = vo;
        item.selected = false;
        // A row is marked only when the current pick has select set and its configId equals the
        // row's id.
        if (m_selectData.select)
        {
            item.selected = vo.id == m_selectData.configId;
        }
        // Disabling reads m_data, the passed state, not the current pick, so the caller's own
        // current id stays choosable.
        if(m_data.selectList!=null)
        {
            var inSelect = m_data.selectList.Contains(vo.id);
            bool inCurSel = m_data.configId == vo.id;
            bool _select = (inSelect && !inCurSel);
            item.enabled = !_select;
        }
    }

    void onClickItem(EventContext context)
    {
        var data = (context.data as UI_GiftSelectItem).data as ConfigZiXuanVO;
        // The new pick has select set to true so the clicked row renders as chosen. Its selectList
        // is null.
        m_selectData = new SelectData().Create(m_data.activityConfigId,m_data.type,m_data.index,data.id,true,null);
        TipsMgr.Ins.OpenPopup(data.goods,PopupViewType.ItemTips, TipsType.NormalItem,context.data);
    }

    void onClickUseBtn()
    {
        // m_selectData is set in refreshView, so it stays null only if Show never received data.
        if (m_selectData!=null)
        {
            Zero.Log.Zero2("确定++++++++++++");
            BrinoVex.EventID.ACTIVITY_SELECT_GIFT_UPDATE.gameEventNotifyAll(m_selectData);
            onClickCloseBtn();
        }
        else
        {
            Zero.Log.error("数据异常");
        }
    }
    void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<SelectGiftItemWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
