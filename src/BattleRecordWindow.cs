/*
 * Hosts a BattleRecordView of view type 0 and drives its page index from the window's page
 * controller. Init builds the view, hides page buttons 0, 3 and 5, and requests the record panel.
 * Show selects page 2, and each controller change re-shows the view with the new page. Listener
 * registration and destroy are passed on to the view.
 */
using ILGame;
using BrinoVex;

public class BattleRecordWindow : UIWindowBase
{
    private UI_BattleRecord.UI_BattleMainRecordWindow window;
    private BattleRecordView m_recordView;
    private int m_pageIndex;

    public override string name
    {
        get { return "BattleMainRecordWindow"; }
    }

    public override string Package
    {
        get { return "UI_BattleRecord"; }
    }

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_BattleRecord.UI_BattleMainRecordWindow>();
        var bg = window.m_Bg as UI_Public.UI_BgPublicView;
        bg.m_closeButton.onClick.Add(onClickCloseBtn);

        m_recordView = new BattleRecordView();
        m_recordView.Init(window.m_view);
        // m_pageIndex is still 0 here; Show later switches the controller to page 2.
        m_recordView.Show(0, m_pageIndex);
        window.m_viewCtrl.onChanged.Add(onChangeView);
        window.m_pageBtnList.GetChildAt(0).visible = false;
        window.m_pageBtnList.GetChildAt(3).visible = false;
        window.m_pageBtnList.GetChildAt(5).visible = false;

        //发送录像列表请求
        ProxyMgr.Ins.recordProxy.ReqRecordPanel();
    }

    public override void AddListener()
    {
        base.AddListener();
        m_recordView.AddListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // When this differs from the current index, the controller's onChanged runs onChangeView,
        // which re-shows the view on page 2.
        window.m_viewCtrl.selectedIndex = 2;
    }

    private void onChangeView()
    {
        m_pageIndex = window.m_viewCtrl.selectedIndex;
        m_recordView.Show(0, m_pageIndex);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        m_recordView.RemoveListener();
    }

    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<BattleRecordWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (m_recordView != null)
        {
            m_recordView.Destroy();
        }
    }

}
