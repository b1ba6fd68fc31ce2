/*
 * Shows point schemes from the scheme config manager for the index selected in the window's
 * controller. Init looks up the list for the current index and sizes the list component. The three
 * buttons share one callback that repeats that lookup and resize. ItemRender indexes into the same
 * stored list.
 */
using FairyGUI;
using System.Collections.Generic;
using UI_RoleAttributes;
using BrinoVex;

/// <summary>
/// 推荐窗口
/// </summary>
public class RecommdWindow : ILGame.UIBaseViewMode
{
    private UI_RecommdWindow window;
    private Controller mCtrlSelect;
    private int mId;
    /// <summary>
    /// Holds the list for the last looked-up index. When the lookup returns null, the item count
    /// stays as it was.
    /// </summary>
    private List<ILGame.ConfigPointSchemeVO> mPointSchemeVoList;
    public override string name => "RecommdWindow";
    public override string Package => "UI_RoleAttributes";
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Common");
            list.Add("UI_Public");
            return list;
        }
    }
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;
    public override int sortOrder => base.sortOrder + 1;
    public override void Init()
    {
        base.AddBlackView();
        window = getUiWindow<UI_RecommdWindow>();
        SetCloseBtn(window.m_btn_close);
        mCtrlSelect = window.m_ctrl_selected;
        window.m_btn_leveling.onClick.Add(onBtnCallBack);
        window.m_btn_quickpk.onClick.Add(onBtnCallBack);
        window.m_btn_attackpk.onClick.Add(onBtnCallBack);
        mPointSchemeVoList = HotSingleton<ILGame.ConfigPointSchemeMgr>.Ins.getListByIndex(mCtrlSelect.selectedIndex);
        // The renderer is assigned before numItems because setting numItems calls the renderer for
        // each row, with indexes from 0 to Count-1.
        window.m_list_rank.itemRenderer  = ItemRender;
        if (mPointSchemeVoList != null)
        { window.m_list_rank.numItems = mPointSchemeVoList.Count; }
    }

    private void ItemRender(int index, GObject obj)
    {
        var vo = mPointSchemeVoList[index];
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }
    public override void Close()
    {
        base.Close();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public void onBtnCallBack(EventContext context)
    {
        // The controller's index is read again at click time, so the rows follow the current
        // selection.
        mPointSchemeVoList = HotSingleton<ILGame.ConfigPointSchemeMgr>.Ins.getListByIndex(mCtrlSelect.selectedIndex);
        if (mPointSchemeVoList != null)
        { window.m_list_rank.numItems = mPointSchemeVoList.Count; }

    }

    
}
