/*
 * Hosts a tabbed window of long-running activities, holding one cumulative-recharge view and two
 * secret-guarantee views built from one class. Init creates the three sub-views over parts of the
 * same UI, and the tab list's click handler shows one of them by the name of the selected tab.
 * Show registers a red dot on each tab and can open a tab by index passed in its data. Listener
 * registration, removal and closing are forwarded to all three sub-views.
 */
using System.Collections.Generic;
using FairyGUI;
using BrinoVex;
using ILGame;

public class PerpetualActivitiesWindow : UIBaseViewMode
{
    UI_Activitys.UI_PerpetualActivitiesWindow window;
    PerpetualActivityTiredToChargeView tiredToChargeView;
    SecrectGuaranteeView secrectGuaranteeView;
    SecrectGuaranteeView secrectGuaranteeSSView;
    UI_Public.UI_ActivityBgView bagView;

    public override string name
    {
        get
        {
            return "PerpetualActivitiesWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Activitys";
        }
    }

    /// <summary>
    /// Builds a new list on each read; UI_Public must be loaded with this window's package.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            var retList = new List<string>();
            retList.Add("UI_Public");
            return retList;
        }
    }

    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Middle;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }
    }

    public override void Init()
    {
        window = getUiWindow<UI_Activitys.UI_PerpetualActivitiesWindow>();
        // The close button lives inside the background component, found by child name.
        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        AddBlackView();
        bagView = window.m_Bg as UI_Public.UI_ActivityBgView;
        InitResource(bagView.m_cnt_resource);

        // This sub-view receives the whole window and finds its own sub-component itself.
        tiredToChargeView = new PerpetualActivityTiredToChargeView();
        tiredToChargeView.Init(window, this);

        secrectGuaranteeView = new SecrectGuaranteeView();
        secrectGuaranteeView.Init(window.m_secrectGuaranteeView, this);

        // Same class as the view above over a different component; Show passes 0 or 1 to tell the
        // two apart.
        secrectGuaranteeSSView = new SecrectGuaranteeView();
        secrectGuaranteeSSView.Init(window.m_secrectGuaranteeSSView, this);

        RefreshBtns();

        window.m_list_btns.onClickItem.Add(tagButtonClick);
    }

    void RefreshBtns()
    {
    }

    /// <summary>
    /// Reads the tab index from m_activityCtr instead of the clicked item, then picks the view by
    /// the list child's name at that index; unknown names do nothing.
    /// </summary>
    void tagButtonClick(EventContext context)
    {
        var index = window.m_activityCtr.selectedIndex;
        
        var name = window.m_list_btns.GetChildAt(index).name;
        switch (name)
        {
            case "tiredToCharge":
                tiredToChargeView.Show();
                break;
            case "secrectGuarantee":
                secrectGuaranteeView.Show(0);
                break;
            case "secrectGuaranteeSS":
                secrectGuaranteeSSView.Show(1);
                break;
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
      
        // Binds red dots 451, 452 and 453 to the three tabs each time the window is shown.
        SetTagBtnRedPoint();
        // An int opens that tab by simulating its click, any other first value opens tab 0, and no
        // data leaves the tabs as they were.
        if (data != null && data.Length>0)
        {
            if(data[0] is int)
            {
                int index = (int)data[0];
                window.m_list_btns.GetChildAt(index).onClick.Call();
            }
            else
            {
                window.m_list_btns.GetChildAt(0).onClick.Call();
            }
           
        }
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, RefreshBtns);
        tiredToChargeView.AddListener();
        secrectGuaranteeView.AddListener();
        secrectGuaranteeSSView.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, RefreshBtns);
        tiredToChargeView.RemoveListener();
        secrectGuaranteeView.RemoveListener();
        secrectGuaranteeSSView.RemoveListener();
    }

    public override void Close()
    {
        base.Close();
        tiredToChargeView.Close();
        secrectGuaranteeView.Close();
        secrectGuaranteeSSView.Close();
    }

    void SetTagBtnRedPoint()
    {
        RegisterRedDot(451, (window.m_list_btns.GetChild("tiredToCharge") as UI_Public.UI_activityButton).m_redPoint);
        RegisterRedDot(452, (window.m_list_btns.GetChild("secrectGuarantee") as UI_Public.UI_activityButton).m_redPoint);
        RegisterRedDot(453, (window.m_list_btns.GetChild("secrectGuaranteeSS") as UI_Public.UI_activityButton).m_redPoint);
    }

    void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PerpetualActivitiesWindow>();
    }
}
