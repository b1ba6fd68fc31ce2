/*
 * Tabbed warehouse window with a bag page at index 0 and a pet page at index 1 under m_tabCutCon.
 * initView creates and initializes both page views once, and AddListener and RemoveListener
 * forward to them. Show takes the page from its first argument, defaulting to 0, and refreshView
 * selects that tab and refreshes only its view.
 */
using System.Collections.Generic;
using FairyGUI;
using UI_StoreHouse;
using BrinoVex;

public class StoreHouseWindow : UIWindowBase
{
    private UI_StoreHouseWindow window;
    /// <summary>
    /// The selected tab, 0 for the bag and 1 for pets; other values refresh neither view.
    /// </summary>
    private int curPage;
    private BagStoreHouseView bagStoreHouse;
    private PetStoreHouseView petStoreHouse;
    private RewardStoreHouseView rewardStoreHouse;

    public override string name => "StoreHouseWindow";
    public override string Package => PackageName.UI_StoreHouse;


    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override List<string> DependPackageList => new List<string>() { PackageName.UI_Public };
    public override void Init()
    {
        initView();
    }

    public override void AddListener()
    {
        base.AddListener();
        bagStoreHouse.AddListener();
        petStoreHouse.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        bagStoreHouse.RemoveListener();
        petStoreHouse.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show();
        if (data != null && data.Length > 0)
        {
            // The first argument must be a boxed int page index.
            curPage = (int)data[0];
        }
        else
        {
            curPage = 0;
        }
        refreshView();
    }

    private void initView()
    {
        window = getUiWindow<UI_StoreHouseWindow>();
        bagStoreHouse = new BagStoreHouseView();
        bagStoreHouse.Init(window);

        petStoreHouse = new PetStoreHouseView();
        petStoreHouse.Init(window, this);
        

        window.m_mainPanel.GetChild(PublicName.closeButton).onClick.Add(onClickCloseBtn);

        window.m_tabCutCon.onChanged.Add(onPageChange);

        // One entry for each of the two tabs.
        window.m_pageList.numItems = 2;
    }

    private void onPageChange()
    {
        // Switching to tab 0 only resets the item page's m_pageCtrl to 0 and does not refresh the
        // bag view. Switching to tab 1 calls petStoreHouse.Show each time.
        curPage = window.m_tabCutCon.selectedIndex;
        if (curPage == 0)
        {
            window.m_itemPage.m_pageCtrl.selectedIndex = 0;
        }
        else if (curPage == 1)
        {
            petStoreHouse.Show();
        }
    }

    private void refreshView()
    {
        // The tab is selected before its view is refreshed.
        window.m_tabCutCon.selectedIndex = curPage;
        if (curPage == 0)
        {
            bagStoreHouse.RefreshView();
        }
        else if (curPage == 1)
        {
            petStoreHouse.Show();
        }
    }

    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<StoreHouseWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
