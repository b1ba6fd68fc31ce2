/*
 * Hosts the privilege activity screen. Init creates the prayer, privilege show, monthly card, shop
 * and gem shop sub-views on their child components, registers a red dot and hides tags 1 to 5. The
 * viewType controller decides which sub-view is refreshed or shown, and Show can open a tab by
 * invoking its tag's click. Listener registration is forwarded to every sub-view; Close is
 * forwarded to the two shop views.
 */
using System.Collections.Generic;
using UI_Privilege;
using UnityEngine;
using FairyGUI;
using UI_Public;
using ILGame;
using ProtoVO;

public class PrivilegeActivityWindow : UIBaseViewMode
{
    private List<ConfigPrayBuyVO> configPrivilegeList;

    private int tagIndex;

    private List<UI_Public.UI_littleTagButton> tagList;

    public UI_Privilege.UI_PrivilegeActivityWindow window;
    private PrivilegeShowView showView;
    private BravePrayerView bravePrayerView;
    private ComPrayerView comPrayerView;
    private MonthlyCardView cardView;
    private PrivilegeShopView shopView;
    private PrivilegeGemShopView gemShopView;

    
    public override string name
    {
        get { return "PrivilegeActivityWindow"; }
    }

    public override string Package
    {
        get { return "UI_Privilege"; }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_PrivilegeActivityWindow>();
        bravePrayerView = new BravePrayerView();
        bravePrayerView.Init(window.m_com1,this);
        comPrayerView = new ComPrayerView();
        comPrayerView.Init(window.m_com2, this);
        showView = new PrivilegeShowView();
        // Unlike the other sub-views, the show view is initialised with its component only.
        showView.Init(window.m_month_show);
        cardView = new MonthlyCardView();
        cardView.Init(window.m_monthlyCardView, this);
        shopView = new PrivilegeShopView();
        shopView.Init(window.m_PrivilegeShopView, this);
        gemShopView = new PrivilegeGemShopView();
        gemShopView.Init(window.m_PrivilegeGemShopView, this);
        initRedDots();


        window.m_Bg.GetChild("closeButton").onClick.Add(_CloseButtonClick);
        window.m_viewType.onChanged.Add(viewTypeChanged);

        // Tags 1 through 5 of the tag list are hidden when the window is built.
        window.m_list_tag.GetChildAt(1).visible = false;
        window.m_list_tag.GetChildAt(2).visible = false;
        window.m_list_tag.GetChildAt(3).visible = false;
        window.m_list_tag.GetChildAt(4).visible = false;
        window.m_list_tag.GetChildAt(5).visible = false;
    }

    private void initRedDots()
    {
        // Red dot 511 is shown on the m_redpoint of tag 6; the as cast yields null if tag 6 is
        // some other type.
        RegisterRedDot(511, (window.m_list_tag.GetChildAt(6) as UI_TreeNewItem1).m_redpoint);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length > 0)
        {
            // data[0] is a tag index; invoking its click handlers opens that tab as a tap would.
            window.m_list_tag.GetChildAt((int)data[0]).onClick.Call();
        }
    }

    public override void AddListener()
    {
        base.AddListener();
        // The null-conditional calls skip any sub-view that Init has not created yet.
        showView?.AddListener();
        cardView?.AddListener();
        bravePrayerView?.AddListener();
        comPrayerView?.AddListener();
        shopView?.AddListener();
        gemShopView?.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        showView?.RemoveListener();
        cardView?.RemoveListener();
        bravePrayerView?.RemoveListener();
        comPrayerView?.RemoveListener();
        shopView?.RemoveListener();
        gemShopView?.RemoveListener();
    }

    public override void Close()
    {
        base.Close();

        // Only the two shop views are told to close here.
        shopView.Close();
        gemShopView.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        
    }
    private void viewTypeChanged()
    {
        // Controller pages map to actions: 1 refreshes the brave prayer view, 6 shows the monthly
        // cards, 7 and 8 show the shop as type 0 and 1, and 9 and 10 show the gem shop as type 3
        // and 4. Other pages do nothing here.
        switch (window.m_viewType.selectedIndex)
        {
            case 1:
                bravePrayerView?._RefreshView();
                break;
            case 6:
                cardView.Show();
                break;
            case 7:
                shopView.Show(0);
                break;
            case 8:
                shopView.Show(1);
                break;
            case 9:
                gemShopView.Show(3);
                break;
            case 10:
                gemShopView.Show(4);
                break;
        }
    }
    
    private void _CloseButtonClick()
    {
        WindowManager.Instance.Close<PrivilegeActivityWindow>();
    }
}
