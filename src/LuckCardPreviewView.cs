/*
 * Shows a list of reward items built from ConfigLaijiItemListMgr's preview id list, and opens an
 * item tip when a cell is clicked. Init fetches the window and calls initView, which sets up the
 * list's renderer and click handler before it sets the item count. The renderer draws each cell's
 * quality, icon and count, and it stores the cell's config record in the cell's data so that the
 * click handler can read it back.
 */
using UI_LuckCard;
using UI_Public;
using FairyGUI;
using System.Collections.Generic;
using BrinoVex;
using ILGame;

/// <summary>
/// 欢乐祈愿奖励预览界面
/// </summary>
public class LuckCardPreviewView : UIViewBase
{
    private UI_LuckCardWindow m_window;
    private UI_LuckCardPreviewView m_view;
    /// <summary>
    /// Holds the preview ids in list order: cell index i renders m_idList[i], so numItems must
    /// equal the list's Count.
    /// </summary>
    private List<int> m_idList;
    private ConfigLaijiItemListVO m_config;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        this.m_window = getUiWindow<UI_LuckCardWindow>();
        this.m_view = this.m_window.m_cardView;
        initView();
    }

    public override void AddListener()
    {

    }

    public override void RemoveListener()
    {

    }

    private void initView()
    {
        this.m_view.m_previewList.itemRenderer = this.renderListItem;
        this.m_view.m_previewList.onClickItem.Add(this.onClickItem);
        this.m_view.m_previewList.SetVirtual();
        this.m_idList = HotSingleton<ConfigLaijiItemListMgr>.Ins.getPreviewIdList();
        // The count is set after itemRenderer is assigned, so every cell is drawn through
        // renderListItem; an empty id list gives no cells.
        this.m_view.m_previewList.numItems = m_idList.Count;
        this.m_view.m_rule.text = FGUIUtils.GetStringByLangID(710010);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    public override void Close()
    {
        base.Close();
    }

    private void renderListItem(int index, GObject cell)
    {
        var item = cell as UI_ItemPublicFrame;
        var id = m_idList[index];
        var vo = HotSingleton<ConfigLaijiItemListMgr>.Ins.getVO(id);
        // The record is kept on the cell so onClickItem can get it back from the clicked cell
        // without looking up the id again.
        item.data = vo;
        item.m_qualityCon.selectedIndex = FGUIUtils.GetItemQualityCon(vo.itemId);
        FGUIUtils.ShowItemIcon(item.m_itemIcon, FGUIUtils.GetItemIconId(vo.itemId), IconType.PropItem);
        item.m_num.text = vo.count.ToString();
    }

    private void onClickItem(EventContext context)
    {
        m_config = (context.data as UI_ItemPublicFrame).data as ConfigLaijiItemListVO;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(m_config.itemId, TipsType.NormalItem, context.data);
    }
}
